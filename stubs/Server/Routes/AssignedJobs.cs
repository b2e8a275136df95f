// Part of the warehouse server stand-in: the AssignedJobHub methods (a user's jobs, their status, finished
// tasks) and the save_session routes (a picking session saved part way, its picked stock held in a
// saved-session bin until it is resumed or put away).
using System;
using System.Collections.Generic;
using System.Linq;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        private static void MapSavedSessions(WebApplication app, Store store)
        {
            string saveSession = OMWHTTPRoutes.SaveSessionWebRoute;

            // Saving moves the picked quantities (what the saved-session bin does not hold yet) from their bins into it.
            app.MapPost(Route(saveSession, OMWHTTPRoutes.SaveSessionDataWebRoute), (HttpRequest request) => WithBody<SubmitSaveSessionMessage>(store, request, (session, message) =>
            {
                var saved = message.SaveData;
                var operations = (saved.SaveSessionObjectInfos ?? Enumerable.Empty<SaveSessionObjectInfo>()).SelectMany(o => o.SaveSessionInventoryItemInfos)
                    .SelectMany(i => i.SaveSessionOperationInfos.Select(op => (item: i.SavedInventoryItem.ItemInternalID, op: op.SavedPickOperation))).ToList();
                if (saved.LocationID == 0)
                    saved.LocationID = operations.Select(o => o.op.LocationInternalId).FirstOrDefault(id => id != 0);
                var location = store.FindLocation(saved.LocationID) ?? throw new StoreException("The saved session names no location.");
                var previous = store.Company.SavedSessions.FirstOrDefault(s => s.ID == saved.ID && saved.ID != 0);
                if (previous != null)
                    saved.TempBinInternalID = previous.TempBinInternalID;
                else
                {
                    saved.ID = store.NewID();
                    var bin = new Bin { InternalID = store.NewID(), BinName = "SAVED-" + saved.ID, SortKey = "ZZ" + saved.ID, BinType = Bin.BinTypes.SavedSession };
                    (location.Bins ??= new List<Bin>()).Add(bin);
                    saved.TempBinInternalID = bin.InternalID;
                }
                saved.SaveDate = DateTime.Now;
                saved.SavedByUser = session.User.Username;
                store.Change(() =>
                {
                    foreach (var byItem in operations.GroupBy(o => o.item))
                    {
                        double missing = byItem.Sum(o => o.op.Quantity) - store.OnHand(location.InternalID, saved.TempBinInternalID, byItem.Key);
                        foreach (var (item, op) in byItem.Where(o => o.op.BinInternalId != saved.TempBinInternalID))
                        {
                            double quantity = Math.Min(missing, op.Quantity);
                            if (quantity <= 0)
                                break;
                            store.Move(location.InternalID, op.BinInternalId, location.InternalID, saved.TempBinInternalID, item, quantity, op.PickedInventoryStatus?.InternalID ?? 0, string.IsNullOrEmpty(op.LotNumber) ? op.SerialNumber : op.LotNumber);
                            missing -= quantity;
                        }
                    }
                });
                store.Company.SavedSessions.Remove(previous);
                store.Company.SavedSessions.Add(saved);
                return Json(new ResponseMessage());
            }));

            app.MapGet(Route(saveSession, OMWHTTPRoutes.SaveSessionInfoWebRoute), (HttpRequest request) => WithSession(store, request, session =>
                Json(store.Company.SavedSessions.Where(s => OwnUser(session, s.SavedByUser) || OwnUser(session, s.AssignedJobUser ?? "")).ToList())));

            // Resuming: the orders still open, or else the saved-session bin's stock to put away.
            app.MapGet(Route(saveSession, OMWHTTPRoutes.SaveSessionDataWithIDWebRoute), (HttpRequest request, int id) => WithSession(store, request, session =>
            {
                var saved = store.Company.SavedSessions.FirstOrDefault(s => s.ID == id);
                if (saved == null)
                    return Bad("Saved session " + id + " no longer exists.");
                var orderIDs = saved.SaveSessionObjectInfos.Select(o => o.SavedOrder.OrderInternalID).ToList();
                var orders = store.Company.SalesOrders.Where(o => orderIDs.Contains(o.InternalId) && o.Items.Any(i => i.QuantityRemaining > 0)).Select(OpenLines).ToList();
                var itemIDs = orders.SelectMany(o => o.Items).Select(i => i.InventoryItem.InternalID).ToList();
                var toPutAway = orders.Count > 0 ? new List<StockRecord>() : store.Company.Stock.Where(r => r.BinID == saved.TempBinInternalID).ToList();
                return Json(new RequestSaveSessionResponseMessage
                {
                    SaveSessionInfo = saved,
                    PickableOrders = orders,
                    PickableOrderItemLocations = store.InventoryView(r => r.LocationID == saved.LocationID && itemIDs.Contains(r.ItemID)),
                    Job = store.Company.AssignedJobs.Values.SelectMany(j => j).FirstOrDefault(j => j.InternalID == saved.AssignedJobInternalID && saved.AssignedJobInternalID != 0),
                    ItemsToPutAway = toPutAway.GroupBy(r => (r.ItemID, r.StatusID)).Select(g => new ResumePickSessionPutAwayItem
                    {
                        OrderInternalID = saved.SaveSessionObjectInfos.FirstOrDefault(o => o.SaveSessionInventoryItemInfos.Any(i => i.SavedInventoryItem.ItemInternalID == g.Key.ItemID))?.SavedOrder.OrderInternalID ?? 0,
                        ItemToPutAway = store.Item(g.Key.ItemID), PutAwayQuantity = g.Sum(r => r.Quantity), PutAwayInventoryStatus = store.Status(g.Key.StatusID),
                        InventoryNumbersToPutAway = g.Where(r => r.InventoryNumber != null).Select(r => r.InventoryNumber).ToList(),
                    }).ToList(),
                    ItemsToPutAwayLocations = store.InventoryView(r => r.BinID == saved.TempBinInternalID),
                });
            }));

            // Deleting a saved session drops its saved-session bin once that bin is empty.
            app.MapDelete(Route(saveSession, OMWHTTPRoutes.SaveSessionDataWithIDWebRoute), (HttpRequest request, int id) => WithSession(store, request, session =>
            {
                var saved = store.Company.SavedSessions.FirstOrDefault(s => s.ID == id);
                if (saved == null)
                    return Bad("Saved session " + id + " no longer exists.");
                store.Company.SavedSessions.Remove(saved);
                if (store.Company.Stock.All(r => r.BinID != saved.TempBinInternalID))
                    store.FindLocation(saved.LocationID)?.Bins?.RemoveAll(b => b.InternalID == saved.TempBinInternalID);
                return Json(new ResponseMessage());
            }));
        }
    }

    public partial class AssignedJobHub
    {
        public UserAssignedJobsResponseMessage GetAssignedJobs(RequestMessage message) => Answer(message, session =>
            new UserAssignedJobsResponseMessage { Jobs = Store.Company.AssignedJobs.TryGetValue(session.User.Username, out var jobs) ? jobs.ToList() : new List<AssignedJob>() });

        /// <summary>
        /// Sets the flags given (null: unchanged) on the job and its tasks.
        /// </summary>
        public ResponseMessage UpdateJobStatus(UpdateJobStatusRequestMessage message) => Answer(message, session =>
        {
            var job = Job(session, message.JobID);
            job.InProgress = message.InProgress ?? job.InProgress;
            job.IsLoaded = message.IsLoaded ?? job.IsLoaded;
            foreach (var status in message.TaskStatuses ?? Enumerable.Empty<AssignedTaskStatus>())
            {
                var task = job.Tasks.FirstOrDefault(t => t.InternalID == status.TaskID) ?? throw new StoreException("Task " + status.TaskID + " is not part of job " + job.InternalID + ".");
                task.InProgress = status.InProgress ?? task.InProgress;
                task.IsLoaded = status.IsLoaded ?? task.IsLoaded;
            }
            Finish(session, job);
            return new ResponseMessage();
        });

        /// <summary>
        /// Marks the tasks completed.
        /// </summary>
        public ResponseMessage SubmitCompletedTasks(TaskCompletionSubmitMessage message) => Answer(message, session =>
        {
            var job = Job(session, message.JobInternalID);
            foreach (var task in job.Tasks.Where(t => message.CompletedTasks.Contains(t.InternalID)))
            {
                task.Completed = true;
                task.InProgress = false;
            }
            Finish(session, job);
            return new ResponseMessage();
        });

        /// <summary>
        /// A job whose tasks are all completed leaves the user's list once the app no longer has it loaded: at the status
        /// update the app sends after submitting (a count sends it before its completed tasks).
        /// </summary>
        private void Finish(Session session, AssignedJob job)
        {
            if (!job.IsLoaded && job.Tasks.All(t => t.Completed))
                Store.Company.AssignedJobs[session.User.Username].Remove(job);
        }

        private AssignedJob Job(Session session, int jobID) =>
            (Store.Company.AssignedJobs.TryGetValue(session.User.Username, out var jobs) ? jobs.FirstOrDefault(j => j.InternalID == jobID) : null)
            ?? throw new StoreException("Job " + jobID + " is not assigned to " + session.User.Username + ".");
    }
}
