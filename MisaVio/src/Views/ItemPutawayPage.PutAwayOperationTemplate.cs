/*
 * Builds in code the list cell for one put-away operation: a ViewCell with Edit and Remove context
 * actions over an eight-row, two-column grid of caption and value labels. LoadDataTemplate finds
 * the element named "ItemPutAway" in the parents' name scopes and binds both menu commands to its
 * BindingContext. AddCaption and AddValue place each label by row and can bind its visibility to
 * one flag, so a row's caption and value hide together.
 */
namespace MisaVio.Views {
	using Prism.Navigation;
	using Xamarin.Forms;
	using Xamarin.Forms.Internals;
	using Xamarin.Forms.Xaml;
	
	
	public partial class ItemPutawayPage : global::Xamarin.Forms.ContentPage, global::Prism.Navigation.IInitialize {

		private sealed partial class PutAwayOperationTemplate {

			internal object LoadDataTemplate() {
				var viewCell = new ViewCell();
				// Null here when no parent scope has an element by this name.
				var itemPutAway = FindReference("ItemPutAway");

				var editMenuItem = new MenuItem { Text = "Edit" };
				// The path goes through the named element's BindingContext, so the command comes
				// from that context and not from the cell's own item.
				editMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.EditPutAwayOperationCommand", source: itemPutAway));
				viewCell.ContextActions.Add(editMenuItem);

				var removeMenuItem = new MenuItem { Text = "Remove" };
				removeMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.RemovePutAwayOperationCommand", source: itemPutAway));
				viewCell.ContextActions.Add(removeMenuItem);

				var grid = new Grid { RowSpacing = 0d };
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				// Eight Auto rows cover rows 0 to 7 used below; a new field needs one more row
				// here.
				for (int row = 0; row < 8; row++) {
					grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				}

				AddCaption(grid, 0, "Source LP:", "HasSourceLP");
				AddValue(grid, 0, "SourceLicensePlate", "HasSourceLP");
				// The Bin row gets no visibility binding, so its IsVisible stays at its default.
				AddCaption(grid, 1, "Bin:", null);
				AddValue(grid, 1, "BinName", null);
				AddCaption(grid, 2, "From Status:", "HasFromStatus");
				AddValue(grid, 2, "FromStatusName", "HasFromStatus");
				AddCaption(grid, 3, "To Status:", "HasToStatus");
				AddValue(grid, 3, "ToStatusName", "HasToStatus");
				AddCaption(grid, 4, "Unit of Measure:", "HasUnitOfMeasure");
				AddValue(grid, 4, "UnitOfMeasureName", "HasUnitOfMeasure");
				AddCaption(grid, 5, "Serial Number:", "IsSerialItem");
				AddValue(grid, 5, "SerialNumber", "IsSerialItem");
				AddCaption(grid, 6, "Lot Number:", "IsLotItem");
				AddValue(grid, 6, "LotNumber", "IsLotItem");
				AddCaption(grid, 7, "Quantity:", "IsNonSerialItem");
				AddValue(grid, 7, "Quantity", "IsNonSerialItem");

				viewCell.View = grid;
				return viewCell;
			}

			private object FindReference(string name) {
				if (parentValues == null)
					return null;
				// Parents are searched in order, and the first scope that resolves the name wins.
				foreach (var parent in parentValues) {
					if (parent is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope) {
						var found = scope.FindByName(name);
						if (found != null)
							return found;
					}
				}
				return null;
			}

			private static void AddCaption(Grid grid, int row, string text, string visibilityPath) {
				var label = new Label { HorizontalTextAlignment = TextAlignment.End, Text = text };
				Grid.SetColumn(label, 0);
				Grid.SetRow(label, row);
				if (visibilityPath != null)
					label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
				grid.Children.Add(label);
			}

			private static void AddValue(Grid grid, int row, string valuePath, string visibilityPath) {
				var label = new Label();
				Grid.SetColumn(label, 1);
				Grid.SetRow(label, row);
				if (visibilityPath != null)
					label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
				// The value path is resolved against the cell's binding context, the operation
				// item.
				label.SetBinding(Label.TextProperty, valuePath);
				grid.Children.Add(label);
			}
		}
	}
}
