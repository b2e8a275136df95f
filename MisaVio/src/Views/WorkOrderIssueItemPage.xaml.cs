/*
 * Code-behind for a work-order item issue page that bridges its entry controls and the view model
 * through Prism's event aggregator rather than direct calls. Focus changes and Completed events on
 * the bin, lot, serial and quantity inputs are published as integer control ids taken from
 * PageCommon.WorkOrderIssueItemPageControls. Incoming RequestControlFocusEvent messages carrying
 * the same ids move focus back onto the matching control. The subscription exists only while the
 * page is on screen. Initialize adds overflow toolbar items for image toggling and printing when
 * the navigation data and configuration allow them.
 */
using System;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.ViewModels;
using System.Collections.Generic;
using System.Linq;
using MisaVio.Common;

namespace MisaVio.Views
{
    public partial class WorkOrderIssueItemPage : ContentPage, IInitialize
    {
        /// <summary>
        /// Supplies the company configuration read in Initialize to decide whether a print menu
        /// item is offered.
        /// </summary>
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// Shared channel for all focus and entry-complete messages; the same instance handles both
        /// subscribing and publishing.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        public WorkOrderIssueItemPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            // Each composite entry control is tagged with the same integer id that this page
            // publishes for it, so ids stay consistent between the control and the events.
            BinEntryControl.DataId = (int)PageCommon.WorkOrderIssueItemPageControls.BinEntryControl;
            LotNumberEntryControl.DataId = (int)PageCommon.WorkOrderIssueItemPageControls.LotNumberEntryControl;
            SerialNumberEntryControl.DataId = (int)PageCommon.WorkOrderIssueItemPageControls.SerialNumberEntryControl;

            // The location picker is wired only to Unfocused, so its published focus flag comes
            // from unfocus events alone; the other inputs report both gaining and losing focus
            // through one handler each.
            LocationPickerControl.Unfocused += this.LocationPickerControl_Focus;
            BinEntryControl.EntryElement.Focused += this.BinEntryControl_Focus;
            BinEntryControl.EntryElement.Unfocused += this.BinEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Focused += this.LotNumberEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Unfocused += this.LotNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Focused += this.SerialNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Unfocused += this.SerialNumberEntryControl_Focus;
            QuantityToPickEntryControl.Focused += this.QuantityToPickEntryControl_Focus;
            QuantityToPickEntryControl.Unfocused += this.QuantityToPickEntryControl_Focus;

