/*
 * Builds the list cell that shows one receive operation: a ViewCell with Edit and Remove context
 * actions and a two-column grid of caption and value labels. LoadDataTemplate creates the cell and
 * calls AddRow once per field. The menu commands bind to the page's view model through
 * CreatePageBinding, while the labels bind to the row item, and some rows show only when a flag on
 * that item is true.
 */
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemReceivingPage : global::Xamarin.Forms.ContentPage, global::Prism.Navigation.IInitialize
    {
        private sealed partial class ReceiveOperationTemplate
        {
            /// <summary>The page whose view model holds the menu commands.</summary>
            internal ItemReceivingPage page;

            /// <summary>
            /// A new cell is built on each call, so every row gets its own menu items and labels.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();

                var editItem = new MenuItem { Text = "Edit" };
                // The command path starts at the page (a context action has no parent to search up
                // from), so it reaches the page's view model rather than the row item.
                editItem.SetBinding(MenuItem.CommandProperty, CreatePageBinding("BindingContext.EditReceiveOperationCommand"));
                cell.ContextActions.Add(editItem);

                var removeItem = new MenuItem { Text = "Remove" };
                // This uses the same page-sourced path as Edit, so removal is handled by the
                // page's view model, not by the row item.
                removeItem.SetBinding(MenuItem.CommandProperty, CreatePageBinding("BindingContext.RemoveReceiveOperationCommand"));
                cell.ContextActions.Add(removeItem);

                var grid = new Grid { RowSpacing = 0.0 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // The 11 rows match the AddRow calls for rows 0 to 10, so adding a field needs
                // both a new call and a higher count.
                for (var row = 0; row < 11; row++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                AddRow(grid, 0, "Order:", "OrderNumber", null);
                AddRow(grid, 1, "Location:", "LocationName", null);
                AddRow(grid, 2, "Bin:", "Bin", "HasBin");
                AddRow(grid, 3, "License Plate:", "LicensePlateNumber", "ReceiveToLicensePlate");
                AddRow(grid, 4, "Status:", "InventoryStatusText", "HasInventoryStatus");
                AddRow(grid, 5, "Unit of Measure:", "UnitOfMeasureName", "HasUnitOfMeasure");
                AddRow(grid, 6, "Serial Number:", "SerialNumber", "IsSerialItem");
                AddRow(grid, 7, "Lot Number:", "LotNumber", "IsLotItem");
                // This row shares IsLotItem with the lot number, so the two rows appear and hide
                // together.
                AddRow(grid, 8, "Expiration Date:", "ExpirationDate", "IsLotItem");
                AddRow(grid, 9, "Quantity:", "Quantity", "IsNonSerialItem");
                AddRow(grid, 10, "Restock Item:", "RestockTypeText", "HasRestockControl");

                cell.View = grid;
                return cell;
            }

            private Binding CreatePageBinding(string path)
            {
                // The page field is read when the binding is created, so it must be assigned
                // before LoadDataTemplate runs.
                return new Binding(path, source: page);
            }

            private static void AddRow(Grid grid, int row, string caption, string valuePath, string visibilityPath)
            {
                var captionLabel = new Label { HorizontalTextAlignment = TextAlignment.End, Text = caption };
                var valueLabel = new Label();

                // A null path leaves the row always visible, as for Order and Location.
                if (visibilityPath != null)
                {
                    captionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));
                    valueLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));
                }

                // A binding with no source resolves against the cell's inherited BindingContext,
                // which is the row item.
                valueLabel.SetBinding(Label.TextProperty, new Binding(valuePath));

                // The caption goes in the Auto-width column 0 and the value in the Star column 1,
                // which takes the remaining width.
                grid.Children.Add(captionLabel, 0, row);
                grid.Children.Add(valueLabel, 1, row);
            }
        }
    }
}
