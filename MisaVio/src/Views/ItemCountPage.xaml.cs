/*
 * Code-behind for an inventory count page that connects its input controls to the view model
 * through Prism's event aggregator. It tags the status picker, lot number entry, serial number
 * entry and count quantity entry with the integer ids 0, 1, 2 and 3. Focus changes and entry
 * completion on those controls are published as ControlFocusEvent and UserDataEntryCompleteEvent
 * with that id. RequestControlFocusEvent, subscribed only while the page is showing, lets the
 * other side move focus using the same ids. Initialize reads the navigation parameters and adds
 * toolbar items based on the selected count item.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemCountPage : ContentPage, IInitialize
    {
        private readonly IEventAggregator eventAggregator;

        public ItemCountPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // These DataId values match the ids hard-coded in SetControlFocus and in the focus and
            // completion handlers below, so they must change together.
            LotNumberEntryControl.DataId = 1;
            SerialNumberEntryControl.DataId = 2;

            // Focused and Unfocused share one handler, which forwards e.IsFocused so subscribers
            // can tell focus gained from focus lost.
            InventoryStatusPickerControl.Focused += InventoryStatusPickerControl_Focus;
            InventoryStatusPickerControl.Unfocused += InventoryStatusPickerControl_Focus;

            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focus;

            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focus;

            CountQuantityEntryControl.Focused += CountQuantityEntryControl_Focus;
            CountQuantityEntryControl.Unfocused += CountQuantityEntryControl_Focus;

            // Completion publishes only the control's id; the entered text is not carried in the
            // event.
            LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
            CountQuantityEntryControl.Completed += CountQuantityEntryControl_Completed;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The Contains check prevents a second subscription if OnAppearing runs again without
            // an OnDisappearing in between; otherwise each request would run SetControlFocus
            // twice.
            if (!eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
            (BindingContext as ItemCountPageViewModel).SetControlFocus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Pairs with the subscription in OnAppearing, so the page ignores focus requests while
            // it is hidden.
            eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the back press as handled, so the platform does not pop the
            // page itself and navigation is left to BackCommand.
            return true;
        }

        void InvokeHideShowImageCommand()
        {
            (this.BindingContext as ItemCountPageViewModel).HideShowImageCommand.Execute();
        }

        void InvokeHideShowOperationListCommand()
        {
            (this.BindingContext as ItemCountPageViewModel).ShowCountOperationListCommand.Execute();
        }

        /// <summary>
        /// Maps an id to its control and focuses or unfocuses it; for example, (2, true) focuses
        /// the serial number entry, and ids outside 0 to 3 match no case and do nothing.
        /// </summary>
        void SetControlFocus((int DataId, bool Focus) eventData)
        {
            switch (eventData.DataId)
            {
                case 3:
                    if (eventData.Focus)
                    {
                        CountQuantityEntryControl.Focus();
                    }
                    else
                    {
                        CountQuantityEntryControl.Unfocus();
                    }
                    break;

                case 1:
                    if (eventData.Focus)
                    {
                        LotNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        LotNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;

                case 2:
                    if (eventData.Focus)
                    {
                        SerialNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;

                case 0:
                    if (eventData.Focus)
                    {
                        InventoryStatusPickerControl.Focus();
                    }
                    else
                    {
                        InventoryStatusPickerControl.Unfocus();
                    }
                    break;
            }
        }

        private void InventoryStatusPickerControl_Focus(object sender, FocusEventArgs e)
        {
            // Each focus handler publishes a fixed id paired with the current focus state,
            // matching the DataId mapping used in SetControlFocus.
            eventAggregator.GetEvent<Events.ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<Events.ControlFocusEvent>().Publish((2, e.IsFocused));
        }

        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<Events.ControlFocusEvent>().Publish((1, e.IsFocused));
        }

        private void CountQuantityEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<Events.ControlFocusEvent>().Publish((3, e.IsFocused));
        }

        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<Events.UserDataEntryCompleteEvent>().Publish(1);
        }

        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<Events.UserDataEntryCompleteEvent>().Publish(2);
        }

        private void CountQuantityEntryControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<Events.UserDataEntryCompleteEvent>().Publish(3);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // If "SelectedItem" is missing or not an InventoryCountItem, no toolbar items are
            // added.
            if (parameters.TryGetValue("SelectedItem", out BrisaRex.DataObjects.InventoryCountItem selectedItem))
            {
                // The image toggle is added only when the item has a non-blank encoded image; its
                // Secondary order places it in the overflow menu, and its text comes from
                // HideShowImageMenuText on the binding context.
                if (!string.IsNullOrWhiteSpace(selectedItem.EncodedStoreDisplayImage))
                {
                    var toolbarItem = new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 0
                    };            
                    toolbarItem.SetBinding(MenuItem.TextProperty, new Xamarin.Forms.Binding("HideShowImageMenuText"));
                    ToolbarItems.Add(toolbarItem);

                    toolbarItem.Clicked += (s, args) => { InvokeHideShowImageCommand(); };
                }

                // The operation history icon appears if the item has a count unit, is lot- or
                // serial-tracked, or has more than one status; a plain item with one status and no
                // unit gets none. Because of short-circuiting, InventoryStatusList is only read
                // when the first three checks are false.
                if (selectedItem.CountUnitOfMeasure != null || selectedItem.IsLotItem || selectedItem.IsSerialItem || selectedItem.InventoryStatusList.Count > 1)
                {
                    var toolbarItem = new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Primary,
                        Priority = 0,
                        IconImageSource = ImageSource.FromFile("operation_history.png")
                    };

                    ToolbarItems.Add(toolbarItem);

                    toolbarItem.Clicked += (s, args) => { InvokeHideShowOperationListCommand(); };
                }
            }
        }
    }
}
