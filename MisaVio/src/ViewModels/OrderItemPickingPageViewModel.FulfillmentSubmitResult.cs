using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Services.Dialogs;
using Prism.Navigation;
using MisaVio.DataObjects;
using MisaVio.Common;
using BrisaRex.DataObjects;
using MisaVio.Models;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MidaDor;
using MelnoVan;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        private enum ServerOperation
        {
            None,
            SavePick,
            SubmitPick
        }

        /*********************************************************************
         * Handle the server response for submitted pick results.
         *********************************************************************/
        private async void FulfillmentSubmitResult(BrisaRex.ResponseMessageObjects.OrderSubmitResponseMessage responseMessage)
        {
            // Total of Picked across every item of every order, gathered before any order is
            // removed below. For example, two orders with 3 and 4 picked give 7.
            double itemCount = 0;
            string waveFlag = "false";
            bool networkResponseError = false;

            // The list exists only when license plates are available. The later Count check in the
            // success branch relies on this, since it runs only under the same condition.
            List<LicensePlate> licensePlateData;
            if (availableLicensePlates != null)
            {
                licensePlateData = new List<LicensePlate>();
            }
            else
            {
                licensePlateData = null;
            }

            string operationFlag;
            if (toteBasedPicking)
            {
                operationFlag = "Tote";
            }
            else
            {
                operationFlag = "Non-Tote";
            }

            // Distinct order numbers, so models sharing an order number count once. For example,
            // A, A and B give an OrderCount of 2.
            List<string> orders = new List<string>();
            foreach (var order in orderPickingModels)
            {
                if (!orders.Contains(order.OrderNumber))
                {
                    orders.Add(order.OrderNumber);
                }

                // One order with any wave iteration is enough to mark the whole session as a wave.
                if (order.WaveIterations != null && order.WaveIterations.Any())
                {
                    waveFlag = "true";
                }

                foreach (var item in order.GetAllItemsToPick())
                {
                    itemCount += item.Picked;
                }
            }

            // Error false covers both a full success and a partial one, where some orders appear
            // in OrderSubmitErrors.
            if (responseMessage.Error == false)
            {
                if (assignedTasks != null)
                {
                    List<int> completedTasks = new List<int>();
                    foreach (AssignedTask task in assignedTasks)
                    {
                        // Tasks whose order is missing, or whose order the server rejected, are
                        // never reported as completed.
                        OrderPickingModel order = orderPickingModels.FirstOrDefault(x => x.InternalID == task.TaskOrderInformation.InternalId);

                        if (order == null || responseMessage.OrderSubmitErrors.ContainsKey(order.OrderNumber) || order == null)
                        {
                            continue;
                        }

                        // A task is complete only when no item has anything Remaining. An order
                        // with no items to pick counts as complete.
                        bool taskComplete = true;
                        foreach (var item in order.GetAllItemsToPick())
                        {
                            if (item.Remaining > 0)
                            {
                                taskComplete = false;
                                break;
                            }
                        }

                        if (taskComplete == true)
                        {
                            completedTasks.Add(task.InternalID);
                        }
                    }

                    // The completion request is sent only when at least one task finished, and
                    // only if a network request can be made.
                    if (completedTasks.Count > 0)
                    {
                        networkResponseError = false;

                        if (CanSendNetworkRequest())
                        {
                            // The task is started outside the try and awaited inside it, so a
                            // failure lands in the catch and its Exception can be logged too.
                            Task<ResponseMessage> completedResponseTask = dataCommunicationService.SubmitCompletedTasksAsync(assignedJobInternalID, completedTasks);
                            ResponseMessage completedResponse;
                            try
                            {
                                completedResponse = await completedResponseTask;
                            }
                            catch (Exception e)
                            {
                                loggingService.LogEvent(nameof(OrderItemPickingPageViewModel) + "." + nameof(FulfillmentSubmitResult), "Exception occured during task execution of sending submit completed task request. caught exception: " + e.Message + " task exception: " + completedResponseTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                                // This flag separates a thrown exception, which is already logged,
                                // from a null reply without an exception. Only the null reply gets
                                // the "no response" dialog.
                                networkResponseError = true;
                                completedResponse = null;
                            }

                            if (completedResponse != null)
                            {
                                if (completedResponse.Error == true)
                                {
                                    await ShowErrorDialog("Submit Error", "Error occured when processing task completion submit message.", completedResponse);
                                }
                            }
                            else if (networkResponseError == false)
                            {
                                await ShowAlertDialog("Submit Error", "No response received from server for the task completion submit message.", "OK");
                            }

                            completedResponseTask = null;
                        }
                        else
                        {
                            DisplayConnectionStatus("Unable to submit task completion message");
                        }
                    }
                }

                // No print data is built unless a printer is selected. Workflow printing also
                // needs the "Picking" workflow enabled and a printer entry for the current user.
                if (ApplicationCommon.SelectedPrinter != null)
                {
                    if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Picking", out WorkflowPrintingSettings printingSettings) && printingSettings.WorkflowPrintingEnabled == true)
                    {
                        if (configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser) == true)
                        {
                            CreateWorkflowDrivenPrintingData(responseMessage, printingSettings);
                        }
                    }

                    if (configurationService.CompanyConfiguration.PickingConfiguration.EnablePackingSlipPrinting == true)
                    {
                        CreatePackingSlipPrintData(responseMessage);
                    }
                }

                if (responseMessage.OrderSubmitErrors.Count > 0)
                {
                    string fulfillmentErrors = "";
                    foreach (var error in responseMessage.OrderSubmitErrors)
                    {
                        fulfillmentErrors += "Order: " + error.Key + Environment.NewLine;

                        foreach (var errorData in error.Value)
                        {
                            fulfillmentErrors += "Error: " + errorData.ErrorMessage + Environment.NewLine;
                        }
                    }

                    // The loop runs backwards because accepted orders are removed from the list
                    // inside it. Going forwards would skip the element after each removal. Only
                    // the rejected orders are left on the page.
                    for (int index = (orderPickingModels.Count - 1); index > -1; index--)
                    {
                        OrderPickingModel orderPickingData = orderPickingModels[index];
                        if (responseMessage.OrderSubmitErrors.ContainsKey(orderPickingData.OrderNumber) == false)
                        {
                            // License plate data is collected from an accepted order before that
                            // order leaves the list.
                            if (availableLicensePlates != null)
                            {
                                UpdateLicensePlateItemData(orderPickingData, licensePlateData);
                            }

                            orderPickingModels.Remove(orderPickingData);
                        }

                        if (licensePlateData != null && licensePlateData.Count > 0)
                        {
                            Task<ResponseMessage> licensePlateResponseTask = dataCommunicationService.UpdateLicensePlateItemsAsync(licensePlateData);

                            eventAggregator.GetEvent<MisaVio.Events.DeviceStatusMessageEvent>().Publish(new MisaVio.Events.DeviceStatusMessage()
                            {
                                Message = "Updating license plates"
                            });

                            ResponseMessage licensePlateResponse;
                            try
                            {
                                licensePlateResponse = await licensePlateResponseTask;
                            }
                            catch (Exception e)
                            {
                                networkResponseError = true;
                                licensePlateResponse = null;
                                loggingService.LogEvent(nameof(OrderItemPickingPageViewModel) + "." + nameof(FulfillmentSubmitResult), "Exception occured during task execution of sending license plate item update request. caught exception: " + e.Message + " task exception: " + licensePlateResponseTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            }

                            if (licensePlateResponse != null)
                            {
                                if (licensePlateResponse.Error == true)
                                {
                                    await ShowErrorDialog("Submit Error", "Error occured when processing update license plate items message.", licensePlateResponse);
                                }
                            }
                            else if (networkResponseError == false)
                            {
                                await ShowAlertDialog("Submit Error", "No response received from server for the task completion submit message.", "OK");
                            }
                        }
                    }

                    // The status dialog is closed before the alert, so the alert is not covered by
                    // it.
                    eventAggregator.GetEvent<MisaVio.Events.CloseStatusDialogEvent>().Publish();

                    await ShowAlertDialog("Fulfillment Errors", "Fulfillment was successfully submitted but a fulfillment wasn't created for the following order(s)." + Environment.NewLine + Environment.NewLine + fulfillmentErrors, "OK");

                    // The remaining, rejected orders are regrouped with the grouping already in
                    // use, so the list reflects the removals.
                    MisaVio.Common.ApplicationCommon.PickingItemGrouping itemGroupingType = itemGrouping;
                    switch (itemGroupingType)
                    {
                        case ApplicationCommon.PickingItemGrouping.Items:
                            GroupByItems();
                            break;
                        case ApplicationCommon.PickingItemGrouping.Kits:
                            GroupByKits();
                            break;
                        case ApplicationCommon.PickingItemGrouping.Orders:
                            GroupByOrders();
                            break;
                    }

                    if (workflowDrivenPrintData.Count > 0)
                    {
                        // The page stays open here so the rejected orders can be dealt with after
                        // printing. The success branch sets this to true instead.
                        navigateToRootPage = false;
                        processingWorkflowDrivenPrintData = true;
                        // Printing runs here only when GetUserDataForWorkflowDrivenPrint returns
                        // false.
                        if (await GetUserDataForWorkflowDrivenPrint() == false)
                        {
                            ExecuteWorkflowDrivenPrint();
                        }
                    }
                }
                else
                {
                    // The hh format gives the hours part of the TimeSpan only, so a session of a
                    // day or more loses the whole days.
                    Dictionary<string, string> endAppCenterData = new Dictionary<string, string>
                    {
                        { "Completed", "true" },
                        { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") },
                        { "OrderCount", orders.Count.ToString() },
                        { "ItemCount", itemCount.ToString() },
                        { "Operation", operationFlag},
                        { "Wave", waveFlag}
                    };

                    ApplicationCommon.LogAppCenterEvent("PickSessionResults", endAppCenterData);

                    networkResponseError = false;
                    // A saved session exists only when the ID is positive. A failed delete shows
                    // the service's last HTTP error, while an exception is only logged.
                    if (savedSessionID > 0)
                    {
                        eventAggregator.GetEvent<MisaVio.Events.DeviceStatusMessageEvent>().Publish(new MisaVio.Events.DeviceStatusMessage()
                        {
                            Message = "Deleting saved session data"
                        });

                        Task<bool> deleteSavedSessionTask = dataCommunicationService.DeleteSavedSessionAsync(savedSessionID);
                        try
                        {
                            if (await deleteSavedSessionTask == false)
                            {
                                await ShowAlertDialog("Request Failure", "Error occured sending delete save session request, " + dataCommunicationService.LastHTTPErrorMessage, "OK");
                            }
                        }
                        catch (Exception e)
                        {
                            loggingService.LogEvent(nameof(OrderItemPickingPageViewModel) + "." + nameof(FulfillmentSubmitResult), "Exception occured during task execution of sending delete saved session request. caught exception: " + e.Message + " task exception: " + deleteSavedSessionTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        }
                    }

                    // Every assigned task is reset to InProgress null and IsLoaded false, whether
                    // or not it was completed above.
                    if (assignedJobInternalID > 0)
                    {
                        List<AssignedTaskStatus> updatedTaskStatuses = new List<AssignedTaskStatus>();
                        foreach (AssignedTask task in assignedTasks)
                        {
                            updatedTaskStatuses.Add(new BrisaRex.DataObjects.AssignedTaskStatus()
                            {
                                TaskID = task.InternalID,
                                InProgress = null,
                                IsLoaded = false
                            });
                        }

                        // The job status request is started before the status message is
                        // published. The reply is awaited but not inspected, and only an exception
                        // is logged.
                        Task<BrisaRex.ResponseMessageObjects.ResponseMessage> updateAssignJobStatusTask = dataCommunicationService.UpdateAssignedJobStatus(assignedJobInternalID, false, null, updatedTaskStatuses);
                        eventAggregator.GetEvent<MisaVio.Events.DeviceStatusMessageEvent>().Publish(new MisaVio.Events.DeviceStatusMessage()
                        {
                            Message = "Updating assigned job and task statuses"
                        });

                        try
                        {
                            await updateAssignJobStatusTask;
                        }
                        catch (Exception e)
                        {
                            loggingService.LogEvent(nameof(OrderItemPickingPageViewModel) + "." + nameof(FulfillmentSubmitResult), "Exception occured during task execution of sending update assigned job status request. caught exception: " + e.Message + " task exception: " + updateAssignJobStatusTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        }
                    }

                    // Nothing was removed in this branch, so license plate data is gathered from
                    // every order.
                    if (availableLicensePlates != null)
                    {
                        foreach (OrderPickingModel order in orderPickingModels)
                        {
                            UpdateLicensePlateItemData(order, licensePlateData);
                        }

                        if (licensePlateData.Count > 0)
                        {
                            Task<ResponseMessage> licensePlateResponseTask = dataCommunicationService.UpdateLicensePlateItemsAsync(licensePlateData);

                            eventAggregator.GetEvent<MisaVio.Events.DeviceStatusMessageEvent>().Publish(new MisaVio.Events.DeviceStatusMessage()
                            {
                                Message = "Updating license plates"
                            });

                            ResponseMessage licensePlateResponse;
                            try
                            {
                                licensePlateResponse = await licensePlateResponseTask;
                            }
                            catch (Exception e)
                            {
                                networkResponseError = true;
                                licensePlateResponse = null;
                                loggingService.LogEvent(nameof(OrderItemPickingPageViewModel) + "." + nameof(FulfillmentSubmitResult), "Exception occured during task execution of sending license plate item update request. caught exception: " + e.Message + " task exception: " + licensePlateResponseTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            }

                            if (licensePlateResponse != null)
                            {
                                if (licensePlateResponse.Error == true)
                                {
                                    await ShowErrorDialog("Submit Error", "Error occured when processing update license plate items message.", licensePlateResponse);
                                }
                            }
                            else if (networkResponseError == false)
                            {
                                await ShowAlertDialog("Submit Error", "No response received from server for the task completion submit message.", "OK");
                            }
                        }
                    }

                    eventAggregator.GetEvent<MisaVio.Events.CloseStatusDialogEvent>().Publish();

                    await ShowAlertDialog("Fulfillment Submitted", "Fulfillment was successfully submitted.", "OK");

                    // When prints are pending, the return to the root page is not done here. The
                    // flag is set true instead, and the page waits for the printing step.
                    if (workflowDrivenPrintData.Count > 0)
                    {
                        navigateToRootPage = true;
                        processingWorkflowDrivenPrintData = true;
                        if (await GetUserDataForWorkflowDrivenPrint() == false)
                        {
                            ExecuteWorkflowDrivenPrint();
                        }
                    }
                    else
                    {
                        await NavigateToRoot(null);
                    }
                }
            }
            else
            {
                // The status dialog is closed before the error dialog opens. No tasks, prints,
                // session data or orders are changed on this path.
                eventAggregator.GetEvent<MisaVio.Events.CloseStatusDialogEvent>().Publish();

                await ShowErrorDialog("Submit Error", "Error occured while submitting the fulfillment.", responseMessage);
            }
        }
    }
}
