/*
 * Code-behind that links a page's entry fields to its view model through Prism's event aggregator.
 * The bin, lot and serial entries publish ControlFocusEvent with ids 0 to 2 each time they gain or
 * lose focus. While the page is shown it listens for RequestControlFocusEvent and focuses or
 * unfocuses the field with the requested id. Initialize adds toolbar items based on the inventory
 * item passed in navigation.
 */
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.CustomRenderers;
using MisaVio.ViewModels;
using MisaVio.Events;
using BrisaRex.DataObjects;

namespace MisaVio.Views
{
    public partial class InventoryStatusChangePage : ContentPage, IInitialize
    {
        private readonly IEventAggregator eventAggregator;

        public InventoryStatusChangePage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;

            // These ids must match the cases in SetControlFocus and the ids the focus handlers
            // publish. The quantity field has no DataId here and is addressed as id 3.
            BinEntryControl.DataId = 0;
            LotNumberEntryControl.DataId = 1;
            SerialNumberEntryControl.DataId = 2;

            // Focused and Unfocused share one handler, which uses e.IsFocused to tell them apart.
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focus;
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focus;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The Contains check stops a second subscription when OnAppearing runs again, so
            // SetControlFocus runs only once per request.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // After unsubscribing, a page that is no longer shown ignores focus requests.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true consumes the hardware back press, so the view model's BackCommand
            // alone decides what happens next.
            return true;
        }

        /// <summary>
        /// For example, (1, true) focuses the lot entry and (1, false) unfocuses it. Ids outside 0
        /// to 3 fall to the default case and are ignored.
        /// </summary>
        private void SetControlFocus((int ControlId, bool Show) eventData)
        {
            switch (eventData.ControlId)
            {
                case 0:
                    if (eventData.Show)
                    {
                        BinEntryControl.EntryElement.Focus();
                        return;
                    }
                    BinEntryControl.EntryElement.Unfocus();
                    return;
                case 1:
                    if (eventData.Show)
                    {
                        LotNumberEntryControl.EntryElement.Focus();
                        return;
                    }
                    LotNumberEntryControl.EntryElement.Unfocus();
                    return;
                case 2:
                    if (eventData.Show)
                    {
                        SerialNumberEntryControl.EntryElement.Focus();
                        return;
                    }
                    SerialNumberEntryControl.EntryElement.Unfocus();
                    return;
                case 3:
                    if (eventData.Show)
                    {
                        // Quantity is focused on the control itself rather than through an
                        // EntryElement.
                        QuantityEntryControl.Focus();
                        return;
                    }
                    QuantityEntryControl.Unfocus();
                    return;
                default:
                    return;
            }
        }

        private void BinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // Publishes (0, true) when the bin entry gains focus and (0, false) when it loses it.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
        }

        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((2, e.IsFocused));
        }

        /// <summary>
        /// Toolbar callback that casts BindingContext to InventoryStatusChangePageViewModel before
        /// running the command.
        /// </summary>
        private void InvokeHidShowImageCommand()
        {
            (BindingContext as InventoryStatusChangePageViewModel).HideShowImageCommand.Execute();
        }

        private void InvokeHideShowOperationListCommand()
        {
            (BindingContext as InventoryStatusChangePageViewModel).ShowOperationListCommand.Execute();
        }

        public void Initialize(INavigationParameters parameters)
        {
            ToolbarItem toolbarItem;
            // If "SelectedItem" is absent, no toolbar items are added.
            if (parameters.TryGetValue<InventoryItem>("SelectedItem", out InventoryItem selectedItem))
            {
                // The operation-list button appears for lot or serial items, or items with at
                // least one unit of measure. A plain item with no units gets no button.
                if (selectedItem.IsLotItem || selectedItem.IsSerialItem || selectedItem.AvailableUnitOfMeasures.Count > 0)
                {
                    toolbarItem = new ToolbarItem(null, null, InvokeHideShowOperationListCommand, ToolbarItemOrder.Primary, 0);
                    toolbarItem.IconImageSource = ImageSource.FromFile("operation_history.png");
                    ToolbarItems.Add(toolbarItem);
                }

                // The image toggle goes in the secondary menu, and its text is bound to the view
                // model's HideShowImageMenuText.
                if (!string.IsNullOrWhiteSpace(selectedItem.EncodedStoreDisplayImage))
                {
                    toolbarItem = new ToolbarItem(null, null, InvokeHidShowImageCommand, ToolbarItemOrder.Secondary, 0);
                    toolbarItem.SetBinding(MenuItem.TextProperty, "HideShowImageMenuText");
                    ToolbarItems.Add(toolbarItem);
                }
            }
        }
    }
}
