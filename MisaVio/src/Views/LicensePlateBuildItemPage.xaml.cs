/*
 * Code-behind for a page that edits a license plate item, bridging its input controls and the view
 * model through Prism's event aggregator using integer control ids taken from
 * PageCommon.LicensePlateBuildItemPageControls. Focus changes and entry completion on the controls
 * are published outward, and incoming RequestControlFocusEvent messages move focus back onto the
 * matching control. That subscription is held only while the page is on screen. When Prism
 * initializes the page, Secondary toolbar items for the receipt image and printing are added
 * depending on the navigation parameters and the company configuration. The hardware back button
 * is routed to the view model's BackCommand.
 */
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.ViewModels;
using Prism.Events;
using Prism.Navigation;
using System;
using Xamarin.Forms;
using MisaVio.Services;
using System.Linq;
using MisaVio.Common;


namespace MisaVio.Views
{
    public partial class LicensePlateBuildItemPage : ContentPage, IInitialize
    {
        private readonly IConfigurationService configurationService;
        private readonly IEventAggregator eventAggregator;

        public LicensePlateBuildItemPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            // InitializeComponent must run first because BindDataIds and SetupEvents touch
            // controls that the XAML creates.
            InitializeComponent();

            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            BindDataIds();
            SetupEvents();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check stops a second subscription when the page reappears, which would
            // make each focus request run twice.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribing here means a page that is off screen no longer reacts to focus
            // requests.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// Returning true marks the back press as handled so the platform does not pop the page
        /// itself; navigation is left to BackCommand, and BindingContext must be a ViewModelBase
        /// for the cast to succeed.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((ViewModelBase)BindingContext).BackCommand.Execute();
            return true;
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Both toolbar items are added here rather than in the constructor because the image
            // item depends on navigation parameters.
            AddReceiptImageToolbarItem(parameters);
            AddPrintTooblarItem();
        }

        private void AddReceiptImageToolbarItem(INavigationParameters parameters)
        {
            // The image item is added only when a LicensePlateItemModel is passed under
            // "LicensePlateItem" and its item carries a non-blank EncodedStoreDisplayImage.
            if (parameters.TryGetValue("LicensePlateItem", out LicensePlateItemModel model)
                    && !string.IsNullOrWhiteSpace(model.Item.EncodedStoreDisplayImage))
            {
                // The text is null at creation and is supplied by the binding below, so the menu
                // label follows the view model's HideShowImageMenuText as it changes.
                var showOperationMenu = new ToolbarItem(null, null, InvokeHidShowImageCommand, ToolbarItemOrder.Secondary);

                showOperationMenu.SetBinding(MenuItem.TextProperty, nameof(LicensePlateBuildItemPageViewModel.HideShowImageMenuText));

                ToolbarItems.Add(showOperationMenu);
            }
        }

        private void AddPrintTooblarItem()
        {
            // Print is offered only when the configuration lists at least one label; a null or
            // empty AvailableLabels adds nothing.
            if (configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels != null
                    && configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels.Count() > 0)
            {
                ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
            }
        }

        /// <summary>
        /// Requires BindingContext to be a LicensePlateBuildItemPageViewModel; the same holds for
        /// the image command below.
        /// </summary>
        private void InvokePrintCommand()
        {
            ((LicensePlateBuildItemPageViewModel)BindingContext).PrintCommand.Execute();
        }

        private void InvokeHidShowImageCommand()
        {
            ((LicensePlateBuildItemPageViewModel)BindingContext).HideShowImageCommand.Execute();
        }

        private void SetupEvents()
        {
            // The three custom controls expose their inner Entry through EntryElement, while
            // QuantityToAddEntryControl raises Completed directly.
            BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;
            LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
            QuantityToAddEntryControl.Completed += QuantityToAddEntryControl_Completed;
        }

        private void BindDataIds()
        {
            // DataId is set from the same enum values the events carry, so the view model can
            // match ids to controls; the picker and quantity entry get no DataId here.
            BinEntryControl.DataId = (int)PageCommon.LicensePlateBuildItemPageControls.BinEntryControl;
            LotNumberEntryControl.DataId = (int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl;
            SerialNumberEntryControl.DataId = (int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl;

            // Focused and Unfocused share one handler because the handler publishes e.IsFocused,
            // which tells the two apart.
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focus;
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focus;

            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focus;

            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focus;

            InventoryStatusPickerControl.Focused += InventoryStatusPickerControl_Focus;
            InventoryStatusPickerControl.Unfocused += InventoryStatusPickerControl_Focus;

            QuantityToAddEntryControl.Focused += QuantityToAddEntryControl_Focus;
            QuantityToAddEntryControl.Unfocused += QuantityToAddEntryControl_Focus;
        }

        /// <summary>
        /// Item1 is a control id and Item2 selects focus (true) or unfocus (false); for example
        /// (SerialNumberEntryControl, false) calls SerialNumberEntryControl.EntryElement.Unfocus().
        /// </summary>
        private void SetControlFocus(ValueTuple<int, bool> eventData)
        {
            switch ((PageCommon.LicensePlateBuildItemPageControls)eventData.Item1)
            {
                case PageCommon.LicensePlateBuildItemPageControls.BinEntryControl:
                    if (eventData.Item2)
                    {
                        BinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        BinEntryControl.EntryElement.Unfocus();
                    }
                    break;

                case PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl:
                    if (eventData.Item2)
                    {
                        LotNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        LotNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;

                case PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl:
                    if (eventData.Item2)
                    {
                        SerialNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    }
                    break;

                // The StatusPickerControl id maps to InventoryStatusPickerControl.
                case PageCommon.LicensePlateBuildItemPageControls.StatusPickerControl:
                    if (eventData.Item2)
                    {
                        InventoryStatusPickerControl.Focus();
                    }
                    else
                    {
                        InventoryStatusPickerControl.Unfocus();
                    }
                    break;

                case PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl:
                    if (eventData.Item2)
                    {
                        QuantityToAddEntryControl.Focus();
                    }
                    else
                    {
                        QuantityToAddEntryControl.Unfocus();
                    }
                    break;

                // Ids with no matching control are ignored.
                default:
                    return;
            }
        }

        private void BinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // Publishes (control id, IsFocused), so subscribers learn both which control changed
            // and whether it gained or lost focus.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.BinEntryControl, e.IsFocused));
        }

        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl, e.IsFocused));
        }

        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, e.IsFocused));
        }

        private void InventoryStatusPickerControl_Focus(object sender, FocusEventArgs e)
        {
            // The picker reports under the StatusPickerControl id, the same one SetControlFocus
            // accepts for it.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.StatusPickerControl, e.IsFocused));
        }

        private void QuantityToAddEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl, e.IsFocused));
        }

        private void BinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Entry completion publishes only the control id; the value itself is read by
            // subscribers from their own state.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateBuildItemPageControls.BinEntryControl);
        }

        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl);
        }

        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl);
        }

        private void QuantityToAddEntryControl_Completed(object sender, EventArgs e)
        {
            // Fires from the quantity control's own Completed event rather than an inner
            // EntryElement.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl);
        }
    }
}
