/*
 * Code-behind for the item put-away page, which relays user actions on its input controls to the
 * rest of the app through the Prism event aggregator. Each focus change and each completed entry
 * is published with an integer id from PageCommon.ItemPutAwayPageControls, so listeners tell
 * controls apart by that id rather than by reference. While the page is on screen it also listens
 * for RequestControlFocusEvent and moves focus to the control that matches the requested id.
 * Initialize reads the navigation parameters and may add overflow toolbar items whose clicks run
 * commands on the bound ItemPutawayPageViewModel.
 */
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.ViewModels;
using Prism.Common;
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
	public partial class ItemPutawayPage : ContentPage, IInitialize
	{
		/// <summary>
		/// Read by Initialize to decide whether the preferred-bin toolbar item is offered.
		/// </summary>
		private readonly IConfigurationService configurationService;
		/// <summary>
		/// Shared by every handler below to publish focus and completion events, and by OnAppearing
		/// and OnDisappearing to manage the focus-request subscription.
		/// </summary>
		private readonly IEventAggregator eventAggregator;

		public ItemPutawayPage(IConfigurationService configurationService,
		                       IEventAggregator eventAggregator)
		{
			InitializeComponent();
			InventoryDataListView.ItemTemplate = _inventoryLocationTemplate;
			// The template object receives this page through parentValues, and its
			// LoadDataTemplate method is passed as the factory that builds the content for each
			// put-away operation row.
			PutAwayOperationsListView.ItemTemplate = new DataTemplate(new PutAwayOperationTemplate { parentValues = new object[] { this } }.LoadDataTemplate);

			this.configurationService = configurationService;
			this.eventAggregator = eventAggregator;

			// These four composite controls carry the same ids that their handlers publish, so
			// each control is tagged with the value listeners will see for it.
			BinEntryControl.DataId = (int)PageCommon.ItemPutAwayPageControls.BinEntryControl;
			LotNumberEntryControl.DataId = (int)PageCommon.ItemPutAwayPageControls.LotNumberEntryControl;
			SerialNumberEntryControl.DataId = (int)PageCommon.ItemPutAwayPageControls.SerialNumberEntryControl;
			LicensePlateEntryControl.DataId = (int)PageCommon.ItemPutAwayPageControls.LicensePlateEntryControl;

			// Focused and Unfocused share one handler per control, and the handler reads
			// e.IsFocused to report which one happened.
			QuantityToPutAwayEntryControl.Focused += QuantityToPutAwayEntryControl_Focus;
			QuantityToPutAwayEntryControl.Unfocused += QuantityToPutAwayEntryControl_Focus;

			BinEntryControl.EntryElement.Focused += this.BinEntryControl_Focus;
			BinEntryControl.EntryElement.Unfocused += this.BinEntryControl_Focus;

			LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focus;
			LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focus;

			SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focus;
			SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focus;

			FromInventoryStatusPickerControl.Focused += FromInventoryStatusPickerControl_Focus;
			FromInventoryStatusPickerControl.Unfocused += FromInventoryStatusPickerControl_Focus;

			ToInventoryStatusPickerControl.Focused += ToInventoryStatusPickerControl_Focus;
			ToInventoryStatusPickerControl.Unfocused += ToInventoryStatusPickerControl_Focus;

			LicensePlateEntryControl.EntryElement.Focused += LicensePlateEntryControl_Focus;
			LicensePlateEntryControl.EntryElement.Unfocused += LicensePlateEntryControl_Focus;

			// Only the entry-style controls report completion; the two status pickers publish
			// focus changes but never UserDataEntryCompleteEvent.
			BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;
			LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
			SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
			QuantityToPutAwayEntryControl.Completed += QuantityToPutAwayEntryControl_Completed;
			LicensePlateEntryControl.EntryElement.Completed += LicensePlateEntryControl_Completed;
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing can run again each time the page comes back into view, so the Contains
            // check keeps SetControlFocus from being subscribed twice and acting twice per
            // request.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(this.SetControlFocus))
            {
                // The subscription comes before the view model's SetControlFocus call, so any
                // RequestControlFocusEvent raised during that call already reaches this page.
                // BindingContext must be an ItemPutawayPageViewModel, otherwise the cast gives
                // null and the call throws.
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(this.SetControlFocus);
            }

            ((this.BindingContext as ItemPutawayPageViewModel)!).SetControlFocus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Dropping the subscription here means a hidden page no longer moves focus when
            // another page raises the request.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(this.SetControlFocus);
        }

        /// <summary>
        /// Returning true tells Xamarin.Forms the back press is handled, so the page is not popped
        /// by default and leaving is left to the view model's BackCommand.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase)!.BackCommand.Execute();
            return true;
        }

        private void InvokeHidShowImageCommand()
        {
            (this.BindingContext as ItemPutawayPageViewModel)!.HideShowImageCommand.Execute();
        }

        private void InvokeSetPreferredBin()
        {
            (this.BindingContext as ItemPutawayPageViewModel)!.SetPreferredBinCommand.Execute();
        }

        private void QuantityToPutAwayEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // The payload is a tuple of control id and focus state, for example
            // (QuantityToPutAwayEntryControl id, false) when the quantity entry loses focus.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.QuantityToPutAwayEntryControl, e.IsFocused));
        }

        private void BinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.BinEntryControl, e.IsFocused));
        }

        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.LotNumberEntryControl, e.IsFocused));
        }

        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.SerialNumberEntryControl, e.IsFocused));
        }

        private void FromInventoryStatusPickerControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.FromInventoryStatusPickerControl, e.IsFocused));
        }

        private void ToInventoryStatusPickerControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.ToInventoryStatusPickerControl, e.IsFocused));
        }

        private void LicensePlateEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ItemPutAwayPageControls.LicensePlateEntryControl, e.IsFocused));
        }

        /// <summary>
        /// Turns an integer id back into the page's control enum and calls Focus or Unfocus on that
        /// control. Composite controls are focused through their inner EntryElement, while the
        /// quantity entry and the pickers are focused directly. For example, a request of
        /// (BinEntryControl id, true) runs BinEntryControl.EntryElement.Focus(). An id that matches
        /// no case is ignored.
        /// </summary>
        private void SetControlFocus((int controlId, bool isForcused) eventData)
        {
            // The second element takes its name, isForcused, from this method's parameter (the
            // event's own element is named focus), so the cases below read controlData.isForcused.
            var controlData = (controlName: (PageCommon.ItemPutAwayPageControls)eventData.controlId, eventData.isForcused);

            switch (controlData.controlName)
            {
                case PageCommon.ItemPutAwayPageControls.QuantityToPutAwayEntryControl:
                    if (controlData.isForcused)
                        QuantityToPutAwayEntryControl.Focus();
                    else
                        QuantityToPutAwayEntryControl.Unfocus();
                    break;
                case PageCommon.ItemPutAwayPageControls.BinEntryControl:
                    if (controlData.isForcused)
                        BinEntryControl.EntryElement.Focus();
                    else
                        BinEntryControl.EntryElement.Unfocus();
                    break;
                case PageCommon.ItemPutAwayPageControls.SerialNumberEntryControl:
                    if (controlData.isForcused)
                        SerialNumberEntryControl.EntryElement.Focus();
                    else
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    break;
                case PageCommon.ItemPutAwayPageControls.FromInventoryStatusPickerControl:
                    if (controlData.isForcused)
                        FromInventoryStatusPickerControl.Focus();
                    else
                        FromInventoryStatusPickerControl.Unfocus();
                    break;
                case PageCommon.ItemPutAwayPageControls.ToInventoryStatusPickerControl:
                    if (controlData.isForcused)
                        ToInventoryStatusPickerControl.Focus();
                    else
                        ToInventoryStatusPickerControl.Unfocus();
                    break;
                case PageCommon.ItemPutAwayPageControls.LotNumberEntryControl:
                    if (controlData.isForcused)
                        LotNumberEntryControl.EntryElement.Focus();
                    else
                        LotNumberEntryControl.EntryElement.Unfocus();
                    break;
                case PageCommon.ItemPutAwayPageControls.LicensePlateEntryControl:
                    if (controlData.isForcused)
                        LicensePlateEntryControl.EntryElement.Focus();
                    else
                        LicensePlateEntryControl.EntryElement.Unfocus();
                    break;
            }
        }

        private void BinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Listeners receive only the control id, not the entered text, so they must read the
            // value from their own bound state.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemPutAwayPageControls.BinEntryControl);
        }

        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemPutAwayPageControls.LotNumberEntryControl);
        }

        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemPutAwayPageControls.SerialNumberEntryControl);
        }

        private void QuantityToPutAwayEntryControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemPutAwayPageControls.QuantityToPutAwayEntryControl);
        }

        private void LicensePlateEntryControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ItemPutAwayPageControls.LicensePlateEntryControl);
        }

        /// <summary>
        /// Prism calls this with the navigation parameters when the page is navigated to. Nothing
        /// is added unless a "SelectedItem" parameter of type ItemPutAwayModel is present, and that
        /// item's InventoryItem is assumed to be non-null.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue<ItemPutAwayModel>("SelectedItem", out var itemPutAway))
            {
                // The image toggle is offered only when the item has a non-blank encoded display
                // image, so items without an image get no menu entry.
                if (!string.IsNullOrWhiteSpace(itemPutAway.InventoryItem!.EncodedStoreDisplayImage))
                {
                    var imageToggler = new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary
                    };
                    // The text is bound rather than fixed, so the item's label follows the page's
                    // binding context property HideShowImageMenuText.
                    imageToggler.SetBinding(MenuItem.TextProperty, "HideShowImageMenuText");
                    imageToggler.Clicked += (source, e) => { this.InvokeHidShowImageCommand(); };

                    this.ToolbarItems.Add(imageToggler);
                }

                // Both conditions must hold, a binned item and a company put-away setting that
                // allows preferred-bin changes; otherwise the menu has no way to change the
                // preferred bin.
                if (itemPutAway.InventoryItem.IsBinnedItem && configurationService!.CompanyConfiguration.PutAwayConfiguration.AllowPreferredBinChange)
                {
                    // The constructor's activation action does nothing, so the click work is done
                    // only by the Clicked handler attached next, which runs
                    // SetPreferredBinCommand.
                    var preferedBinSetterButton = new ToolbarItem("Set Preferred Bin", default, () => { }, ToolbarItemOrder.Secondary);
                    preferedBinSetterButton.Clicked += (source, e) => { this.InvokeSetPreferredBin(); };

                    this.ToolbarItems.Add(preferedBinSetterButton);
                }
            }
        }
    }
}
