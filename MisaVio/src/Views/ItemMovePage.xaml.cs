/*
 * Code-behind for a Xamarin.Forms item-move page that links its input controls to the view model
 * through Prism events instead of direct calls. Each control has a fixed integer id; focus changes
 * and finished entries are published with that id, and the view model publishes focus requests
 * with the same ids, which SetControlFocus applies to the matching control. The page listens for
 * focus requests only while it is visible: it subscribes on appearing and unsubscribes on
 * disappearing. Initialize reads the selected item from the navigation parameters and adds toolbar
 * items based on that item and on company configuration.
 */
using System;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.Views
{
    /// <summary>
    /// The page where an item is moved from one location to another.
    /// </summary>
    public partial class ItemMovePage : ContentPage, IInitialize
    {
        /// <summary>
        /// Ids for the input controls, used both in the events this page publishes and to match
        /// incoming focus requests, so any publisher of RequestControlFocusEvent must use these
        /// same values to reach a control.
        /// </summary>
        private const int MoveFromBinEntryID = 0;
        private const int MoveFromInventoryStatusEntryID = 1;
        private const int MoveToBinEntryID = 2;
        private const int MoveToInventoryStatusEntryID = 3;
        private const int LotNumberEntryID = 4;
        private const int SerialNumberEntryID = 5;
        private const int MoveQuantityEntryID = 6;
        private const int MoveToLocationEntryID = 7;
        private const int UOMEntryID = 8;

        /// <summary>
        /// Read only in Initialize, to check whether the preferred bin may be changed.
        /// </summary>
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// Carries every exchange with the view model: focus changes and completed entries going
        /// out, and focus requests coming in.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Initializes the page.
        /// </summary>
        /// <param name="configurationService"></param>
        public ItemMovePage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            // Only the four wrapped entry controls get a DataId; the pickers and the quantity
            // entry are identified only by the id their handlers publish.
            MoveFromBinEntryControl.DataId = MoveFromBinEntryID;

            MoveToBinEntryControl.DataId = MoveToBinEntryID;

            LotNumberEntryControl.DataId = LotNumberEntryID;

            SerialNumberEntryControl.DataId = SerialNumberEntryID;

            // Focused and Unfocused share one handler, which tells them apart through
            // FocusEventArgs.IsFocused. For example, entering the from-bin entry publishes (0,
            // true) and leaving it publishes (0, false).
            MoveFromBinEntryControl.EntryElement.Focused += MoveFromBinEntryControl_Focused;
            MoveFromBinEntryControl.EntryElement.Unfocused += MoveFromBinEntryControl_Focused;

            MoveFromInventoryStatusPickerControl.Focused += MoveFromInventoryStatusPickerControl_Focused;
            MoveFromInventoryStatusPickerControl.Unfocused += MoveFromInventoryStatusPickerControl_Focused;

            MoveToInventoryStatusPickerControl.Focused += MoveToInventoryStatusPickerControl_Focused;
            MoveToInventoryStatusPickerControl.Unfocused += MoveToInventoryStatusPickerControl_Focused;

            MoveToBinEntryControl.EntryElement.Focused += MoveToBinEntryControl_Focused;
            MoveToBinEntryControl.EntryElement.Unfocused += MoveToBinEntryControl_Focused;

            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focused;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focused;

            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focused;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focused;

            // The quantity control is subscribed directly rather than through EntryElement, so it
            // is handled as a plain Entry.
            MoveQuantityEntryControl.Focused += new EventHandler<FocusEventArgs>(MoveQuantityEntryControl_Focused);
            MoveQuantityEntryControl.Unfocused += new EventHandler<FocusEventArgs>(MoveQuantityEntryControl_Focused);

            MoveToLocationPickerControl.Focused += MoveToLocationPickerControl_Focused;
            MoveToLocationPickerControl.Unfocused += MoveToLocationPickerControl_Focused;

            UOMPickerControl.Focused += UOMPickerControl_Focused;
            UOMPickerControl.Unfocused += UOMPickerControl_Focused;

            // Completed fires when the user finishes an entry and publishes only the control id.
            // Pickers have no Completed handler, so they report focus changes only.
            MoveFromBinEntryControl.EntryElement.Completed += MoveFromBinEntryControl_EntryComplete;
            MoveToBinEntryControl.EntryElement.Completed += MoveToBinEntryControl_EntryComplete;
            LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
            MoveQuantityEntryControl.Completed += new EventHandler(MoveQuantityEntryControl_Completed);

        }

        //--------------------------------------------------------------------------------
        protected override bool OnBackButtonPressed()
        {
            // Back abandons the move: the view model is told to cancel, and the press is consumed
            // instead of popping the page.
            var vm = BindingContext as ViewModels.ItemMovePageViewModel;
            vm.CancelItemMove();

            // Returning true keeps the app from closing.  Pressing back on this view abandons the item move.
            return true;
        }

        //--------------------------------------------------------------------------------
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing can run more than once for the same page instance, for example after
            // returning from another page. The Contains check stops a second subscription, which
            // would make every focus request run twice.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }

            // The page subscribes before asking the view model to set focus, so any focus request
            // raised during that call is already handled here.
            var vm = BindingContext as ViewModels.ItemMovePageViewModel;
            vm.SetControlFocus();
        }

        //--------------------------------------------------------------------------------
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Without this, a page that is no longer visible would still move focus in response to
            // requests meant for another page.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        //--------------------------------------------------------------------------------
        private void InvokeHidShowImageCommand()
        {
            // Toolbar item callbacks take no arguments, so this wrapper forwards the tap to the
            // view model's parameterless command.
            var vm = BindingContext as ViewModels.ItemMovePageViewModel;
            vm.HideShowImageCommand.Execute();
        }

        //--------------------------------------------------------------------------------
        private void InvokeSetPreferredBin()
        {
            // Same forwarding pattern for the preferred-bin toolbar item added in Initialize.
            var vm = BindingContext as ViewModels.ItemMovePageViewModel;
            vm.SetPreferredBinCommand.Execute();
        }

        /// <summary>
        /// Handles RequestControlFocusEvent. Item1 is a control id and Item2 is true to focus or
        /// false to unfocus. For example, (6, true) focuses the quantity entry and (8, false)
        /// unfocuses the unit-of-measure picker. Ids outside 0–8 reach the default case and are
        /// ignored.
        /// </summary>
        private void SetControlFocus(ValueTuple<int, bool> eventData)
        {
            switch (eventData.Item1)
            {
                case MoveFromBinEntryID:
                    if (eventData.Item2)
                    {
                        // Focus and unfocus go to the inner EntryElement of the wrapped control,
                        // matching the element whose events were hooked in the constructor.
                        MoveFromBinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        MoveFromBinEntryControl.EntryElement.Unfocus();
                    }

                    break;
                case MoveToBinEntryID:
                    if (eventData.Item2)
                    {
                        MoveToBinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        MoveToBinEntryControl.EntryElement.Unfocus();
                    }

                    break;
                case LotNumberEntryID:
                    if (eventData.Item2)
                    {
                        LotNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        LotNumberEntryControl.EntryElement.Unfocus();
                    }

                    break;
                case SerialNumberEntryID:
                    if (eventData.Item2)
                    {
                        SerialNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    }

                    break;
                case MoveQuantityEntryID:
                    if (eventData.Item2)
                    {
                        // The quantity entry is a plain Entry, so Focus is called on it directly.
                        MoveQuantityEntryControl.Focus();
                    }
                    else
                    {
                        MoveQuantityEntryControl.Unfocus();
                    }

                    break;
                case MoveFromInventoryStatusEntryID:
                    if (eventData.Item2)
                    {
                        // Picker ids go to the pickers themselves, since they have no inner
                        // element.
                        MoveFromInventoryStatusPickerControl.Focus();
                    }
                    else
                    {
                        MoveFromInventoryStatusPickerControl.Unfocus();
                    }

                    break;
                case MoveToInventoryStatusEntryID:
                    if (eventData.Item2)
                    {
                        MoveToInventoryStatusPickerControl.Focus();
                    }
                    else
                    {
                        MoveToInventoryStatusPickerControl.Unfocus();
                    }

                    break;
                case MoveToLocationEntryID:
                    if (eventData.Item2)
                    {
                        MoveToLocationPickerControl.Focus();
                    }
                    else
                    {
                        MoveToLocationPickerControl.Unfocus();
                    }

                    break;
                case UOMEntryID:
                    if (eventData.Item2)
                    {
                        UOMPickerControl.Focus();
                    }
                    else
                    {
                        UOMPickerControl.Unfocus();
                    }

                    break;
                default:
                    break;
            }
        }

        #region Data Entry Control Focus Events
        /// <summary>
        /// Each handler publishes ControlFocusEvent as a (control id, is focused) tuple, so one
        /// handler per control covers both gaining and losing focus.
        /// </summary>
        private void MoveFromBinEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((MoveFromBinEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void MoveFromInventoryStatusPickerControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((MoveFromInventoryStatusEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void MoveToInventoryStatusPickerControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((MoveToInventoryStatusEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void MoveToBinEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((MoveToBinEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void LotNumberEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((LotNumberEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void SerialNumberEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((SerialNumberEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void MoveQuantityEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((MoveQuantityEntryID, e.IsFocused));
        }
        #endregion

        #region Data Entry Control Complete Events
        //--------------------------------------------------------------------------------
        private void MoveFromBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Each handler publishes UserDataEntryCompleteEvent with only the control id, so the
            // value entered has to come from the view model's own bound state, not from this
            // event.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(MoveFromBinEntryID);
        }

        //--------------------------------------------------------------------------------
        private void MoveToBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(MoveToBinEntryID);
        }

        //--------------------------------------------------------------------------------
        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(LotNumberEntryID);
        }

        //--------------------------------------------------------------------------------
        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(SerialNumberEntryID);
        }

        //--------------------------------------------------------------------------------
        private void MoveQuantityEntryControl_Completed(object sender, EventArgs e)
        {
            // The quantity entry signals completion the same way as the wrapped entries, through
            // its own id 6.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(MoveQuantityEntryID);
        }
        #endregion

        //--------------------------------------------------------------------------------
        private void MoveToLocationPickerControl_Focused(object sender, FocusEventArgs e)
        {
            // The location and unit-of-measure pickers follow the same focus-publishing pattern,
            // with ids 7 and 8.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((MoveToLocationEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        private void UOMPickerControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((UOMEntryID, e.IsFocused));
        }

        //--------------------------------------------------------------------------------
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("SelectedItem", out InventoryItem selectedItem))
            {
                // Make this page a little taller to help auto-scroll with the control focus for binned items.
                if (selectedItem.IsBinnedItem)
                {
                    DataCollectionControlsStackLayout.HeightRequest = 2200;
                }

                // The show/hide image item is added only when the item has a non-blank encoded
                // display image.
                if (!string.IsNullOrWhiteSpace(selectedItem.EncodedStoreDisplayImage))
                {
                    // The title is null here because the text comes from a binding.
                    // ToolbarItemOrder.Secondary places the item in the overflow menu rather than
                    // on the main bar.
                    var hidShowImageButtonCommand = new ToolbarItem(null, null, InvokeHidShowImageCommand, ToolbarItemOrder.Secondary);
                    // The text is bound to HideShowImageMenuText on the binding context, so the
                    // menu label follows the view model as the image is shown or hidden.
                    hidShowImageButtonCommand.SetBinding(MenuItem.TextProperty, "HideShowImageMenuText");
                    ToolbarItems.Add(hidShowImageButtonCommand);
                }

                // Both conditions must hold: the item must be binned, and the company's move
                // configuration must allow changing the preferred bin. If either is false, no item
                // is added.
                if (selectedItem.IsBinnedItem &&
                    configurationService.CompanyConfiguration.MoveConfiguration.AllowPreferredBinChange)
                {
                    // Unlike the image item, this item has fixed text and no binding.
                    var setPreferredBinButtonCommand = new ToolbarItem("Set Preferred Bin", null, InvokeSetPreferredBin, ToolbarItemOrder.Secondary);
                    ToolbarItems.Add(setPreferredBinButtonCommand);
                }
            }
        }

    }
}
