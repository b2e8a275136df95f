/*
 * Builds the display list for the picking page from OrderPickingModel items passed in navigation.
 * Each order becomes an OrderDataPickingModel with its number, its type as text, and a block of
 * "label: value" lines drawn from the company configuration. Custom controls placed on the "Order
 * Picking" page are matched to sales custom field definitions, and the order's value for that
 * field is added when it is not blank.
 */
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MisaVio.ViewModels
{
    public class PickingOrderDataPageViewModel : ViewModelBase, IInitialize
    {
        public PickingOrderDataPageViewModel(IConfigurationService configurationService,
                                             INavigationService navigationService,
                                             IEventAggregator eventAggregator,
                                             IDialogService dialogService,
                                             IPageDialogService pageDialogService,
                                             IDataCommunicationService dataCommunicationService,
                                             ILoggingService loggingService) : base(eventAggregator,
                                                                                    navigationService,
                                                                                    configurationService,
                                                                                    dialogService,
                                                                                    pageDialogService,
                                                                                    dataCommunicationService,
                                                                                    loggingService)
        {
            OrdersToPick = new ObservableCollection<OrderDataPickingModel>();
        }

        public ObservableCollection<OrderDataPickingModel> OrdersToPick { get; private set; }

        public void Initialize(INavigationParameters parameters)
        {
            // The parameter key is a literal string; if it is missing or holds another type,
            // nothing is added. Orders are appended without clearing OrdersToPick first.
            if (parameters.TryGetValue("OrdersToPick", out IEnumerable<OrderPickingModel> ordersToPick))
            {
                foreach (var order in ordersToPick)
                {
                    var orderModel = new OrderDataPickingModel();
                    orderModel.OrderNumber = order.OrderNumber;
                    orderModel.OrderType = order.OrderType.ToString();

                    string customControlText = string.Empty;

                    // Lines appear in the order of the configured controls.
                    foreach (CustomControl control in this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls)
                    {
                        if (control.Page == "Order Picking")
                        {
                            // Two identifiers are involved: the control's CustomFieldID matches
                            // the definition's ID, and the definition's FieldID then matches the
                            // order's field data. A control with no matching definition is
                            // skipped.
                            CustomField customField = this.configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);

                            if (customField != null)
                            {
                                // Only the first field entry with that FieldID is used.
                                CustomFieldData customFieldPair = order.OrderCustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                                if (customFieldPair != null && !string.IsNullOrWhiteSpace(customFieldPair.FieldValue))
                                {
                                    // A newline goes only between entries, so the text never
                                    // starts or ends with a break. Example: controls labelled Dock
                                    // and Route with values A4 and blank give just "Dock: A4";
                                    // with Route set to R2, the text is "Dock: A4" and "Route: R2"
                                    // on two lines.
                                    if (!string.IsNullOrWhiteSpace(customControlText))
                                    {
                                        customControlText += Environment.NewLine;
                                    }

                                    customControlText += control.LabelText;
                                    customControlText += ": ";
                                    customControlText += customFieldPair.FieldValue;
                                }
                            }
                        }
                    }

                    orderModel.CustomControlData = customControlText;

                    this.OrdersToPick.Add(orderModel);
                }
            }
        }
    }
}
