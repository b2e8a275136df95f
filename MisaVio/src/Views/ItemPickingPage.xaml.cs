/*
 * Connects the page's entry and picker controls to its view model through Prism's event
 * aggregator, using a numeric id for each input. When a tracked control gains or loses focus, the
 * page publishes ControlFocusEvent with (id, focused). When an entry is completed, it publishes
 * UserDataEntryCompleteEvent with that id. RequestControlFocusEvent carries (id, focus) back, and
 * SetControlFocus moves focus in response, but only between OnAppearing and OnDisappearing.
 * Initialize reads the navigation parameters and company configuration once, then adds toolbar
 * items and custom label rows below the rows already defined in the item details grid.
 */
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.ViewModels;
using BrisaRex.ConfigurationObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemPickingPage : ContentPage, Prism.Navigation.IInitialize
    {
        /// <summary>
        /// Maps the Id of each generated value label to the configuration entry that produced it.
        /// Only Initialize adds to it, with one entry per custom row it creates.
        /// </summary>
        private readonly Dictionary<Guid, CustomControl> customControls;

        private readonly IConfigurationService configurationService;
        private readonly Prism.Events.IEventAggregator eventAggregator;

        public ItemPickingPage
        (
            IConfigurationService configurationService,
            Prism.Events.IEventAggregator eventAggregator
        )
        {
            InitializeComponent();
            customControls = new Dictionary<Guid, CustomControl>();

            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            // These ids must stay in step with the numbers published by the focus and completion
            // handlers and with the cases in SetControlFocus. The status picker and quantity entry
            // get no DataId here, yet they use 5 and 8 in those places.
            BinEntryControl.DataId = 1;
            LicensePlateEntryControl.DataId = 3;
            BinOrLicensePlateEntryControl.DataId = 2;
            LotNumberEntryControl.DataId = 6;
            SerialNumberEntryControl.DataId = 7;
            ToteEntryControl.DataId = 4;
            InventoryNumberPickerControl.DataId = 9;

            // Focused and Unfocused share one handler per control, and the handler reads
            // e.IsFocused to tell them apart. A focus change therefore publishes (1, true) and a
            // blur publishes (1, false).
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focus;
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focus;

            LicensePlateEntryControl.EntryElement.Focused += LicensePlateEntryControl_Focus;
            LicensePlateEntryControl.EntryElement.Unfocused += LicensePlateEntryControl_Focus;

            BinOrLicensePlateEntryControl.EntryElement.Focused += BinOrLicensePlateEntryControl_Focus;
            BinOrLicensePlateEntryControl.EntryElement.Unfocused += BinOrLicensePlateEntryControl_Focus;

            LotNumberEntryControl.EntryElement.Focused += LotNumberEntryControl_Focus;
            LotNumberEntryControl.EntryElement.Unfocused += LotNumberEntryControl_Focus;

            SerialNumberEntryControl.EntryElement.Focused += SerialNumberEntryControl_Focus;
            SerialNumberEntryControl.EntryElement.Unfocused += SerialNumberEntryControl_Focus;

            // The status picker and quantity entry are hooked directly rather than through an
            // EntryElement, and the inventory number picker is hooked through PickerElement.
            InventoryStatusPickerControl.Focused += InventoryStatusPickerControl_Focus;
            InventoryStatusPickerControl.Unfocused += InventoryStatusPickerControl_Focus;

            ToteEntryControl.EntryElement.Focused += ToteEntryControl_Focus;
            ToteEntryControl.EntryElement.Unfocused += ToteEntryControl_Focus;

            QuantityToPickEntryControl.Focused += QuantityToPickEntryControl_Focus;
            QuantityToPickEntryControl.Unfocused += QuantityToPickEntryControl_Focus;

            InventoryNumberPickerControl.PickerElement.Focused += InventoryNumberPickerControl_Focus;
            InventoryNumberPickerControl.PickerElement.Unfocused += InventoryNumberPickerControl_Focus;

            // Only the six entry controls and the quantity entry raise completion events. Neither
            // picker publishes UserDataEntryCompleteEvent.
            BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;
            LicensePlateEntryControl.EntryElement.Completed += LicensePlateEntryControl_EntryComplete;
            BinOrLicensePlateEntryControl.EntryElement.Completed += BinOrLicensePlateEntryControl_EntryComplete;
            LotNumberEntryControl.EntryElement.Completed += LotNumberEntryControl_EntryComplete;
            SerialNumberEntryControl.EntryElement.Completed += SerialNumberEntryControl_EntryComplete;
            ToteEntryControl.EntryElement.Completed += ToteEntryControl_EntryComplete;
            QuantityToPickEntryControl.Completed += QuantityToPickEntryControl_Completed;
        }

        /// <summary>
        /// Subscribing first and then asking the view model to set focus lets the view model's
        /// request reach SetControlFocus during this same appearance. The Contains check keeps
        /// repeated appearances from adding a second handler, which would apply each request twice.
        /// BindingContext must be an ItemPickingPageViewModel, or the cast yields null and the call
        /// throws.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            //you will sometimes get dup events if your not careful, so we need to check before subscibing
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
                //this event needs to be here instead because controls need to be 
                //loaded before running it
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);

            (BindingContext as ItemPickingPageViewModel).SetControlFocus();
        }

        /// <summary>
        /// Unsubscribing here pairs with the Contains guard in OnAppearing, so a hidden page
        /// ignores focus requests and the next appearance subscribes again cleanly.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            //we don't want to subscribe when you arent on this page
            //so we unsubscribe here to avoid multipling results
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so leaving the page goes only through
        /// the view model's BackCommand and never through default navigation.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }

        /// <summary>
        /// Used by the Print toolbar item that Initialize creates; BindingContext must be an
        /// ItemPickingPageViewModel.
        /// </summary>
        private void InvokePrintCommand()
        {
            (BindingContext as ItemPickingPageViewModel).PrintCommand.Execute();
        }

        /// <summary>
        /// Used by the image toolbar item that Initialize creates.
        /// </summary>
        private void InvokeHideShowImageCommand()
        {
            (BindingContext as ItemPickingPageViewModel).HideShowImageCommand.Execute();
        }

        /// <summary>
        /// Item1 selects the control by id, and Item2 chooses Focus when true and Unfocus when
        /// false. For example, (6, true) focuses the lot number entry and (8, false) unfocuses the
        /// quantity entry. Ids with no matching case are ignored.
        /// </summary>
        private void SetControlFocus((int, bool) eventData)
        {
            switch (eventData.Item1)
            {
                case 1:
                    if (eventData.Item2)
                        BinEntryControl.EntryElement.Focus();
                    else
                        BinEntryControl.EntryElement.Unfocus();
                    break;
                case 3:
                    if (eventData.Item2)
                        LicensePlateEntryControl.EntryElement.Focus();
                    else
                        LicensePlateEntryControl.EntryElement.Unfocus();
                    break;
                case 2:
                    if (eventData.Item2)
                        BinOrLicensePlateEntryControl.EntryElement.Focus();
                    else
                        BinOrLicensePlateEntryControl.EntryElement.Unfocus();
                    break;
                case 6:
                    if (eventData.Item2)
                        LotNumberEntryControl.EntryElement.Focus();
                    else
                        LotNumberEntryControl.EntryElement.Unfocus();
                    break;
                case 7:
                    if (eventData.Item2)
                        SerialNumberEntryControl.EntryElement.Focus();
                    else
                        SerialNumberEntryControl.EntryElement.Unfocus();
                    break;
                // Ids 5 and 8 act on the controls themselves, because those two have no
                // EntryElement wrapper.
                case 5:
                    if (eventData.Item2)
                        InventoryStatusPickerControl.Focus();
                    else
                        InventoryStatusPickerControl.Unfocus();
                    break;
                case 4:
                    if (eventData.Item2)
                        ToteEntryControl.EntryElement.Focus();
                    else
                        ToteEntryControl.EntryElement.Unfocus();
                    break;
                case 8:
                    if (eventData.Item2)
                        QuantityToPickEntryControl.Focus();
                    else
                        QuantityToPickEntryControl.Unfocus();
                    break;
                case 9:
                    if (eventData.Item2)
                        InventoryNumberPickerControl.PickerElement.Focus();
                    else
                        InventoryNumberPickerControl.PickerElement.Unfocus();
                    break;
            }
        }

        //sends an event to indicate if a user has manually select an entry control
        private void BinEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void LicensePlateEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((3, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void BinOrLicensePlateEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((2, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void LotNumberEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((6, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void SerialNumberEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((7, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void InventoryStatusPickerControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((5, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void InventoryNumberPickerControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((9, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void ToteEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((4, e.IsFocused));

        //sends an event to indicate if a user has manually select an entry control
        private void QuantityToPickEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((8, e.IsFocused));

        //sends an event to indicate if the user has completed an entry
        private void ToteEntryControl_EntryComplete(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(4);

        //sends an event to indicate if the user has completed an entry
        private void SerialNumberEntryControl_EntryComplete(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(7);

        //sends an event to indicate if the user has completed an entry
        private void LotNumberEntryControl_EntryComplete(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(6);

        //sends an event to indicate if the user has completed an entry
        private void BinOrLicensePlateEntryControl_EntryComplete(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(2);

        //sends an event to indicate if the user has completed an entry
        private void LicensePlateEntryControl_EntryComplete(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(3);

        //sends an event to indicate if the user has completed an entry
        private void BinEntryControl_EntryComplete(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(1);

        /// <summary>
        /// Publishes 8, the same id the quantity entry's focus handler uses and the one
        /// SetControlFocus answers to.
        /// </summary>
        private void QuantityToPickEntryControl_Completed(object sender, EventArgs e)  =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(8);

        /// <summary>
        /// Prism calls this with the navigation parameters. Toolbar items and custom rows added
        /// here are never removed, so each call on the same page appends more.
        /// </summary>
        public void Initialize(Prism.Navigation.INavigationParameters parameters)
        {
            // The image item depends on an "ItemsToPick" value of type List<ItemPickingModel>. The
            // custom-row section further down also reads itemsToPick, so it needs this parameter
            // present and the list non-empty, or First() throws.
            if (parameters.TryGetValue("ItemsToPick", out List<ItemPickingModel> itemsToPick))
            {
                // Only the first item decides whether the image toggle appears. A non-blank
                // encoded image or a positive image ID is enough, so an ID of 0 with blank text
                // adds no item.
                if (!string.IsNullOrWhiteSpace(itemsToPick.First().InventoryItem.EncodedStoreDisplayImage) ||
                    itemsToPick.First().InventoryItem.StoreDisplayImageID > 0)
                {
                    ToolbarItem tItem = new ToolbarItem()
                    {
                        Order = ToolbarItemOrder.Secondary,
                    };

                    tItem.Clicked += (sender, e) =>
                    {
                        InvokeHideShowImageCommand();
                    };

                    // The text is bound rather than set, so the menu caption follows
                    // HideShowImageMenuText as the view model changes it.
                    tItem.SetBinding(ToolbarItem.TextProperty, nameof(ItemPickingPageViewModel.HideShowImageMenuText));

                    ToolbarItems.Add(tItem);
                }
            }

            // Print appears only when at least one label is configured. A null list and an empty
            // list both leave it out.
            if (configurationService.CompanyConfiguration.PickingConfiguration.AvailableLabels != null && configurationService.CompanyConfiguration.PickingConfiguration.AvailableLabels.Count() > 0)
            {
                var printItem = new ToolbarItem()
                {
                    Text = "Print",

                    Order = ToolbarItemOrder.Secondary,
                };

                printItem.Clicked += (sender, e) =>
                {
                    InvokePrintCommand();
                };

                ToolbarItems.Add(printItem);
            }

            if (configurationService.CompanyConfiguration.PickingConfiguration.CustomControls.Count > 0)
            {
                // Counting starts at the rows already defined in the grid, so custom rows go below
                // them. With three existing rows, the first custom pair goes into row 3.
                int i = ItemExtraDetailsGrid.RowDefinitions.Count;

                foreach (var control in configurationService.CompanyConfiguration.PickingConfiguration.CustomControls)
                {
                    // Only entries whose Page equals "Item Picking" exactly produce rows, and they
                    // keep the order of the configuration list.
                    if (control.Page.Equals("Item Picking"))
                    {
                        // Two lookups run here. The control's CustomFieldID selects a field
                        // definition by ID, and that definition's FieldID selects the first item's
                        // value. If either lookup finds nothing, the control is skipped and no row
                        // is used.
                        var field = configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);

                        if (field != null)
                        {
                            var data = itemsToPick.First().InventoryItem.CustomFields.FirstOrDefault(x => x.FieldID.Equals(field.FieldID));
                            if (data != null)
                            {
                                // Other control types are skipped, so only Label entries create UI
                                // on this page.
                                if (control.ControlType == ControlType.Label)
                                {
                                    var customFieldLabel = new Label();
                                    var customFieldValueLabel = new Label();

                                    // The caption is right-aligned in column 0 and sits against
                                    // the bold value in column 1.
                                    customFieldLabel.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End;

                                    // When UseFieldNameAsLabel is set, the caption is the field's
                                    // own name from the item's data.
                                    if (!control.UseFieldNameAsLabel)
                                        customFieldLabel.Text = $"{control.LabelText}:";
                                    else
                                        customFieldLabel.Text = $"{data.FieldName}:";

                                    customFieldValueLabel.FontAttributes = FontAttributes.Bold;

                                    if (data != null)
                                        customFieldValueLabel.Text = data.FieldValue;

                                    // Keyed by the value label's Id, so a control element can be
                                    // traced back to its configuration entry.
                                    customControls.Add(customFieldValueLabel.Id, control);
                                    ItemExtraDetailsGrid.Children.Add(customFieldLabel, 0, i);
                                    ItemExtraDetailsGrid.Children.Add(customFieldValueLabel, 1, i);
                                    // The row counter advances only after a pair of labels is
                                    // added, so skipped controls leave no empty rows.
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
