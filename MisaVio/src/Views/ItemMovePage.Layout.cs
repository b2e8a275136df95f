/*
 * Builds the item move page's whole visual tree in code. The page has a data-collection area, with
 * item details, a grid of move fields and action buttons, plus an existing-inventory list, and a
 * separate move-operation list. Almost every control takes its text, items, visibility, enabled
 * state and commands from bindings, so the page itself holds no move data. Two static helpers
 * build the repeated field labels and scannable entries.
 */
using System.Collections.Generic;
using MisaVio.CustomRenderers;
using MisaVio.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemMovePage : ContentPage, IInitialize
    {
        /// <summary>
        /// Set to the page itself when InitializeComponent runs.
        /// </summary>
        private ItemMovePage ItemMove;
        private StackLayout DataCollectionControlsStackLayout;
        private ScannableEntryControl MoveFromBinEntryControl;
        private Picker MoveFromInventoryStatusPickerControl;
        private Picker MoveToLocationPickerControl;
        private ScannableEntryControl MoveToBinEntryControl;
        private Picker MoveToInventoryStatusPickerControl;
        private ScannableEntryControl LotNumberEntryControl;
        private ScannableEntryControl SerialNumberEntryControl;
        private Picker UOMPickerControl;
        private Entry MoveQuantityEntryControl;

        public ItemMovePage()
        {
            InitializeComponent();
       }

        private void InitializeComponent()
        {
            ItemMove = this;
            AutomationId = "ItemMovePage";
            Title = "Item Move";
            NavigationPage.SetHasBackButton(this, false);

            var operationHistoryToolbarItem = new ToolbarItem
            {
                IconImageSource = new FileImageSource { File = "operation_history.png" },
                Order = ToolbarItemOrder.Primary
            };
            operationHistoryToolbarItem.SetBinding(MenuItem.CommandProperty, "ShowMoveOperationListCommand");
            ToolbarItems.Add(operationHistoryToolbarItem);

            var rootStackLayout = new StackLayout
            {
                Style = (Style)Application.Current.Resources["stackLayoutStyle"]
            };

            var dataCollectionStackLayout = new StackLayout();
            dataCollectionStackLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowDataCollectionControls");

            DataCollectionControlsStackLayout = new StackLayout();

            var itemNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            itemNameLabel.SetBinding(Label.TextProperty, "ItemName");
            DataCollectionControlsStackLayout.Children.Add(itemNameLabel);

            var itemDescriptionLabel = new Label { HorizontalOptions = LayoutOptions.Center };
            itemDescriptionLabel.SetBinding(Label.TextProperty, "ItemDescription");
            DataCollectionControlsStackLayout.Children.Add(itemDescriptionLabel);

            var quantityGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            quantityGrid.Children.Add(new Label { HorizontalTextAlignment = TextAlignment.End, Text = "Moved:" }, 0, 0);
            var quantityMovedLabel = new Label();
            quantityMovedLabel.SetBinding(Label.TextProperty, "QuantityMoved");
            quantityGrid.Children.Add(quantityMovedLabel, 1, 0);

            quantityGrid.Children.Add(new Label { HorizontalTextAlignment = TextAlignment.End, Text = "Available:" }, 0, 1);
            var quantityAvailableLabel = new Label();
            quantityAvailableLabel.SetBinding(Label.TextProperty, "QuantityAvailable");
            quantityGrid.Children.Add(quantityAvailableLabel, 1, 1);

            var movingFromLabel = new Label { HorizontalTextAlignment = TextAlignment.End, Text = "Moving From:" };
            movingFromLabel.SetBinding(VisualElement.IsVisibleProperty, "LocationProvided");
            quantityGrid.Children.Add(movingFromLabel, 0, 2);
            var currentLocationLabel = new Label();
            currentLocationLabel.SetBinding(VisualElement.IsVisibleProperty, "LocationProvided");
            currentLocationLabel.SetBinding(Label.TextProperty, "CurrentLocation");
            quantityGrid.Children.Add(currentLocationLabel, 1, 2);

            DataCollectionControlsStackLayout.Children.Add(quantityGrid);

            var itemImage = new Image { HorizontalOptions = LayoutOptions.Center };
            itemImage.SetBinding(VisualElement.WidthRequestProperty, "ItemImageWidth");
            itemImage.SetBinding(VisualElement.HeightRequestProperty, "ItemImageHeight");
            itemImage.SetBinding(Image.SourceProperty, "ItemImageSource");
            itemImage.SetBinding(VisualElement.IsVisibleProperty, "ImageVisible");
            DataCollectionControlsStackLayout.Children.Add(itemImage);

            var moveGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            for (int row = 0; row < 9; row++)
            {
                moveGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            moveGrid.Children.Add(CreateFieldLabel("From Bin:", "ShowMoveFromBin"), 0, 0);
            MoveFromBinEntryControl = CreateScannableEntry("MoveFromBinEntryControl", "ShowMoveFromBin", "MoveFromBin", "Scan or Enter Bin");
            moveGrid.Children.Add(MoveFromBinEntryControl, 1, 0);

            moveGrid.Children.Add(CreateFieldLabel("From Status:", "InventoryStatusEnabled"), 0, 1);
            MoveFromInventoryStatusPickerControl = new Picker { AutomationId = "MoveFromInventoryStatusPickerControl" };
            MoveFromInventoryStatusPickerControl.SetBinding(VisualElement.IsEnabledProperty, "CanChangeMoveFromInventoryStatus");
            MoveFromInventoryStatusPickerControl.SetBinding(VisualElement.IsVisibleProperty, "InventoryStatusEnabled");
            MoveFromInventoryStatusPickerControl.SetBinding(Picker.ItemsSourceProperty, "AvailableMoveInventoryStatuses");
            MoveFromInventoryStatusPickerControl.SetBinding(Picker.SelectedItemProperty, "FromInventoryStatus");
            moveGrid.Children.Add(MoveFromInventoryStatusPickerControl, 1, 1);

            moveGrid.Children.Add(CreateFieldLabel("To Location:", "ShowToLocationControls"), 0, 2);
            MoveToLocationPickerControl = new Picker { AutomationId = "NewLocationToMove" };
            MoveToLocationPickerControl.SetBinding(VisualElement.IsVisibleProperty, "ShowToLocationControls");
            MoveToLocationPickerControl.SetBinding(VisualElement.IsEnabledProperty, "CanChangeToLocation");
            MoveToLocationPickerControl.SetBinding(Picker.ItemsSourceProperty, "MoveToLocations");
            MoveToLocationPickerControl.SetBinding(Picker.SelectedItemProperty, "SelectedMoveToLocation");
            moveGrid.Children.Add(MoveToLocationPickerControl, 1, 2);

            moveGrid.Children.Add(CreateFieldLabel("To Bin:", "IsBinnedItem"), 0, 3);
            MoveToBinEntryControl = CreateScannableEntry("MoveToBinEntryControl", "IsBinnedItem", "MoveToBin", "Scan or Enter Bin");
            moveGrid.Children.Add(MoveToBinEntryControl, 1, 3);

            moveGrid.Children.Add(CreateFieldLabel("To Status:", "ShowToInventoryStatus"), 0, 4);
            MoveToInventoryStatusPickerControl = new Picker { AutomationId = "ToInventoryMoveStatus" };
            MoveToInventoryStatusPickerControl.SetBinding(VisualElement.IsVisibleProperty, "ShowToInventoryStatus");
            MoveToInventoryStatusPickerControl.SetBinding(Picker.ItemsSourceProperty, "AvailableInventoryStatuses");
            MoveToInventoryStatusPickerControl.SetBinding(Picker.SelectedItemProperty, "ToInventoryStatus");
            moveGrid.Children.Add(MoveToInventoryStatusPickerControl, 1, 4);

            moveGrid.Children.Add(CreateFieldLabel("Lot Number:", "IsLotItem"), 0, 5);
            LotNumberEntryControl = CreateScannableEntry("LotNumber", "IsLotItem", "LotNumber", "Scan or Enter Lot Number");
            moveGrid.Children.Add(LotNumberEntryControl, 1, 5);

            moveGrid.Children.Add(CreateFieldLabel("Serial Number:", "IsSerialItem"), 0, 6);
            SerialNumberEntryControl = CreateScannableEntry("SerialNumberEntryControl", "IsSerialItem", "SerialNumber", "Scan or Enter Serial Number");
            moveGrid.Children.Add(SerialNumberEntryControl, 1, 6);

            moveGrid.Children.Add(CreateFieldLabel("UOM:", "HasUnitOfMeasure"), 0, 7);
            UOMPickerControl = new Picker();
            UOMPickerControl.SetBinding(VisualElement.IsVisibleProperty, "HasUnitOfMeasure");
            UOMPickerControl.SetBinding(VisualElement.IsEnabledProperty, "CanSelectUnitOfMeasure");
            UOMPickerControl.SetBinding(Picker.ItemsSourceProperty, "AvailableUnitsOfMeasure");
            UOMPickerControl.SetBinding(Picker.SelectedItemProperty, "SelectedUnitOfMeasure", BindingMode.TwoWay);
            moveGrid.Children.Add(UOMPickerControl, 1, 7);

            moveGrid.Children.Add(CreateFieldLabel("Quantity:", "NonSerialItem"), 0, 8);
            MoveQuantityEntryControl = new Entry
            {
                AutomationId = "MoveQuantityEntryControl",
                Keyboard = Keyboard.Numeric,
                Placeholder = "Enter Quantity",
                PlaceholderColor = Color.Red
            };
            MoveQuantityEntryControl.SetBinding(VisualElement.IsVisibleProperty, "NonSerialItem");
            MoveQuantityEntryControl.SetBinding(Entry.TextProperty, "MoveQuantity");
            moveGrid.Children.Add(MoveQuantityEntryControl, 1, 8);

            DataCollectionControlsStackLayout.Children.Add(new ScrollView { Content = moveGrid });

            var buttonStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };

            var addMoveButton = new Button { Text = "Add Move" };
            addMoveButton.SetBinding(Button.CommandProperty, "AddMoveCommand");
            buttonStackLayout.Children.Add(addMoveButton);

            var commitMovesButton = new Button { Text = "Commit Moves" };
            commitMovesButton.SetBinding(Button.CommandProperty, "CommitMovesCommand");
            buttonStackLayout.Children.Add(commitMovesButton);

            var cancelButton = new Button { Text = "Cancel" };
            cancelButton.SetBinding(Button.CommandProperty, "CancelCommand");
            buttonStackLayout.Children.Add(cancelButton);

            DataCollectionControlsStackLayout.Children.Add(buttonStackLayout);
            dataCollectionStackLayout.Children.Add(DataCollectionControlsStackLayout);

            var existingInventoryStackLayout = new StackLayout();
            existingInventoryStackLayout.SetBinding(VisualElement.IsVisibleProperty, "IsBinnedItem");
            existingInventoryStackLayout.Children.Add(new Label
            {
                FontAttributes = FontAttributes.Bold,
                Text = "Existing Inventory"
            });

            var inventoryListView = new ListView
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(LoadInventoryDataTemplate)
            };
            inventoryListView.SetBinding(ListView.ItemsSourceProperty, "InventoryData");
            inventoryListView.SetBinding(ListView.SelectedItemProperty, "SelectedInventoryData");
            existingInventoryStackLayout.Children.Add(inventoryListView);

            dataCollectionStackLayout.Children.Add(existingInventoryStackLayout);
            rootStackLayout.Children.Add(dataCollectionStackLayout);

            var moveOperationStackLayout = new StackLayout();
            moveOperationStackLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowMoveOperationList");

            var moveOperationListView = new ListView
            {
                HasUnevenRows = true,
                Header = new Label
                {
                    BackgroundColor = Color.DarkGray,
                    FontAttributes = FontAttributes.Bold,
                    Text = "Move Operations"
                },
                ItemTemplate = new DataTemplate(LoadMoveOperationDataTemplate)
            };
            moveOperationListView.SetBinding(ListView.ItemsSourceProperty, "MoveOperations");
            moveOperationListView.SetBinding(ListView.SelectedItemProperty, "SelectedMoveOperation");
            moveOperationStackLayout.Children.Add(moveOperationListView);

            var hideOperationListButton = new Button { Text = "Hide Operation List" };
            hideOperationListButton.SetBinding(Button.CommandProperty, "ShowMoveOperationListCommand");
            moveOperationStackLayout.Children.Add(hideOperationListButton);

            rootStackLayout.Children.Add(moveOperationStackLayout);

            Content = rootStackLayout;
        }

        /// <summary>
        /// Builds a column-0 caption for one move-grid row. It binds IsVisible to the same path as
        /// that row's control, so the caption and control hide together.
        /// </summary>
        private static Label CreateFieldLabel(string text, string isVisiblePath)
        {
            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                Text = text
            };
            label.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            return label;
        }

        /// <summary>
        /// Each scannable entry is marked required and shares the CameraScannerEnabled and
        /// CameraScanCommand bindings. Only the id, visibility path, text path and placeholder
        /// differ between entries.
        /// </summary>
        private static ScannableEntryControl CreateScannableEntry(string automationId, string isVisiblePath, string textPath, string placeholder)
        {
            var entry = new ScannableEntryControl { AutomationId = automationId };
            entry.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            entry.SetBinding(ScannableEntryControl.TextProperty, textPath);
            // The placeholder and the required flag are fixed values rather than bindings.
            entry.SetValue(ScannableEntryControl.PlaceholderProperty, placeholder);
            entry.SetValue(ScannableEntryControl.IsRequiredProperty, true);
            entry.SetBinding(ScannableEntryControl.ShowCameraScannerProperty, "CameraScannerEnabled");
            entry.SetBinding(ScannableEntryControl.CameraScannerCommandProperty, "CameraScanCommand");
            return entry;
        }
    }
}
