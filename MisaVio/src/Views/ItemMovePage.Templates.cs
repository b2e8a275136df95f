/*
 * Builds in code the row templates of the move page: one row for existing inventory and one for a
 * move operation. Each loader returns a new ViewCell whose labels bind by path to the row's item,
 * while the Edit and Remove menu items of an operation row bind through the page to its view
 * model. AddMoveOperationRow fills one caption and value row of the operation grid, hiding both
 * together when a visibility path is given.
 */
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemMovePage : ContentPage
    {
        /// <summary>
        /// Builds one row of the existing inventory list (an ItemLocationListViewModel): bin and
        /// status on the left, available quantity on the right, as ItemMovePage.xaml lays it out.
        /// </summary>
        private object LoadInventoryDataTemplate()
        {
            // Two equal star columns split the row in half: location details on the left, quantity
            // on the right.
            var cellGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            // The Auto column sizes to the widest caption and the value takes the rest of the left
            // half.
            var locationGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            locationGrid.Children.Add(new Label { Text = "Bin:" }, 0, 0);
            var binLabel = new Label();
            binLabel.SetBinding(Label.TextProperty, "LocationName");
            locationGrid.Children.Add(binLabel, 1, 0);
            locationGrid.Children.Add(CreateFieldLabel("Status:", "HasInventoryStatus"), 0, 1);
            var statusLabel = new Label();
            // Hidden when the row has no inventory status, so an empty status value is not shown.
            statusLabel.SetBinding(VisualElement.IsVisibleProperty, "HasInventoryStatus");
            statusLabel.SetBinding(Label.TextProperty, "InventoryStatusText");
            locationGrid.Children.Add(statusLabel, 1, 1);
            // Column 0, row 0 of the outer grid, the left half.
            cellGrid.Children.Add(locationGrid, 0, 0);

            var quantityGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            quantityGrid.Children.Add(new Label { Text = "Quantity:" }, 0, 0);
            var quantityLabel = new Label();
            quantityLabel.SetBinding(Label.TextProperty, "QuantityAvailable");
            quantityGrid.Children.Add(quantityLabel, 1, 0);
            // Column 1 of the outer grid, the right half.
            cellGrid.Children.Add(quantityGrid, 1, 0);

            return new ViewCell { View = cellGrid };
        }

        /// <summary>
        /// Builds one row of the move operation list (a MoveOperationModel), as ItemMovePage.MoveOperationList.xaml
        /// lays it out. Edit and Remove read their commands from the page's view model.
        /// </summary>
        private object LoadMoveOperationDataTemplate()
        {
            // The cell is made first so its context actions can be added before the grid is set as
            // its view.
            var viewCell = new ViewCell();

            var editMenuItem = new MenuItem { Text = "Edit" };
            // The source is the page, not the cell: the cell's context is the row's item, so the
            // path goes through the page's BindingContext to reach the command of its view model.
            editMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.EditMoveOperationCommand", source: this));
            viewCell.ContextActions.Add(editMenuItem);

            var removeMenuItem = new MenuItem { Text = "Remove" };
            // Same route as Edit, through the page's BindingContext.
            removeMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.RemoveMoveOperationCommand", source: this));
            viewCell.ContextActions.Add(removeMenuItem);

            var grid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            // Rows 0 to 9 in the order shown; the two location rows get a null visibility path and
            // so always show.
            AddMoveOperationRow(grid, 0, "From Location:", "PreviousLocation", null);
            // From Bin and To Bin both bind to IsBinned, so they show and hide together.
            AddMoveOperationRow(grid, 1, "From Bin:", "PreviousBin", "IsBinned");
            // Both status rows hide together when HasInventoryStatus is false.
            AddMoveOperationRow(grid, 2, "From Status:", "PreviousInventoryStatusText", "HasInventoryStatus");
            AddMoveOperationRow(grid, 3, "To Location:", "NewLocation", null);
            AddMoveOperationRow(grid, 4, "To Bin:", "NewBin", "IsBinned");
            AddMoveOperationRow(grid, 5, "To Status:", "NewInventoryStatusText", "HasInventoryStatus");
            AddMoveOperationRow(grid, 6, "Unit of Measure:", "UnitOfMeasureName", "HasUnitOfMeasure");
            // Serial and lot rows follow IsSerialItem and IsLotItem; the quantity row hides when
            // IsNonSerialItem is false.
            AddMoveOperationRow(grid, 7, "Serial Number:", "SerialNumber", "IsSerialItem");
            AddMoveOperationRow(grid, 8, "Lot Number:", "LotNumber", "IsLotItem");
            AddMoveOperationRow(grid, 9, "Quantity:", "QuantityMoved", "IsNonSerialItem");

            viewCell.View = grid;
            return viewCell;
        }

        /// <summary>
        /// Adds a caption and its value in one row; with a visibility path both show and hide together.
        /// </summary>
        private static void AddMoveOperationRow(Grid grid, int row, string caption, string valuePath, string isVisiblePath)
        {
            // Captions are right-aligned so they sit against their values in the Auto column.
            var captionLabel = new Label { HorizontalTextAlignment = TextAlignment.End, Text = caption };
            var valueLabel = new Label();
            valueLabel.SetBinding(Label.TextProperty, valuePath);

            // Without a visibility path both labels stay visible.
            if (isVisiblePath != null)
            {
                // Caption and value bind to the same path, so a hidden row leaves neither label
                // showing.
                captionLabel.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
                valueLabel.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            }

            // Caption in column 0 and value in column 1 of the given row.
            grid.Children.Add(captionLabel, 0, row);
            grid.Children.Add(valueLabel, 1, row);
        }
    }
}
