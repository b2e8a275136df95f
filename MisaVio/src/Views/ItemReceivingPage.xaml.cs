/*
 * Code-behind for an item receiving screen that links its Xamarin.Forms inputs to the view model
 * through Prism's event aggregator rather than through direct calls. Each input reports focus
 * changes and completed entry as events keyed by an integer from
 * PageCommon.ItemReceivingPageControls. While the page is visible, it listens for
 * RequestControlFocusEvent so that focus can be moved by the same ids. The hardware back button,
 * Print and image toggle are forwarded to view model commands. Initialize, driven by Prism
 * navigation, adds toolbar items based on the navigation parameter and the receiving
 * configuration.
 */
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.ViewModels;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using MisaVio.Common;

namespace MisaVio.Views
{
    public partial class ItemReceivingPage : ContentPage, IInitialize
    {
        /// <summary>
        /// Read only in Initialize, to decide whether a Print toolbar item is added.
        /// </summary>
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// The single channel the page both publishes to and subscribes on, so focus and completion
        /// ids stay in one shared numbering.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        public ItemReceivingPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            // Assigns the same enum values that the focus and completion handlers publish and that
            // SetControlFocus switches on. QuantityToReceiveEntryControl gets no DataId because
            // its events are wired on the control itself rather than on an EntryElement.
            ReceiveBinEntryControl.DataId = (int)PageCommon.ItemReceivingPageControls.ReceiveBinEntryControl;
            LotNumberEntryControl.DataId = (int)PageCommon.ItemReceivingPageControls.LotNumberEntryControl;
            ExpirationDateEntryControl.DataId = (int)PageCommon.ItemReceivingPageControls.ExpirationDateEntryControl;
            SerialNumberEntryControl.DataId = (int)PageCommon.ItemReceivingPageControls.SerialNumberEntryControl;

            // Focused and Unfocused share one handler, and FocusEventArgs.IsFocused tells them
            // apart. Gaining focus publishes (id, true) and losing it publishes (id, false).
            ReceiveBinEntryControl.EntryElement.Focused += ReceiveBinEntryControl_Focus;
            ReceiveBinEntryControl.EntryElement.Unfocused += ReceiveBinEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focus;
            ExpirationDateEntryControl.EntryElement.Focused += ExpirationDateEntryControl_Focus;
            ExpirationDateEntryControl.EntryElement.Unfocused += ExpirationDateEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focus;
            QuantityToReceiveEntryControl.Focused += QuantityToReceiveEntryControl_Focus;
            QuantityToReceiveEntryControl.Unfocused += QuantityToReceiveEntryControl_Focus;

            // Completed fires when the user confirms the entry, for example with the return key.
            // Only the control id is published, not the typed text.
            ReceiveBinEntryControl.EntryElement.Completed += ReceiveBinEntryControl_EntryComplete;
            LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
            ExpirationDateEntryControl.EntryElement.Completed += ExpirationDateEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
            QuantityToReceiveEntryControl.Completed += QuantityToReceiveEntryControl_Completed;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check keeps OnAppearing from adding a second subscription when it runs
            // again. A duplicate would make every focus request run SetControlFocus twice.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }

            (BindingContext as ItemReceivingPageViewModel).SetControlFocus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Dropping the subscription while hidden stops focus requests from acting on a page
            // that is off screen. The guarded subscribe in OnAppearing restores it.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ItemReceivingPageViewModel).BackCommand.Execute();
            // Returning true marks the press as handled, so Xamarin.Forms does not pop the page
            // itself and leaves navigation to BackCommand.
            return true;
        }

        /// <summary>
        /// The toolbar Command built in Initialize has no CanExecute of its own. This check
        /// therefore makes a tap do nothing while the view model's PrintCommand is disabled.
        /// </summary>
        private void InvokePrintCommand()
        {
            if ((BindingContext as ItemReceivingPageViewModel).PrintCommand.CanExecute())
            {
                (BindingContext as ItemReceivingPageViewModel).PrintCommand.Execute();
            }
        }

        /// <summary>
        /// Guards the image toggle the same way as InvokePrintCommand: the command runs only when
        /// HideShowImageCommand reports it can execute.
        /// </summary>
        private void InvokeHidShowImageCommand()
        {
            if ((BindingContext as ItemReceivingPageViewModel).HideShowImageCommand.CanExecute())
            {
                (BindingContext as ItemReceivingPageViewModel).HideShowImageCommand.Execute();
            }
        }

