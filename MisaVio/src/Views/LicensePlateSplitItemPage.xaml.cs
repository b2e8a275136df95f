/*
 * Code-behind that passes focus changes between this page's input controls and other code over
 * Prism's event aggregator, and adds toolbar items that run commands on the binding context.
 * Focused and Unfocused events on four controls publish a ControlFocusEvent tuple of the control's
 * id and new focus state, and Completed on the quantity entry publishes
 * UserDataEntryCompleteEvent. In the other direction, SetControlFocus handles
 * RequestControlFocusEvent only between OnAppearing and OnDisappearing and moves focus as asked.
 * The Print and image toggle items are added only when configuration or navigation data gives them
 * something to act on.
 */
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.ViewModels;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.Common;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicensePlateSplitItemPage : ContentPage, IInitialize                    
    {
        /// <summary>
        /// Used both to publish this page's focus events and to subscribe to focus requests.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        public LicensePlateSplitItemPage(IEventAggregator eventAggregator, IConfigurationService configurationService)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // The two custom pickers get the same enum values that identify them in the tuples
            // this page publishes.
            LotNumberPickerControl.DataId = (int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl;
            SerialNumberPickerControl.DataId = (int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl;
            
            // One handler takes both Focused and Unfocused for each control and tells them apart
            // by e.IsFocused. For the custom pickers the events come from the inner PickerElement.
            // UOMPickerControl has no handler here, so its focus changes are not published,
            // although SetControlFocus can still move focus to it.
            LotNumberPickerControl.PickerElement.Focused += LotNumberPickerControl_Focus;
            LotNumberPickerControl.PickerElement.Unfocused += LotNumberPickerControl_Focus;
            SerialNumberPickerControl.PickerElement.Focused += SerialNumberPickerControl_Focus;
            SerialNumberPickerControl.PickerElement.Unfocused += SerialNumberPickerControl_Focus;
            InventoryStatusPickerControl.Focused += InventoryStatusPickerControl_Focus;
            InventoryStatusPickerControl.Unfocused += InventoryStatusPickerControl_Focus;
            QuantityEntryControl.Focused += QuantityEntryControl_Focus;
            QuantityEntryControl.Unfocused += QuantityEntryControl_Focus;

            QuantityEntryControl.Completed += QuantityEntryControl_Completed;

            // A null or empty AvailableLabels leaves the menu without Print.
            if(configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels != null && configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels.Count() > 0)
            {
                // ToolbarItemOrder.Secondary puts the item in the overflow menu, not in the
                // primary toolbar.
                this.ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check stops a second subscription when OnAppearing runs again before
            // OnDisappearing, which would otherwise run SetControlFocus twice for each request.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // While another page is on top, focus requests are not handled here.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// The back press goes to the binding context's BackCommand. Returning true marks the press
        /// as handled, so Xamarin.Forms does not pop the page itself.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }

        private void InvokePrintCommand()
        {
            (BindingContext as LicensePlateSplitItemPageViewModel).PrintCommand.Execute();
        }

        private void InvokeHidShowImageCommand()
        {
            (BindingContext as LicensePlateSplitItemPageViewModel).HideShowImageCommand.Execute();
        }

        /// <summary>
        /// Takes (controlId, isFocused) tuples. An id that matches no case does nothing.
        /// </summary>
        private void SetControlFocus((int controlId, bool isFocused) eventData)
        {
            switch(eventData.controlId)
            {
                // The inventory status and UOM controls get Focus and Unfocus directly. The lot
                // and serial pickers pass them to their inner PickerElement.
                case (int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl:
                    {
                        if(eventData.isFocused)
                        {
                            InventoryStatusPickerControl.Focus();
                        }
                        else
                        {
                            InventoryStatusPickerControl.Unfocus();
                        }
                        break;
                    }
                case (int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl:
                    {
                        if(eventData.isFocused)
                        {
                            LotNumberPickerControl.PickerElement.Focus();
                        }
                        else
                        {
                            LotNumberPickerControl.PickerElement.Unfocus();
                        }
                        break;
                    }
                case (int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl:
                    {
                        if (eventData.isFocused)
                        {
                            SerialNumberPickerControl.PickerElement.Focus();
                        }
                        else
                        {
                            SerialNumberPickerControl.PickerElement.Unfocus();
                        }
                        break;
                    }
                case (int)PageCommon.LicensePlateSplitItemPageControls.UOMPickerControl:
                    {
                        if(eventData.isFocused)
                        {
                            UOMPickerControl.Focus();
                        }
                        else
                        {
                            UOMPickerControl.Unfocus();
                        }
                        break;
                    }
                case (int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl:
                    {
                        if (eventData.isFocused)
                        {
                            QuantityEntryControl.Focus();
                        }
                        else
                        {
                            QuantityEntryControl.Unfocus();
                        }
                        break;
                    }
                // This constant ignores isFocused and clears focus from all five controls at once.
                case PageCommon.RemoveAllControlFocus:
                    {
                        LotNumberPickerControl.PickerElement.Unfocus();
                        SerialNumberPickerControl.PickerElement.Unfocus();
                        InventoryStatusPickerControl.Unfocus();
                        UOMPickerControl.Unfocus();
                        QuantityEntryControl.Unfocus();
                        break;
                    }
            }
        }

        private void LotNumberPickerControl_Focus(object sender, FocusEventArgs e)
        {
            // Example: when the lot picker gains focus this publishes (LotNumberPickerControl id,
            // true), and when it loses focus it publishes the same id with false.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((controlId: (int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl, isFocused: e.IsFocused));
        }

        private void SerialNumberPickerControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((controlId: (int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl, isFocused: e.IsFocused));
        }
        private void InventoryStatusPickerControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((controlId: (int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl, isFocused: e.IsFocused));
        }

        private void QuantityEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((controlId: (int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl, isFocused: e.IsFocused));
        }

        private void QuantityEntryControl_Completed(object sender, EventArgs e)
        {
            // Publishes only the control id, which signals that the user finished the quantity
            // entry, for example by pressing return.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl);
        }

        /// <summary>
        /// Prism calls this with the navigation parameters while navigating to the page, and so
        /// adds the toolbar item for the image toggle.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
           
            LicensePlateItemModel selectedLicensePlateItem;
            // The toggle is added only if a LicensePlateItem parameter is present and its item has
            // a non-blank EncodedStoreDisplayImage. When the parameter is missing, TryGetValue
            // returns false and the && stops before the null model is read.
            if(parameters.TryGetValue(Constants.NavigationParameterKeys.LicensePlateItem.ToString(), out selectedLicensePlateItem) && !string.IsNullOrWhiteSpace(selectedLicensePlateItem.Item.EncodedStoreDisplayImage))
            {
                var HideShowImageToolbarItem = new ToolbarItem(null, null, InvokeHidShowImageCommand, ToolbarItemOrder.Secondary);
                // The text is bound, not fixed, so the HideShowImageMenuText property in the
                // binding context supplies the label and updates it.
                HideShowImageToolbarItem.SetBinding(MenuItem.TextProperty, new Binding("HideShowImageMenuText"));

                this.ToolbarItems.Add(HideShowImageToolbarItem);
            }
            
        }
    }
}
