/*
 * Code-behind for a Xamarin.Forms data-entry page that connects its input controls to view models
 * through the Prism event aggregator, in both directions. Each control's focus changes and
 * completions are published as ControlFocusEvent and UserDataEntryCompleteEvent, tagged with the
 * control's number from PageCommon.WorkOrderCompletionPageControls. While the page is visible it
 * subscribes to RequestControlFocusEvent, so a view model can focus or unfocus a control by
 * sending that same number. Initial focus is set once, on the bin control's first size change.
 * Leaving the page drops that subscription and logs an App Center event; the hardware back button
 * is routed to the view model's BackCommand.
 */
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MisaVio.Common;
using MisaVio.Events;
using MisaVio.ViewModels;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkOrderCompletionPage : ContentPage
    {
        /// <summary>
        /// The one aggregator this page uses both to publish control events and to receive focus
        /// requests, so publishers and subscribers must share this instance.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        public WorkOrderCompletionPage(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            InitializeComponent();

            // Only the four controls reached through EntryElement get a DataId here; the inventory
            // status and quantity controls are wired directly and are identified only by the
            // numbers their handlers publish.
            BinEntryControl.DataId = (int)PageCommon.WorkOrderCompletionPageControls.BinEntryControl;
            LotNumberEntryControl.DataId = (int)PageCommon.WorkOrderCompletionPageControls.LotNumberEntryControl;
            SerialNumberEntryControl.DataId = (int)PageCommon.WorkOrderCompletionPageControls.SerialNumberEntryControl;
            ExpirationDateEntryControl.DataId = (int)PageCommon.WorkOrderCompletionPageControls.ExpirationDateEntryControl;

            // Focus events
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focused;
            // Focused and Unfocused share one handler per control, because the handler forwards
            // e.IsFocused and so reports both gaining and losing focus.
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focused;
            InventoryStatusEntryControl.Focused += InventoryStatusEntryControl_Focused;
            InventoryStatusEntryControl.Unfocused += InventoryStatusEntryControl_Focused;
            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focused;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focused;
            ExpirationDateEntryControl.EntryElement.Focused += ExpirationDateEntryControl_Focus;
            ExpirationDateEntryControl.EntryElement.Unfocused += ExpirationDateEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focused;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focused;
            QuantityEntryControl.Focused += QuantityEntryControl_Focused;
            QuantityEntryControl.Unfocused += QuantityEntryControl_Focused;

            // Complete events
            BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;
            LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
            ExpirationDateEntryControl.EntryElement.Completed += ExpirationDateEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
            QuantityEntryControl.Completed += QuantityEntryControl_Completed;

            // This sets the initial focus.  The call to Focus wasn't executing correctly for the Bin entry until the page was rendered.
            BinEntryControl.SizeChanged += BinEntryControl_SizeChanged;
        }

        /// <summary>
        /// Picks the first visible, empty control in a fixed order: bin, lot, serial, inventory
        /// status (empty meaning no SelectedItem), then quantity; the expiration date control is
        /// not checked. For example, with bin filled, lot hidden and serial empty, serial gets
        /// focus. If every checked control is filled or hidden, nothing is focused.
        /// </summary>
        private void BinEntryControl_SizeChanged(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(BinEntryControl.Text) && BinEntryControl.IsVisible)
            {
                BinEntryControl.EntryElement.Focus();
            }
            else if (string.IsNullOrWhiteSpace(LotNumberEntryControl.Text) && LotNumberEntryControl.IsVisible)
            {
                LotNumberEntryControl.EntryElement.Focus();
            }
            else if (string.IsNullOrWhiteSpace(SerialNumberEntryControl.Text) && SerialNumberEntryControl.IsVisible)
            {
                SerialNumberEntryControl.EntryElement.Focus();
            }
            else if (InventoryStatusEntryControl.SelectedItem == null && InventoryStatusEntryControl.IsVisible)
            {
                InventoryStatusEntryControl.Focus();
            }
            else if (string.IsNullOrWhiteSpace(QuantityEntryControl.Text) && QuantityEntryControl.IsVisible)
            {
                QuantityEntryControl.Focus();
            }

            // Detaching makes this run only once, so later layout passes that resize the bin
            // control do not pull focus back while the user is typing elsewhere.
            BinEntryControl.SizeChanged -= BinEntryControl_SizeChanged;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Request to focus a control
            if (!this.eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        /// <summary>
        /// Unsubscribing pairs with the subscribe in OnAppearing, so the page stops answering focus
        /// requests while hidden. The logged event always sends Completed as "false". Duration is
        /// the time since ApplicationCommon.SessionStartTime, formatted hh:mm:ss: a start at
        /// 10:00:00 and a leave at 10:12:05 gives "00:12:05", and any whole days are not shown.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);

            // Send App Center event to track how long a user is in this view.
            ApplicationCommon.LogAppCenterEvent(
                "ManufacturingSessionResults",
                new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "Completed", "false" },
                    { "Duration", System.DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") },
                    { "Operation", "Completion" }
                });
        }

        /// <summary>
        /// Returning true tells Xamarin.Forms the press was handled, so the page is not popped by
        /// default and navigation is left to the view model's BackCommand.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase).BackCommand.Execute();

            return true;
        }

        /// <summary>
        /// The tuple carries a control number and whether it should gain or lose focus. Wrapper
        /// controls are driven through EntryElement and the other two directly, matching how their
        /// events were attached in the constructor. Numbers that match no case fall to default and
        /// are ignored.
        /// </summary>
        private void SetControlFocus((int DataTypeId, bool IsFocused) eventData)
        {
            switch (eventData.DataTypeId)
            {
                case (int)PageCommon.WorkOrderCompletionPageControls.BinEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.BinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.BinEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.WorkOrderCompletionPageControls.InventoryStatusEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.InventoryStatusEntryControl.Focus();
                    }
                    else
                    {
                        this.InventoryStatusEntryControl.Unfocus();
                    }
                    break;
                case (int)PageCommon.WorkOrderCompletionPageControls.LotNumberEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.LotNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.LotNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.WorkOrderCompletionPageControls.ExpirationDateEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.ExpirationDateEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.ExpirationDateEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.WorkOrderCompletionPageControls.SerialNumberEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.SerialNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.SerialNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.WorkOrderCompletionPageControls.QuantityEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.QuantityEntryControl.Focus();
                    }
                    else
                    {
                        this.QuantityEntryControl.Unfocus();
                    }
                    break;
                default:
                    break;
            }
        }

        #region Event Handling

        /// <summary>
        /// The published tuple has the same shape as the one SetControlFocus receives, so one
        /// number identifies a control in both directions.
        /// </summary>
        private void BinEntryControl_Focused(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderCompletionPageControls.BinEntryControl, e.IsFocused));
        }

        /// <summary>
        /// Publishes an event when the data entry has completed and the data should be committed
        /// </summary>
        private void BinEntryControl_EntryComplete(object sender, System.EventArgs e)
        {
            // The payload is only the control number; the entered text is not sent with it.
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderCompletionPageControls.BinEntryControl);
        }

        /// <summary>
        /// Wired straight to the control's own Focused and Unfocused events, since this control has
        /// no EntryElement.
        /// </summary>
        private void InventoryStatusEntryControl_Focused(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderCompletionPageControls.InventoryStatusEntryControl, e.IsFocused));
        }

        private void LotNumberEntryControl_Focused(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderCompletionPageControls.LotNumberEntryControl, e.IsFocused));
        }

        /// <summary>
        /// Like the other focus handlers, this runs for both focus and unfocus and reports which
        /// one through e.IsFocused.
        /// </summary>
        private void ExpirationDateEntryControl_Focus(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderCompletionPageControls.ExpirationDateEntryControl, e.IsFocused));
        }
        /// <summary>
        /// Publishes an event when the data entry has completed and the data should be committed
        /// </summary>
        private void LotNumberEntryControl_EntryComplete(object sender, System.EventArgs e)
        {
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderCompletionPageControls.LotNumberEntryControl);
        } 
        /// <summary>
        /// Runs on the Completed event of the expiration date's inner entry, which Xamarin.Forms
        /// raises when the user finishes the entry, for example by pressing return.
        /// </summary>
        private void ExpirationDateEntryControl_EntryComplete(object sender, System.EventArgs e)
        {
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderCompletionPageControls.ExpirationDateEntryControl);
        }

        /// <summary>
        /// Publishes the serial control's number with its new focus state, true on gain and false
        /// on loss.
        /// </summary>
        private void SerialNumberEntryControl_Focused(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderCompletionPageControls.SerialNumberEntryControl, e.IsFocused));
        }

        /// <summary>
        /// Publishes an event when the data entry has completed and the data should be committed
        /// </summary>
        private void SerialNumberEntryControl_EntryComplete(object sender, System.EventArgs e)
        {
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderCompletionPageControls.SerialNumberEntryControl);
        }

        /// <summary>
        /// Attached directly to the quantity control, so its focus state comes from that control
        /// rather than from an inner entry.
        /// </summary>
        private void QuantityEntryControl_Focused(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderCompletionPageControls.QuantityEntryControl, e.IsFocused));
        }

        /// <summary>
        /// Publishes an event when the data entry has completed and the data should be committed
        /// </summary>
        private void QuantityEntryControl_Completed(object sender, System.EventArgs e)
        {
            // Attached to the quantity control's own Completed event, not to an inner
            // EntryElement.
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderCompletionPageControls.QuantityEntryControl);
        }

        #endregion
    }
}