            // Completed fires when the user finishes an entry, such as by pressing return or a
            // scanner suffix; each handler forwards just the control id.
            BinEntryControl.EntryElement.Completed += this.BinEntryControl_EntryComplete;
            LotNumberEntryControl.EntryElement.Completed += this.LotNumberEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += this.SerialNumberEntryControl_EntryComplete;
            QuantityToPickEntryControl.Completed += this.QuantityToPickEntryControl_Completed;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Contains guards against a second subscription when the page reappears, which would
            // otherwise run SetControlFocus twice per request.
            if (!this.eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(this.SetControlFocus))
            {
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(this.SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing while off screen stops focus requests from acting on controls that are
            // not visible.
            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(this.SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true consumes the hardware back press, so leaving the page is decided
            // entirely by the view model's BackCommand.
            return true;
        }

        private void InvokePrintCommand()
        {
            (this.BindingContext as WorkOrderIssueItemPageViewModel).PrintCommand.Execute();
        }

        private void InvokeHidShowImageCommand()
        {
            (this.BindingContext as WorkOrderIssueItemPageViewModel).HideShowImageCommand.Execute();
        }

        /// <summary>
        /// The tuple holds a control id and a flag, where true means focus and false means unfocus.
        /// For example (LotNumberEntryControl id, true) focuses the lot entry's inner Entry. Ids
        /// with no case here, such as the location picker, are ignored.
        /// </summary>
        private void SetControlFocus((int, bool) eventData)
        {
            switch (eventData.Item1)
            {
                case (int)PageCommon.WorkOrderIssueItemPageControls.BinEntryControl:
                    if (eventData.Item2)
                        BinEntryControl.EntryElement.Focus();
                    else
                        BinEntryControl.EntryElement.Unfocus();
                    break;
                case (int)PageCommon.WorkOrderIssueItemPageControls.InventoryStatusPickerControl:
                    if (eventData.Item2)
                        InventoryStatusPickerControl.Focus();
                    else
                        InventoryStatusPickerControl.Unfocus();
                    break;
                case (int)PageCommon.WorkOrderIssueItemPageControls.LotNumberEntryControl:
                    if (eventData.Item2)
                        LotNumberEntryControl.EntryElement.Focus();
                    else
                        LotNumberEntryControl.EntryElement.Unfocus();
                    break;
                case (int)PageCommon.WorkOrderIssueItemPageControls.SerialNumberEntryControl:
                    if (eventData.Item2)
                        SerialNumberEntryControl.EntryElement.Focus();
                    else
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    break;
                case (int)PageCommon.WorkOrderIssueItemPageControls.QuantityToPickEntryControl:
                    if (eventData.Item2)
                        QuantityToPickEntryControl.Focus();
                    else
                        QuantityToPickEntryControl.Unfocus();
                    break;
            }
        }

        private void LocationPickerControl_Focus(object sender, FocusEventArgs e)
        {
            // Publishes a tuple of (control id, focused flag), the same shape SetControlFocus
            // receives, so subscribers can track which input is active.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderIssueItemPageControls.LocationPickerControl, e.IsFocused));
        }

        private void BinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderIssueItemPageControls.BinEntryControl, e.IsFocused));
        }

        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderIssueItemPageControls.LotNumberEntryControl, e.IsFocused));
        }

        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderIssueItemPageControls.SerialNumberEntryControl, e.IsFocused));
        }

        private void QuantityToPickEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.WorkOrderIssueItemPageControls.QuantityToPickEntryControl, e.IsFocused));
        }

        private void BinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Only the control id is sent; the value the user typed is expected to come from the
            // view model's bindings.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderIssueItemPageControls.BinEntryControl);
        }

        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderIssueItemPageControls.LotNumberEntryControl);
        }

        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderIssueItemPageControls.SerialNumberEntryControl);
        }

        private void QuantityToPickEntryControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.WorkOrderIssueItemPageControls.QuantityToPickEntryControl);
        }

        /// <summary>
        /// Prism calls this with the navigation parameters. Toolbar items are added here, rather
        /// than in the constructor, because they depend on that data.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            ToolbarItem invokeShowImageCommand;
            // Only the first item to pick is checked for an encoded image, so the image toggle
            // appears based on that item alone.
            if (parameters.TryGetValue("ItemsToPick", out List<ManufactureItemPickingModel> itemsToPick))
            {
                if (!string.IsNullOrWhiteSpace(itemsToPick.First().InventoryItem.EncodedStoreDisplayImage))
                {
                    invokeShowImageCommand = new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary
                    };

                    // The label is bound to the view model's HideShowImageMenuText, letting its
                    // text change as the image is shown or hidden without the page updating it.
                    invokeShowImageCommand.SetBinding(MenuItem.TextProperty, nameof(WorkOrderIssueItemPageViewModel.HideShowImageMenuText));

                    // Secondary items go to the overflow menu; clicking forwards to the view
                    // model's HideShowImageCommand.
                    invokeShowImageCommand.Clicked += (sender, args) => this.InvokeHidShowImageCommand();
                    this.ToolbarItems.Add(invokeShowImageCommand);
                }
            }

            // The print item is offered only when the manufacture configuration lists at least one
            // label; a null list or an empty one adds nothing.
            if (configurationService.CompanyConfiguration.ManufactureConfiguration.AvailableLabels != null && configurationService.CompanyConfiguration.ManufactureConfiguration.AvailableLabels.Count() > 0)
            {
                invokeShowImageCommand = new ToolbarItem
                {
                    Order = ToolbarItemOrder.Secondary
                };
                // Unlike the image item, the print label is a fixed string and is not bound to the
                // view model.
                invokeShowImageCommand.Text = "Print";

                invokeShowImageCommand.Clicked += (sender, args) => this.InvokePrintCommand();
                // When both conditions hold, the overflow menu lists the image toggle first and
                // print second, following the order in which they are added.
                this.ToolbarItems.Add(invokeShowImageCommand);
            }
        }
    }
}
