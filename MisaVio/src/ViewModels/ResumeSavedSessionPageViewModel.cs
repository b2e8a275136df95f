/*
 * Lists saved work sessions fetched from the server, lets the user filter them to the current user
 * and group them by saver or by session type, and resumes a chosen session by loading it and
 * navigating to picking or put-away. InitializeAsync fills the private savedSessions list, and the
 * two selection setters rebuild the bound SavedSessions groups from that list whenever the filter
 * or the grouping changes. Setting SelectedSession starts SaveSelected, which shows a status
 * dialog, requests the full session and chooses the next page from what comes back. If the
 * connection is closed at that point, lastServerOperation records the load so that ServerReconnect
 * can repeat it when ServerReconnectEvent fires. That event is subscribed during initialization
 * and dropped in OnNavigatedFrom.
 */
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MisaVio.Services;
using Prism.Events;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace MisaVio.ViewModels
{
    public class ResumeSavedSessionPageViewModel : ViewModelBase, IInitializeAsync
    {
        /// <summary>
        /// Backing field for the filter. It stays null until InitializeAsync or the view sets it,
        /// and the grouping setter treats a null or blank filter as a reason to skip rebuilding.
        /// </summary>
        private string selectedShownSaveOption;
        /// <summary>
        /// A null or blank value means no grouping, so the filter setter then shows a single "All
        /// Sessions" group.
        /// </summary>
        private string selectedGroupByOption;
        /// <summary>
        /// Names the request to repeat after a reconnect; ServerReconnect acts only on LoadSession.
        /// </summary>
        private enum ServerOperation
        {
            None,
            LoadAvailableSessions,
            LoadSession
        }
        /// <summary>
        /// Starts as None, the enum default. SaveSelected sets it to LoadSession when it finds the
        /// connection closed, and ServerReconnect resets it after the retry.
        /// </summary>
        private ServerOperation lastServerOperation;

        public ResumeSavedSessionPageViewModel (INavigationService navigationService,
            IDataCommunicationService dataCommunicationService, IEventAggregator eventAggregator,
            IDialogService dialogService, IPageDialogService pageDialogService,ILoggingService loggingService,
            IConfigurationService configurationService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService,loggingService)
        {
            // SavedSessions is never reassigned after this, since its setter is private. Both
            // setters rebuild it in place with Clear and Add, so views bound to it see the changes
            // through collection notifications.
            SavedSessions = new ObservableCollection<SavedSessionInfoModelGroup>();
            // Both selection setters compare against these exact strings, so relabelling an option
            // here needs the same change in those comparisons.
            ShownSaveOptions = new List<string>() { "All", "Current User" };
            GroupByOptions = new List<string>() { "Saved By User", "Session Type" };
        }

        public List<string> ShownSaveOptions { get; private set; }

        /// <summary>
        /// Writing a non-blank value discards the current groups and rebuilds them from
        /// savedSessions. A null or blank write is ignored entirely and leaves the old value and
        /// groups. A value other than "All" or "Current User" clears the list and adds nothing.
        /// </summary>
        public string SelectedShownSaveOption
        {
            get { return selectedShownSaveOption; }

            set
            {
                if(!string.IsNullOrWhiteSpace(value))
                {
                    List<SavedSessionInfoModelGroup> sessionGroups = new List<SavedSessionInfoModelGroup>();
                    selectedShownSaveOption = value;
                    SavedSessions.Clear();

                    // With "All", every loaded session is shown. Example: sessions saved by A, B
                    // and A, grouped by "Saved By User", give group A with two sessions and then
                    // group B with one, in first-seen order.
                    if(selectedShownSaveOption.Equals("All"))
                    {       
                        if(string.IsNullOrWhiteSpace(selectedGroupByOption))
                        {
                            var group = new SavedSessionInfoModelGroup("All Sessions","All Sessions");

                            foreach(var session in savedSessions)
                            {
                                group.Add(session);
                            }

                            SavedSessions.Add(group);
                        }
                        else
                        {
                            foreach (var session in savedSessions)
                            {
                                // The grouping option is checked for each session. A grouping
                                // value other than the two known labels puts no session into any
                                // group, so the list stays empty.
                                if(selectedGroupByOption.Equals("Saved By User"))
                                {
                                    // Groups are found by a linear search on Title using ordinal,
                                    // case-sensitive string equality, so "Alice" and "alice" end
                                    // up in separate groups.
                                    var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SavedByUser));

                                    if (existingModel == null)
                                    {
                                        var group = new SavedSessionInfoModelGroup(session.SavedByUser, session.SavedByUser);
                                        group.Add(session);
                                        sessionGroups.Add(group);
                                    }
                                    else
                                    {
                                        existingModel.Add(session);
                                    }
                                }
                                else if (selectedGroupByOption.Equals("Session Type"))
                                {
                                    var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SessionType));

                                    if (existingModel == null)
                                    {
                                        var group = new SavedSessionInfoModelGroup(session.SessionType, session.SessionType);
                                        group.Add(session);
                                        sessionGroups.Add(group);
                                    }
                                    else
                                    {
                                        existingModel.Add(session);
                                    }
                                }
                            }

                            foreach (var group in sessionGroups)
                            {
                                SavedSessions.Add(group);
                            }
                        }
                    }
                    else if (selectedShownSaveOption.Equals("Current User"))
                    {
                        if (string.IsNullOrWhiteSpace(selectedGroupByOption))
                        {
                            var group = new SavedSessionInfoModelGroup("All Sessions", "All Sessions");

                            foreach (var session in savedSessions)
                            {
                                // Exact, case-sensitive comparison with
                                // ApplicationCommon.CurrentUser; sessions that do not match are
                                // left out.
                                if (session.SavedByUser.Equals(ApplicationCommon.CurrentUser))
                                {
                                    group.Add(session);
                                }
                            }

                            // This group is added even when no session matched, so the view shows
                            // one empty "All Sessions" group rather than nothing.
                            SavedSessions.Add(group);
                        }
                        else
                        {
                            foreach (var session in savedSessions)
                            {
                                if (session.SavedByUser.Equals(ApplicationCommon.CurrentUser))
                                {
                                    // Grouping by saver under this filter always yields at most
                                    // one group, because every kept session has the same
                                    // SavedByUser.
                                    if (selectedGroupByOption.Equals("Saved By User"))
                                    {
                                        var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SavedByUser));

                                        if (existingModel == null)
                                        {
                                            var group = new SavedSessionInfoModelGroup(session.SavedByUser, session.SavedByUser);
                                            group.Add(session);
                                            sessionGroups.Add(group);
                                        }
                                        else
                                        {
                                            existingModel.Add(session);
                                        }
                                    }
                                    else if (selectedGroupByOption.Equals("Session Type"))
                                    {
                                        var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SessionType));

                                        if (existingModel == null)
                                        {
                                            var group = new SavedSessionInfoModelGroup(session.SessionType, session.SessionType);
                                            group.Add(session);
                                            sessionGroups.Add(group);
                                        }
                                        else
                                        {
                                            existingModel.Add(session);
                                        }
                                    }
                                }
                            }

                            foreach (var group in sessionGroups)
                            {
                                SavedSessions.Add(group);
                            }
                        }
                    }
                }
            }
        }

        public List<string> GroupByOptions {get; private set;}

        /// <summary>
        /// Write-only, with no getter. The field is always stored, but the groups are rebuilt only
        /// when both this value and the filter are non-blank. Clearing the grouping therefore
        /// leaves the current groups in place until the filter is set again.
        /// </summary>
        public string SelectedGroupByOption
        {
            set
            {
                selectedGroupByOption = value;

                if((!string.IsNullOrWhiteSpace(selectedShownSaveOption))&&(!string.IsNullOrWhiteSpace(selectedGroupByOption)))
                {
                    List<SavedSessionInfoModelGroup> sessionGroups = new List<SavedSessionInfoModelGroup>();
                    SavedSessions.Clear();

                    {
                        foreach (var session in savedSessions)
                        {
                            if (selectedGroupByOption.Equals("Saved By User"))
                            {
                                // Unlike the filter setter, this setter treats any filter value
                                // other than "Current User" as "All".
                                if(selectedShownSaveOption.Equals("Current User"))
                                {
                                    if (session.SavedByUser.Equals(ApplicationCommon.CurrentUser))
                                    {
                                        var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SavedByUser));

                                        if (existingModel == null)
                                        {
                                            var group = new SavedSessionInfoModelGroup(session.SavedByUser, session.SavedByUser);
                                            group.Add(session);
                                            sessionGroups.Add(group);
                                        }
                                        else
                                        {
                                            existingModel.Add(session);
                                        }
                                    }
                                }
                                else
                                {
                                    var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SavedByUser));

                                    if (existingModel == null)
                                    {
                                        var group = new SavedSessionInfoModelGroup(session.SavedByUser, session.SavedByUser);
                                        group.Add(session);
                                        sessionGroups.Add(group);
                                    }
                                    else
                                    {
                                        existingModel.Add(session);
                                    }
                                }                             
                            }
                            else if (selectedGroupByOption.Equals("Session Type"))
                            {
                                if (selectedShownSaveOption.Equals("Current User"))
                                {
                                    if (session.SavedByUser.Equals(ApplicationCommon.CurrentUser))
                                    {
                                        var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SessionType));

                                        if (existingModel == null)
                                        {
                                            var group = new SavedSessionInfoModelGroup(session.SessionType, session.SessionType);
                                            group.Add(session);
                                            sessionGroups.Add(group);
                                        }
                                        else
                                        {
                                            existingModel.Add(session);
                                        }
                                    }
                                }
                                else
                                {
                                    var existingModel = sessionGroups.FirstOrDefault(x => x.Title.Equals(session.SessionType));

                                    if (existingModel == null)
                                    {
                                        var group = new SavedSessionInfoModelGroup(session.SessionType, session.SessionType);
                                        group.Add(session);
                                        sessionGroups.Add(group);
                                    }
                                    else
                                    {
                                        existingModel.Add(session);
                                    }
                                }
                            }
                        }

                        // Groups are appended in the order in which their first session appeared
                        // in savedSessions.
                        foreach (var group in sessionGroups)
                        {
                            SavedSessions.Add(group);
                        }
                    }
                }
            }
        }

        public ObservableCollection<SavedSessionInfoModelGroup> SavedSessions { get; private set; }

        /// <summary>
        /// Filled only by InitializeAsync. Until a successful load it is empty, so the setters
        /// above show no sessions.
        /// </summary>
        private List<SaveSessionInfo> savedSessions = new List<SaveSessionInfo>();
        /// <summary>
        /// The chosen session is kept so that SaveSelected, and any later retry from
        /// ServerReconnect, know which session to load.
        /// </summary>
        private SaveSessionInfo selectedSave;
        /// <summary>
        /// Write-only. Assigning a non-null session starts loading it immediately, and assigning
        /// null only clears the stored choice. Assigning the same session again loads it again.
        /// </summary>
        public SaveSessionInfo SelectedSession
        {
            set
            {
                selectedSave = value;

                if (selectedSave != null)
                {
                    SaveSelected();
                }
            }
        }

        /// <summary>
        /// async void, so neither the setter nor ServerReconnect waits for the load to finish; a
        /// failure while awaiting the request is caught and logged inside.
        /// </summary>
        private async void SaveSelected()
        {
            // Marks that the request threw and was already logged, so the null-response path below
            // skips its own "No response" alert.
            bool taskError = false;

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog", null); // show status dialog box
                Task<RequestSaveSessionResponseMessage> getSaveSessionTask = dataCommunicationService.GetSavedSession(selectedSave.ID);
                RequestSaveSessionResponseMessage responseMessage;

                try
                {
                    responseMessage = await getSaveSessionTask;
                }
                catch(Exception ex)
                {
                    // Logs both the caught exception's message and the task's own Exception
                    // message; the latter is read null-safely with ?.
                    loggingService.LogEvent($"{nameof(ResumeSavedSessionPageViewModel)}.{nameof(SaveSelected)}", $"Exception occured during task execution of " +
                        $"sending get saved session request. " +
                        $"caught exception: {ex.Message} " +
                        $"task exception: {getSaveSessionTask.Exception?.Message}", (int)System.Diagnostics.TraceLevel.Error);

                    taskError = true;
                    responseMessage = null;
                }

                // Published after the request on both the success and the failure path, so the
                // status dialog opened above is closed before any alert or navigation.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();   // close the modal status dialog box                

                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        // Only "Assigned Pick" and "Pick" sessions are handled; a successful
                        // response for any other session type closes the dialog and does nothing
                        // else. The type is read from selectedSave, not from the response.
                        switch (selectedSave.SessionType)
                        {
                            case "Assigned Pick":
                            case "Pick":
                                NavigationParameters parameters = new NavigationParameters();
                                bool ordersFoundForSavedSession;

                                // Orders count as found only when PickableOrders is non-null and
                                // has at least one entry; both null and empty lead to the put-away
                                // path below.
                                if (responseMessage.PickableOrders != null)
                                {
                                    if (responseMessage.PickableOrders.Count() > 0)
                                    {
                                        ordersFoundForSavedSession = true;
                                    }
                                    else
                                    {
                                        ordersFoundForSavedSession = false;
                                    }
                                }
                                else
                                {
                                    ordersFoundForSavedSession = false;
                                }

                                if(ordersFoundForSavedSession)
                                {
                                    // Resumes picking by passing the saved session, its orders and
                                    // their item locations to the picking page.
                                    parameters.Add("SavedSession", responseMessage.SaveSessionInfo);
                                    parameters.Add("OrdersToPick", responseMessage.PickableOrders);
                                    parameters.Add("ItemLocations", responseMessage.PickableOrderItemLocations);

                                    // For an assigned job, the page also receives a tuple of the
                                    // job's InternalID and a new List copy of its Tasks. If the
                                    // response has no Job, this key is absent.
                                    if (selectedSave.SessionType.Equals("Assigned Pick") && responseMessage.Job != null)
                                    {
                                        parameters.Add("SelectedJobAndTasks", (responseMessage.Job.InternalID, new System.Collections.Generic.List<AssignedTask>(responseMessage.Job.Tasks)));
                                    }

                                    // Put-away items left in the saved session are passed along
                                    // only when there is at least one of them.
                                    if ((responseMessage.ItemsToPutAway != null) && (responseMessage.ItemsToPutAway.Count() > 0))
                                    {
                                        parameters.Add("SaveResumeItemsToPutAway", responseMessage.ItemsToPutAway);
                                        parameters.Add("PutAwayItemLocations", responseMessage.ItemsToPutAwayLocations);
                                    }

                                    await NavigateToNewPage("OrderItemPickingPage", parameters);
                                }
                                else
                                {
                                    // No orders remain, so whatever was picked must be put away.
                                    // The items go under the same ItemLocations key the picking
                                    // branch uses, here holding put-away locations, together with
                                    // the saved session's ID, temporary bin and location.
                                    parameters.Add("SaveResumeItemsToPutAway", responseMessage.ItemsToPutAway);
                                    parameters.Add("ItemLocations", responseMessage.ItemsToPutAwayLocations);
                                    parameters.Add("PutAwayForSavedSessionResume" , responseMessage.SaveSessionInfo.ID);
                                    parameters.Add("BinInternalID", responseMessage.SaveSessionInfo.TempBinInternalID);
                                    parameters.Add("LocationID", responseMessage.SaveSessionInfo.LocationID);

                                    // Only the alert text differs between the two session types;
                                    // both go to the put-away page once the alert has been
                                    // dismissed.
                                    if (selectedSave.SessionType.Equals("Pick"))             
                                    {
                                        await ShowAlertDialog("Put Away Required", "Orders from saved session have been deleted from sales system. A put away of picked items must be performed.", "OK");
                                    }
                                    else
                                    {
                                        await ShowAlertDialog("Put Away Required", "Orders from saved session have been removed from assigned job. A put away of picked items must be performed.", "OK");
                                    }                                    

                                    await NavigateToNewPage("PutawayItemPage", parameters);
                                }

                                break;
                        }
                    }
                    else
                    {
                        // The server reported an error, and the whole response is handed to
                        // ShowErrorDialog.
                        await ShowErrorDialog("Request Error", "Error occurred while processing load saved session request.", responseMessage);
                    }
                }
                else
                {
                    // A null response without an exception gets a generic alert. After an
                    // exception, the log entry is the only report and the user sees no alert.
                    if(!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                    }                    
                }
            }
            else
            {
                // A retry is recorded only when the connection is closed; other refusals by
                // CanSendNetworkRequest leave lastServerOperation unchanged.
                if(dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.LoadSession;
                }

                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Handles ServerReconnectEvent. It repeats a session load that was refused while the
        /// connection was closed, using the same selectedSave, and then clears the pending
        /// operation. Any other value, including None, does nothing.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.LoadSession:
                    SaveSelected();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Runs its body on the thread pool through Task.Run and returns that task. The body
        /// subscribes to reconnects, fetches the session list and, on success, stores it in
        /// savedSessions, leaving the groups to be built by the selection setters.
        /// </summary>
        public Task InitializeAsync(INavigationParameters parameters)
        {
            return Task.Run(async () =>
            {
                // Subscribed here and removed in OnNavigatedFrom, so the reconnect handler is
                // detached once the page is navigated away from.
                eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect);

                Task<List<SaveSessionInfo>> getAllSavedSessionInfoTask = dataCommunicationService.GetAllSavedSessionInfoAsync();
                List<SaveSessionInfo> returnedSaveSessions;

                try
                {
                    returnedSaveSessions = await getAllSavedSessionInfoTask;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent($"{nameof(ResumeSavedSessionPageViewModel)}.{nameof(InitializeAsync)}", $"Exception occured during task execution of " +
                        $"sending get all saved session info request. " +
                        $"caught exception: {ex.Message} " +
                        $"task exception: {getAllSavedSessionInfoTask.Exception?.Message}", (int)System.Diagnostics.TraceLevel.Error);

                    // A failed request is treated like an empty reply, and savedSessions keeps its
                    // previous contents.
                    returnedSaveSessions = null;                  
                }

                // A non-empty LastHTTPErrorMessage makes the result be ignored even when sessions
                // were returned, and savedSessions then stays empty.
                if (string.IsNullOrWhiteSpace(dataCommunicationService.LastHTTPErrorMessage))
                {
                    // A null result with no HTTP error message is not logged and leaves
                    // savedSessions unchanged.
                    if (returnedSaveSessions != null)
                    {
                        // The list is replaced with a new one rather than cleared, then refilled
                        // below.
                        savedSessions = new List<SaveSessionInfo>();

                        foreach (SaveSessionInfo sessionInfo in returnedSaveSessions)
                        {
                            // ignore assigned job type session save that isn't for the current user
                            if (sessionInfo.SessionType.Equals("Assigned Pick"))    
                            {
                                // Equals is called on CurrentUser, so a null AssignedJobUser fails
                                // the match and that session is dropped.
                                if (ApplicationCommon.CurrentUser.Equals(sessionInfo.AssignedJobUser))
                                {
                                    savedSessions.Add(sessionInfo);
                                }
                            }
                            else
                            {
                                savedSessions.Add(sessionInfo);
                            }
                        }

                        // Sets the backing field directly, so the setter's grouping rebuild does
                        // not run from here; the notification only tells bound views that the
                        // filter now reads "All".
                        selectedShownSaveOption = "All";
                        RaisePropertyChanged(nameof(SelectedShownSaveOption));
                    }
                }
                else
                {
                    loggingService.LogEvent($"{nameof(ResumeSavedSessionPageViewModel)}.{nameof(InitializeAsync)}", $"Request error " +
                        $"getting available saved sessions, {dataCommunicationService.LastHTTPErrorMessage}", (int)System.Diagnostics.TraceLevel.Error);
                }
            });
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Pairs with the Subscribe call in InitializeAsync.
            eventAggregator.GetEvent<ServerReconnectEvent>().Unsubscribe(ServerReconnect);
        }
    }
}
