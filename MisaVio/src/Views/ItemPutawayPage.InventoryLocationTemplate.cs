/*
 * Builds the row template for a list of inventory locations. Each row is a ViewCell whose grid
 * splits into two equal halves: the bin name and an optional inventory status sit on the left, and
 * the available quantity sits on the right. Every shown value comes from a binding by property
 * name, so each row displays whatever its bound item exposes under those names.
 */
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.Views
{
	public partial class ItemPutawayPage : ContentPage, IInitialize
	{
        /// <summary>
        /// The factory runs for each cell the list creates, so every row gets its own controls. A
        /// binding name that matches no property on the bound item leaves that label without text
        /// rather than throwing.
        /// </summary>
        private readonly DataTemplate _inventoryLocationTemplate = new DataTemplate(CreateInventoryLocationCell);

        private static object CreateInventoryLocationCell()
        {
            var cellGrid = new Grid { RowSpacing = 0 };
            // Two star columns give the location and quantity halves equal widths, for example 180
            // units each in a 360-wide row.
            cellGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            cellGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            cellGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var locationGrid = new Grid { RowSpacing = 0 };
            locationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            locationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            locationGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            locationGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            locationGrid.Children.Add(new Label { Text = "Bin:" }, 0, 0);

            var binLabel = new Label();
            binLabel.SetBinding(Label.TextProperty, "LocationName");
            locationGrid.Children.Add(binLabel, 1, 0);

            var statusCaptionLabel = new Label { Text = "Status:" };
            // The caption and the value share the HasInventoryStatus binding, so the whole status
            // row hides together.
            statusCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, "HasInventoryStatus");
            locationGrid.Children.Add(statusCaptionLabel, 0, 1);

            var statusLabel = new Label();
            statusLabel.SetBinding(VisualElement.IsVisibleProperty, "HasInventoryStatus");
            statusLabel.SetBinding(Label.TextProperty, "InventoryStatusText");
            locationGrid.Children.Add(statusLabel, 1, 1);

            cellGrid.Children.Add(locationGrid, 0, 0);

            var quantityGrid = new Grid { RowSpacing = 0 };
            quantityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            quantityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            quantityGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            quantityGrid.Children.Add(new Label { Text = "Quantity:" }, 0, 0);

            var quantityLabel = new Label();
            // No converter or format string is set, so the quantity shows in the default text form
            // of the bound value.
            quantityLabel.SetBinding(Label.TextProperty, "QuantityAvailable");
            quantityGrid.Children.Add(quantityLabel, 1, 0);

            cellGrid.Children.Add(quantityGrid, 1, 0);

            return new ViewCell { View = cellGrid };
        }
    }
}