        /// <summary>
        /// Maps a requested id to its control and then focuses or unfocuses it. For example,
        /// (LotNumberEntryControl, true) calls Focus on its EntryElement. The two pickers can be
        /// targeted here even though this page publishes no focus events for them. An id with no
        /// case is ignored.
        /// </summary>
        private void SetControlFocus((int controlId, bool focused) eventData)
        {
            switch (eventData.controlId)
            {
                case (int)PageCommon.ItemReceivingPageControls.ReceiveBinEntryControl:
                    if (eventData.focused)
                    {
                        ReceiveBinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        ReceiveBinEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.ItemReceivingPageControls.StatusPickerControl:
                    if (eventData.focused)
                    {
                        InventoryStatusPickerControl.Focus();
                    }
                    else
                    {
                        InventoryStatusPickerControl.Unfocus();
                    }
                    break;
                case (int)PageCommon.ItemReceivingPageControls.LotNumberEntryControl:
                    if (eventData.focused)
                    {
                        LotNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        LotNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.ItemReceivingPageControls.ExpirationDateEntryControl:
                    if (eventData.focused)
                    {
                        ExpirationDateEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        ExpirationDateEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.ItemReceivingPageControls.SerialNumberEntryControl:
                    if (eventData.focused)
                    {
                        SerialNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.ItemReceivingPageControls.QuantityToReceiveEntryControl:
                    if (eventData.focused)
                    {
                        QuantityToReceiveEntryControl.Focus();
                    }
                    else
                    {
                        QuantityToReceiveEntryControl.Unfocus();
                    }
                    break;
                case (int)PageCommon.ItemReceivingPageControls.UnitOfMeasurePickerControl:
                    if (eventData.focused)
                    {
                        UnitOfMeasurePickerControl.Focus();
                    }
                    else
                    {
                        UnitOfMeasurePickerControl.Unfocus();
                    }
                    break;

            }
        }

        #region Events

        /// <summary>
        /// The ControlFocusEvent payload is a (control id, focused) tuple, matching the shape
        /// SetControlFocus receives.
        /// </summary>
        private void ReceiveBinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemReceivingPageControls.ReceiveBinEntryControl, e.IsFocused));
        }

        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemReceivingPageControls.LotNumberEntryControl, e.IsFocused));
        }

        private void ExpirationDateEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemReceivingPageControls.ExpirationDateEntryControl, e.IsFocused));
        }

        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemReceivingPageControls.SerialNumberEntryControl, e.IsFocused));
        }

        private void QuantityToReceiveEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemReceivingPageControls.QuantityToReceiveEntryControl, e.IsFocused));
        }

        /// <summary>
        /// Only the id is sent, so a subscriber has to read the entered value from its own bound
        /// state.
        /// </summary>
        private void ReceiveBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemReceivingPageControls.ReceiveBinEntryControl);
        }

        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemReceivingPageControls.LotNumberEntryControl);
        }

        private void ExpirationDateEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemReceivingPageControls.ExpirationDateEntryControl);
        }

        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemReceivingPageControls.SerialNumberEntryControl);
        }

        /// <summary>
        /// The quantity control's Completed is subscribed directly, with no EntryElement, but it
        /// publishes the same kind of id-only event as the other entries.
        /// </summary>
        private void QuantityToReceiveEntryControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemReceivingPageControls.QuantityToReceiveEntryControl);
        }

        #endregion

        /// <summary>
        /// Called by Prism with the navigation parameters and used only to build secondary toolbar
        /// items. Without the expected parameter, just the Print check runs.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // The list must hold at least one item because First() is called. The image menu
            // depends solely on whether the first item has a store display image.
            if (parameters.TryGetValue<List<ItemReceivingModel>>("ItemsToReceive", out var itemsToReceive))
            {
                if (!string.IsNullOrWhiteSpace(itemsToReceive.First().InventoryItem.EncodedStoreDisplayImage))
                {
                    // Uses Secondary order, so the item appears in the overflow menu rather than
                    // as a toolbar button.
                    var hideShowImageItem = new ToolbarItem()
                    {
                        Command = new Command(InvokeHidShowImageCommand),
                        Order = ToolbarItemOrder.Secondary
                    };

                    // The text is bound by property name against the page's binding context. The
                    // menu label therefore follows HideShowImageMenuText as the view model toggles
                    // it.
                    hideShowImageItem.SetBinding(MenuItem.TextProperty, nameof(ItemReceivingPageViewModel.HideShowImageMenuText));

                    ToolbarItems.Add(hideShowImageItem);
                }

            }

            // Print is added only when the label list is non-null and has at least one entry. A
            // null or empty list leaves the toolbar without Print.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.AvailableLabels != null
                && configurationService.CompanyConfiguration.ReceivingConfiguration.AvailableLabels.Count() > 0)
            {
                // The label text is fixed as "Print" rather than bound to the view model.
                var printItem = new ToolbarItem()
                {
                    Text = "Print",
                    Order = ToolbarItemOrder.Secondary,
                    Command = new Command(InvokePrintCommand)
                };

                ToolbarItems.Add(printItem);
            }
        }
    }
}
