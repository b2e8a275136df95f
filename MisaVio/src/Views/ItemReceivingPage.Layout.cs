/*
 * Builds the item receiving page in code: toolbar items, a data-collection form and an operation
 * list, each shown or hidden through bindings, so every path string must match a view-model
 * property.
 */
using MisaVio.CustomRenderers;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemReceivingPage : ContentPage, Prism.Navigation.IInitialize
    {
        private void InitializeComponent()
        {
            ItemReceiving = this;
            NavigationPage.SetHasBackButton(this, false);
            Title = "Item Receiving";

            var backToolbarItem = new ToolbarItem
            {
                AutomationId = "BackButtonControl",
                IconImageSource = "arrow_back_white.png",
                Order = ToolbarItemOrder.Primary
            };
            backToolbarItem.SetBinding(MenuItem.CommandProperty, "BackCommand");
            ToolbarItems.Add(backToolbarItem);

            var operationHistoryToolbarItem = new ToolbarItem
            {
                IconImageSource = "operation_history.png",
                Order = ToolbarItemOrder.Primary
            };
            operationHistoryToolbarItem.SetBinding(MenuItem.CommandProperty, "ShowOperationListCommand");
            ToolbarItems.Add(operationHistoryToolbarItem);

            var rootLayout = new StackLayout
            {
                Style = (Style)Application.Current.Resources["stackLayoutStyle"]
            };

            var dataCollectionLayout = new StackLayout();
            dataCollectionLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowDataCollectionControls");

            var suggestionLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                BackgroundColor = Color.LightGray
            };
            suggestionLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowSuggestion");
            suggestionLabel.SetBinding(Label.TextProperty, "ReceivingSuggestion");
            dataCollectionLayout.Children.Add(suggestionLabel);

            var skipButton = new Button
            {
                HorizontalOptions = LayoutOptions.Center,
                Text = "Skip"
            };
            skipButton.SetBinding(VisualElement.IsVisibleProperty, "ShowSkipButton");
            skipButton.SetBinding(Button.CommandProperty, "SkipCommand");
            dataCollectionLayout.Children.Add(skipButton);

            var itemNameLabel = new Label
            {
                AutomationId = "ItemNameControl",
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            itemNameLabel.SetBinding(Label.TextProperty, "ItemName");
            dataCollectionLayout.Children.Add(itemNameLabel);

            var itemDescriptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center
            };
            itemDescriptionLabel.SetBinding(Label.TextProperty, "ItemDescription");
            dataCollectionLayout.Children.Add(itemDescriptionLabel);

            var quantityGrid = new Grid { RowSpacing = 0d };
            quantityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            quantityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            quantityGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            quantityGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            quantityGrid.Children.Add(new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Text = "Received:"
            }, 0, 0);

            var quantityReceivedLabel = new Label();
            quantityReceivedLabel.SetBinding(Label.TextProperty, "QuantityReceived");
            quantityGrid.Children.Add(quantityReceivedLabel, 1, 0);

            quantityGrid.Children.Add(new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Text = "Remaining:"
            }, 0, 1);

            var quantityRemainingLabel = new Label { AutomationId = "QuantityRemaining" };
            quantityRemainingLabel.SetBinding(Label.TextProperty, "QuantityRemaining");
            quantityGrid.Children.Add(quantityRemainingLabel, 1, 1);

            dataCollectionLayout.Children.Add(quantityGrid);

            var itemImage = new Image
            {
                HorizontalOptions = LayoutOptions.Center
            };
            itemImage.SetBinding(VisualElement.WidthRequestProperty, "ItemImageWidth");
            itemImage.SetBinding(VisualElement.HeightRequestProperty, "ItemImageHeight");
            itemImage.SetBinding(Image.SourceProperty, "ItemImageSource");
            itemImage.SetBinding(VisualElement.IsVisibleProperty, "ImageVisible");
            dataCollectionLayout.Children.Add(itemImage);

            var formGrid = new Grid { RowSpacing = 0d };
            formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int row = 0; row < 10; row++)
            {
                formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // Location
            formGrid.Children.Add(CreateFieldLabel("Location:", "ShowLocations"), 0, 0);
            ReceiveLocationPickerControl = new Picker { AutomationId = "ReceiveLocationPickerControl" };
            ReceiveLocationPickerControl.SetBinding(VisualElement.IsEnabledProperty, "CanChangeLocation");
            ReceiveLocationPickerControl.SetBinding(VisualElement.IsVisibleProperty, "ShowLocations");
            ReceiveLocationPickerControl.SetBinding(Picker.ItemsSourceProperty, "AvailableLocations");
            ReceiveLocationPickerControl.SetBinding(Picker.SelectedItemProperty, "ReceiveLocation", BindingMode.TwoWay);
            formGrid.Children.Add(ReceiveLocationPickerControl, 1, 0);

            // Bin
            formGrid.Children.Add(CreateFieldLabel("Bin:", "ShowBinControls"), 0, 1);
            ReceiveBinEntryControl = new ScannableEntryControl { AutomationId = "ReceiveBinEntryControl" };
            ReceiveBinEntryControl.SetBinding(VisualElement.IsEnabledProperty, "CanEnterBin");
            ReceiveBinEntryControl.SetBinding(VisualElement.IsVisibleProperty, "ShowBinControls");
            ReceiveBinEntryControl.SetBinding(ScannableEntryControl.TextProperty, "ReceiveBin");
            ReceiveBinEntryControl.SetValue(ScannableEntryControl.PlaceholderProperty, "Scan or Enter Bin");
            ReceiveBinEntryControl.SetValue(ScannableEntryControl.IsRequiredProperty, true);
            AddCameraScannerBindings(ReceiveBinEntryControl);
            formGrid.Children.Add(ReceiveBinEntryControl, 1, 1);

            // License plate
            formGrid.Children.Add(CreateFieldLabel("License Plate #:", "IsReceivingtoLP"), 0, 2);
            LicensePlateEntryControl = new Entry { IsEnabled = false };
            LicensePlateEntryControl.SetBinding(Entry.TextProperty, "LicensePlateNumber");
            LicensePlateEntryControl.SetBinding(VisualElement.IsVisibleProperty, "IsReceivingtoLP");
            formGrid.Children.Add(LicensePlateEntryControl, 1, 2);

            // Inventory status
            formGrid.Children.Add(CreateFieldLabel("Status:", "HasInventoryStatus"), 0, 3);
            InventoryStatusPickerControl = new Picker { AutomationId = "InventoryStatusControl" };
            InventoryStatusPickerControl.SetBinding(VisualElement.IsVisibleProperty, "HasInventoryStatus");
            InventoryStatusPickerControl.SetBinding(VisualElement.IsEnabledProperty, "CanSetInventoryStatus");
            InventoryStatusPickerControl.SetBinding(Picker.ItemsSourceProperty, "AvailableInventoryStatuses");
            InventoryStatusPickerControl.SetBinding(Picker.SelectedItemProperty, "SelectedInventoryStatus", BindingMode.TwoWay);
            formGrid.Children.Add(InventoryStatusPickerControl, 1, 3);

            // Lot number
            formGrid.Children.Add(CreateFieldLabel("Lot Number:", "IsLotItem"), 0, 4);
            LotNumberEntryControl = new ScannableEntryControl { AutomationId = "LotNumberEntryControl" };
            LotNumberEntryControl.SetBinding(VisualElement.IsVisibleProperty, "IsLotItem");
            LotNumberEntryControl.SetBinding(ScannableEntryControl.TextProperty, "LotNumber");
            LotNumberEntryControl.SetValue(ScannableEntryControl.PlaceholderProperty, "Scan or Enter Lot Number");
            LotNumberEntryControl.SetValue(ScannableEntryControl.IsRequiredProperty, true);
            AddCameraScannerBindings(LotNumberEntryControl);
            formGrid.Children.Add(LotNumberEntryControl, 1, 4);

            // Expiration date
            formGrid.Children.Add(CreateFieldLabel("Expiration Date:", "ShowExpirationDate"), 0, 5);
            ExpirationDateEntryControl = new ScannableEntryControl { AutomationId = "ExpirationDateEntryControl" };
            ExpirationDateEntryControl.SetBinding(VisualElement.IsVisibleProperty, "ShowExpirationDate");
            ExpirationDateEntryControl.SetBinding(ScannableEntryControl.TextProperty, "ExpirationDate");
            AddCameraScannerBindings(ExpirationDateEntryControl);
            formGrid.Children.Add(ExpirationDateEntryControl, 1, 5);

            // Serial number
            formGrid.Children.Add(CreateFieldLabel("Serial Number:", "IsSerialItem"), 0, 6);
            SerialNumberEntryControl = new ScannableEntryControl { AutomationId = "SerialNumberEntryControl" };
            SerialNumberEntryControl.SetBinding(VisualElement.IsVisibleProperty, "IsSerialItem");
            SerialNumberEntryControl.SetBinding(ScannableEntryControl.TextProperty, "SerialNumber");
            SerialNumberEntryControl.SetValue(ScannableEntryControl.PlaceholderProperty, "Scan or Enter Serial Number");
            SerialNumberEntryControl.SetValue(ScannableEntryControl.IsRequiredProperty, true);
            AddCameraScannerBindings(SerialNumberEntryControl);
            formGrid.Children.Add(SerialNumberEntryControl, 1, 6);

            // Unit of measure
            formGrid.Children.Add(CreateFieldLabel("UOM:", "HasUnitOfMeasure"), 0, 7);
            UnitOfMeasurePickerControl = new Picker { AutomationId = "UnitOfMeasurePickerControl" };
            UnitOfMeasurePickerControl.SetBinding(VisualElement.IsVisibleProperty, "HasUnitOfMeasure");
            UnitOfMeasurePickerControl.SetBinding(VisualElement.IsEnabledProperty, "CanSelectUnitOfMeasure");
            UnitOfMeasurePickerControl.SetBinding(Picker.ItemsSourceProperty, "AvailableUnitsOfMeasure");
            UnitOfMeasurePickerControl.SetBinding(Picker.SelectedItemProperty, "SelectedUnitOfMeasure", BindingMode.TwoWay);
            formGrid.Children.Add(UnitOfMeasurePickerControl, 1, 7);

            // Quantity
            formGrid.Children.Add(CreateFieldLabel("Quantity:", "IsNonSerialItem"), 0, 8);
            QuantityToReceiveEntryControl = new Entry
            {
                AutomationId = "QuantityToReceiveEntryControl",
                Keyboard = Keyboard.Numeric,
                Placeholder = "Enter Quantity",
                PlaceholderColor = Color.Red
            };
            QuantityToReceiveEntryControl.SetBinding(VisualElement.IsVisibleProperty, "IsNonSerialItem");
            QuantityToReceiveEntryControl.SetBinding(VisualElement.IsEnabledProperty, "CanEnterQuantityToReceive");
            QuantityToReceiveEntryControl.SetBinding(Entry.TextProperty, "QuantityToReceive");
            formGrid.Children.Add(QuantityToReceiveEntryControl, 1, 8);

            // Restock
            formGrid.Children.Add(CreateFieldLabel("Restock Item", "ShowRestockControls"), 0, 9);
            var restockSwitch = new Switch
            {
                AutomationId = "RestockEntryControl",
                HorizontalOptions = LayoutOptions.Start
            };
            restockSwitch.SetBinding(VisualElement.IsVisibleProperty, "ShowRestockControls");
            restockSwitch.SetBinding(Switch.IsToggledProperty, "RestockItem");
            formGrid.Children.Add(restockSwitch, 1, 9);

            dataCollectionLayout.Children.Add(new ScrollView { Content = formGrid });

            var buttonLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };

            var receiveButton = new Button
            {
                AutomationId = "ReceiveCommand",
                Text = "Receive"
            };
            receiveButton.SetBinding(Button.CommandProperty, "ReceiveCommand");
            buttonLayout.Children.Add(receiveButton);

            var receiveRemainingButton = new Button
            {
                AutomationId = "ReceiveRemainingCommand",
                Text = "Receive Remaining"
            };
            receiveRemainingButton.SetBinding(VisualElement.IsVisibleProperty, "ShowReceiveRemainingButton");
            receiveRemainingButton.SetBinding(Button.CommandProperty, "ReceiveRemainingCommand");
            buttonLayout.Children.Add(receiveRemainingButton);

            dataCollectionLayout.Children.Add(buttonLayout);
            rootLayout.Children.Add(dataCollectionLayout);

            var operationListLayout = new StackLayout();
            operationListLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowOperationList");

            var operationListView = new ListView
            {
                HasUnevenRows = true,
                Header = new Label
                {
                    BackgroundColor = Color.DarkGray,
                    FontAttributes = FontAttributes.Bold,
                    Text = "Receiving Operations"
                },
                ItemTemplate = new DataTemplate(LoadOperationTemplate)
            };
            operationListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "ReceiveOperations");
            operationListView.SetBinding(ListView.SelectedItemProperty, "SelectedOperation");
            operationListLayout.Children.Add(operationListView);

            var hideOperationListButton = new Button { Text = "Hide Operation List" };
            hideOperationListButton.SetBinding(Button.CommandProperty, "ShowOperationListCommand");
            operationListLayout.Children.Add(hideOperationListButton);

            rootLayout.Children.Add(operationListLayout);

            Content = rootLayout;
        }

        private static Label CreateFieldLabel(string text, string visibilityPath)
        {
            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                Text = text
            };
            // Binding visibility to the field's own flag keeps the label hidden together with its
            // control in the same grid row.
            label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return label;
        }

        /// <summary>
        /// Gives each scannable entry the same camera toggle and scan command, so all scanner
        /// fields follow one view-model switch.
        /// </summary>
        private static void AddCameraScannerBindings(ScannableEntryControl entryControl)
        {
            entryControl.SetBinding(ScannableEntryControl.ShowCameraScannerProperty, "CameraScannerEnabled");
            entryControl.SetBinding(ScannableEntryControl.CameraScannerCommandProperty, "CameraScanCommand");
        }
    }
}
