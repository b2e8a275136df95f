/*
 * Builds the row template for a list of pick operations, where each row's bindings resolve against
 * one list item. Each cell gets Edit and Remove context actions and a two-column grid of
 * caption/value label pairs. The captions sit in an auto-width column and the values fill the
 * rest. Most pairs share one boolean visibility path, so the caption and its value appear or
 * vanish together.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    public partial class ItemPickingPage : ContentPage, IInitialize
    {
        public ItemPickingPage()
        {
            InitializeComponent();
        }

        private DataTemplate CreatePickOperationTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new ViewCell();

                var editItem = new MenuItem { Text = "Edit" };
                // The cell's binding context is the list item, so the source is set to ItemPicking
                // to reach the command on that element's BindingContext rather than on the item.
                editItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.EditPickOperationCommand", source: ItemPicking));
                cell.ContextActions.Add(editItem);

                var removeItem = new MenuItem { Text = "Remove" };
                removeItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.RemovePickOperationCommand", source: ItemPicking));
                cell.ContextActions.Add(removeItem);

                var grid = new Grid { RowSpacing = 0 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // Ten auto-height rows, one per AddDetailRow call below; a new detail row needs
                // its row count raised here too.
                for (int row = 0; row < 10; row++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                // Passing null leaves visibility unbound, so the order number always shows.
                AddDetailRow(grid, 0, "Sales Order:", "OrderNumber", null);
                AddDetailRow(grid, 1, "Location:", "LocationName", "HasLocation");
                AddDetailRow(grid, 2, "Tote:", "Tote", "HasTote");
                AddDetailRow(grid, 3, "Bin:", "Bin", "IsBinnedItem");
                AddDetailRow(grid, 4, "License Plate:", "LicensePlate", "IsFromLicensePlate");
                AddDetailRow(grid, 5, "Status:", "StatusName", "HasInventoryStatus");
                AddDetailRow(grid, 6, "Unit of Measure:", "UnitOfMeasureName", "HasUnitOfMeasure");
                AddDetailRow(grid, 7, "Lot Number:", "LotNumber", "IsLotItem");
                AddDetailRow(grid, 8, "Serial Number:", "SerialNumber", "IsSerialItem");
                AddDetailRow(grid, 9, "Quantity:", "Quantity", "IsNonSerialItem");

                cell.View = grid;
                return cell;
            });
        }

        /// <summary>
        /// Puts a right-aligned caption in column 0 and the bound value in column 1 of the given
        /// row. When visiblePath is non-null, both labels bind IsVisible to it.
        /// </summary>
        private static void AddDetailRow(Grid grid, int row, string caption, string valuePath, string visiblePath)
        {
            var captionLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Text = caption
            };
            Grid.SetColumn(captionLabel, 0);
            Grid.SetRow(captionLabel, row);
            if (visiblePath != null)
            {
                captionLabel.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            }
            grid.Children.Add(captionLabel);

            var valueLabel = new Label();
            Grid.SetColumn(valueLabel, 1);
            Grid.SetRow(valueLabel, row);
            if (visiblePath != null)
            {
                valueLabel.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            }
            // The string path binds against the label's inherited context, the list item.
            valueLabel.SetBinding(Label.TextProperty, valuePath);
            grid.Children.Add(valueLabel);
        }
    }
}
