/*
 * Runs the app's warehouse jobs end to end through DataCommunicationService against an in-process
 * WarehouseServer. xUnit calls InitializeAsync before each test and DisposeAsync after it, so
 * every test starts a new server with fresh seed data and logs in again before it runs. The tests
 * then check the stock and lists that the server reports back. The assertions tie the seed's bin
 * IDs to their names: 11 is A-01-01, 12 is A-01-02, 14 is B-01-01 and 15 is B-01-02.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using BrisaRex.RequestMessageObjects;
using BrisaRex.Services;
using Microsoft.AspNetCore.Builder;
using Prism.Events;
using WarehouseServer;
using Xunit;

namespace MisaVio.Tests.Server
{
    /// <summary>
    /// The app's jobs through BrisaRex DataCommunicationService, logged in and connected, against the server stand-in
    /// started in-process with its seed data: each submit shows on the next lookup.
    /// </summary>
    public class JobTests : IAsyncLifetime
    {
        private WebApplication server;
        private string address;
        private DataCommunicationService client;
        /// <summary>
        /// Kept in a field so tests can subscribe to events that the main client raises, such as a
        /// forced logout or a pushed status message.
        /// </summary>
        private readonly EventAggregator events = new EventAggregator();

        public async Task InitializeAsync()
        {
            // Port 0 lets the system choose a free port; the real address is read back from Urls
            // after the server starts, and Authority keeps only the host and port that SetServer
            // takes.
            server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await server.StartAsync();
            address = new Uri(server.Urls.First()).Authority;
            client = await Connect("ana", "ana-pass", events);
        }

        public async Task DisposeAsync()
        {
            await client.StopConnection();
            await server.DisposeAsync();
        }

        private async Task<DataCommunicationService> Connect(string username, string password, EventAggregator eventAggregator)
        {
            // Login and connection are both asserted, so a failure stops the calling test before
            // any job runs; authentication comes before StartConnection.
            var connected = new DataCommunicationService(eventAggregator) { Company = "ACME", Username = username };
            await connected.SetServer(address, false, false);
            Assert.False((await connected.AuthenticateUserAsync(username, password, Guid.NewGuid())).Error);
            Assert.True(await connected.StartConnection(new AccountSettings(), "1.0", Guid.NewGuid()));
            return connected;
        }

        /// <summary>
        /// Adds up the item's on-hand quantity over every bin with that name, across all locations
        /// the inventory lookup returns.
        /// </summary>
        private async Task<double> OnHand(int itemID, string binName) =>
            (await client.GetItemInventoryDataAsync(new InventoryItem { InternalID = itemID, IsBinnedItem = true }, null, true)).InventoryData
                .SelectMany(l => l.Bins).Where(b => b.BinName == binName).Sum(b => b.BinData[itemID].QuantityOnHand);

        /// <summary>
        /// Builds a load request for a single order; withInventory sets whether bin stock is loaded
        /// along with it.
        /// </summary>
        private static OrderLoadRequestData Load(int internalID, bool withInventory) =>
            new OrderLoadRequestData(internalID, null, OrderInformation.OrderInformationType.None, null, 0) { LoadInventoryData = withInventory };

        /// <summary>
        /// Builds a one-line move inside location 1 from one bin ID to another, with the bin names
        /// left null.
        /// </summary>
        private static MoveSubmitItemDetails Move(int itemID, int fromBin, int toBin, double quantity) => new MoveSubmitItemDetails
        {
            InventoryItem = new InventoryItem { InternalID = itemID },
            InventoryDetails = new List<MoveSubmitInventoryDetails> { new MoveSubmitInventoryDetails
            {
                FromLocation = new RecordRef(1, "Main Warehouse"), FromBin = new RecordRef(fromBin, null), ToLocation = new RecordRef(1, "Main Warehouse"), ToBin = new RecordRef(toBin, null), QuantityMoved = quantity,
            } },
        };

        [Fact]
        public async Task PickingFromTwoBinsLowersOrderAndStock()
        {
            var found = await client.GetPickableOrderInformationAsync("SO-1001", "All", "None", 0, false);
            var order = (await client.GetPickableOrderDataAsync(new[] { Load(found.OrderInformation.Single().InternalId, true) })).Orders.Single();
            // Picking 3 from bin 11 and 2 from bin 14 should leave 37 in A-01-01 and 8 in B-01-01.
            // Once item 101's line is filled, only item 104 stays on the order.
            var picks = new List<InventoryItemPickData> { new InventoryItemPickData { BinInternalID = 11, QuantityPicked = 3 }, new InventoryItemPickData { BinInternalID = 14, QuantityPicked = 2 } };

            var response = await client.SubmitPickingSessionResultsAsync(new[] { new PickedOrder { InternalId = order.InternalId, OrderNumber = order.OrderNumber,
                PickedItems = new List<PickedInventoryItem> { new PickedInventoryItem { InternalID = 101, LineNumber = 1, ItemPickData = picks } } } }, 0);

            Assert.False(response.Error);
            Assert.Equal(37, await OnHand(101, "A-01-01"));
            Assert.Equal(8, await OnHand(101, "B-01-01"));
            var left = (await client.GetPickableOrderDataAsync(new[] { Load(order.InternalId, false) })).Orders.Single();
            Assert.Equal(104, left.Items.Single().InventoryItem.InternalID);
        }

        [Fact]
        public async Task ReceivingAddsStockAndLeavesAReceipt()
        {
            var order = (await client.GetReceivableOrderAsync(Load(2001, false))).Order;
            var receipt = new List<InventoryItemReceiptData> { new InventoryItemReceiptData { BinInternalID = 15, QuantityReceived = 4, ReceivedInventoryNumber = "LOT-NEW" } };

            var response = await client.SubmitReceivingSessionResultsAsync(false, false, new[] { new ReceivedOrder { InternalId = order.InternalId, OrderNumber = order.OrderNumber,
                ReceivedItems = new List<ReceivedInventoryItem> { new ReceivedInventoryItem { InternalID = 102, LineNumber = 1, ItemReceiptData = receipt } } } }, null);

            Assert.False(response.Error);
            Assert.Equal(4, await OnHand(102, "B-01-02"));
            Assert.Equal(6, (await client.GetReceivableOrderAsync(Load(2001, false))).Order.OrderItems.Single(i => i.LineNumber == 1).QuantityOrdered);
            var receipts = await client.TransactionLookupSearchAsync("PO-2001", "Receipt");
            Assert.Equal(4, (await client.LoadTransactionDetails(receipts.ResultingTransactions.Single().InternalId, OrderInformation.OrderInformationType.None, ResultingTransactionInformation.ResultingTransactionInformationType.Receipt)).TransactionItems.Single().Quantity);
        }

        [Fact]
        public async Task PutAwayEmptiesTheStagingBin()
        {
            // Reads what sits in bin 13 and moves each item's full on-hand quantity to bin 14 in
            // one submit. Bin 13 must end up empty, and bin 14 must show 16 and 20, ordered by
            // item ID.
            var staged = (await client.LoadBinLookupDataAsync(new Location { InternalID = 1 }, 13, false)).BinLookupItems.ToList();

            var response = await client.SubmitMoveOperationsAsync(new MoveSubmitMessage { ItemDetails = staged.Select(i => Move(i.InternalID, 13, 14, i.QuantityOnHand)).ToList() });

            Assert.False(response.Error);
            Assert.Empty((await client.LoadBinLookupDataAsync(new Location { InternalID = 1 }, 13, false)).BinLookupItems);
            Assert.Equal(new[] { 16.0, 20.0 }, (await client.LoadBinLookupDataAsync(new Location { InternalID = 1 }, 14, false)).BinLookupItems.OrderBy(i => i.InternalID).Select(i => i.QuantityOnHand));
        }

        [Fact]
        public async Task MovingMoreThanTheBinHoldsChangesNothing()
        {
            // The first move is valid, but the second asks for 11 from bin 14, which holds 10. The
            // whole submit fails and item 104 keeps its 100 in A-01-02, so the valid move is not
            // applied either.
            var response = await client.SubmitMoveOperationsAsync(new MoveSubmitMessage { ItemDetails = new List<MoveSubmitItemDetails> { Move(104, 12, 15, 5), Move(101, 14, 15, 11) } });

            Assert.True(response.Error);
            Assert.Contains("Only 10 of WIDGET-100 in B-01-01", response.ErrorMessage);
            Assert.Equal(100, await OnHand(104, "A-01-02"));
        }

        [Fact]
        public async Task MoveAndPreferredBinShowOnItemLookup()
        {
            // After finding the item by a search on its code, the test moves 30 of it from bin 12
            // to bin 15 and makes bin 15 its preferred bin; the item lookup must then show both
            // the stock and the preferred flag.
            var item = (await client.SearchItemsDataAsync("0001234500048")).InventoryItems.Single();

            await client.SubmitMoveOperationsAsync(new MoveSubmitMessage { ItemDetails = new List<MoveSubmitItemDetails> { Move(item.InternalID, 12, 15, 30) } });
            var response = await client.SubmitSetPreferredBin(item.InternalID, item.Name, 15, "B-01-02", 1);

            Assert.False(response.Error);
            var bins = (await client.GetItemInventoryDataAsync(item, null, true)).InventoryData.Single().Bins;
            Assert.Equal(30, bins.Single(b => b.BinName == "B-01-02").BinData[item.InternalID].QuantityOnHand);
            Assert.True(bins.Single(b => b.BinName == "B-01-02").BinData[item.InternalID].IsPreferred);
        }

        [Fact]
        public async Task InventoryStatusChangeShowsOnBinLookup()
        {
            // Changes 10 of item 104 in bin 12 from status 1 to status 2.
            var header = new InventoryStatusChangeHeader { LocationID = 1, PreviousStatusID = 1, RevisedStatusID = 2, InventoryList = new List<InventoryStatusChangeItem> {
                new InventoryStatusChangeItem { InternalID = 104, TotalQuantity = 10, IsBinnedItem = true, InventoryAssignments = new List<InventoryStatusChangeInventoryAssignment> { new InventoryStatusChangeInventoryAssignment { BinInternalId = 12, Quantity = 10 } } } } };

            var response = await client.SubmitInventoryStatusChangeAsync(header);

            Assert.False(response.Error);
            // One row per item (the app's bin lookup keys the bin's data by item): the damaged 10 are on hand, not available.
            var row = (await client.LoadBinLookupDataAsync(new Location { InternalID = 1 }, 12, false)).BinLookupItems.Single(i => i.InternalID == 104);
            Assert.Equal(100, row.QuantityOnHand);
            Assert.Equal(90, row.QuantityAvailable);
        }

        [Fact]
        public async Task CountSetsTheBinsStock()
        {
            // Takes the only count matching CNT at location 1 and its first bin, and records 38
            // for every item there. The test expects item 101 to hold 38 in A-01-01 and the
            // finished count to drop out of the list.
            var count = (await client.GetInventoryCountInformationAsync("CNT", 1)).CountInformation.Single();
            var bin = (await client.GetInventoryCountDataAsync(new[] { count })).InventoryCounts.Single().Bins.First();
            var counted = new InventoryCountBinCounted { InternalID = bin.Bin.InternalID, BinName = bin.Bin.BinName,
                CountedItems = bin.Items.Select(i => new InventoryCountItemCounted { InternalID = i.InternalID, ItemName = i.Name, CountedLine = i.CountLine, QuantityCounted = 38 }).ToList() };

            var response = await client.SubmitInventoryCountAsync(new InventoryCountSubmitMessage { InternalID = count.InternalId, LocationID = 1, IsComplete = true, CountedBins = new List<InventoryCountBinCounted> { counted } });

            Assert.False(response.Error);
            Assert.Equal(38, await OnHand(101, "A-01-01"));
            Assert.Empty((await client.GetInventoryCountInformationAsync("CNT", 1)).CountInformation);
        }

        [Fact]
        public async Task LicensePlateBuiltThenMovedTakesItsStockAlong()
        {
            // 5 of item 104 from bin 12 go onto a new plate placed in bin 15. Moving the plate to
            // bin 14 must carry the stock with it, leaving 5 in B-01-01 and 95 in A-01-02.
            var items = new[] { new LicensePlateItemData { Item = new InventoryItem { InternalID = 104 }, Quantity = 5, BinInternalID = 12 } };
            Assert.False((await client.LicensePlateValidateAsync("LP-NEW")).LicensePlateExists);

            await client.SubmitLicensePlateData("LP-NEW", 1, "B-01-02", 15, "two boxes", true, true, false, items);
            var built = (await client.LicensePlateSearchAsync("LP-NEW", 1, "None")).SingleResultData;
            var response = await client.SubmitLicensePlateMoveAsync(built.InternalID, 1, 14);

            Assert.False(response.Error);
            var moved = (await client.LicensePlateLoadAsync("LP-NEW", true, 0)).LicensePlateData;
            Assert.Equal("B-01-01", moved.CurrentBin.BinName);
            Assert.Equal(5, await OnHand(104, "B-01-01"));
            Assert.Equal(95, await OnHand(104, "A-01-02"));
        }

        [Fact]
        public async Task WorkOrderIssuedAndCompletedIsBuilt()
        {
            var order = (await client.GetManufactureOrderAsync(Load(4001, false))).Order;
            // Each component is issued in its full required quantity, from bin 11 for item 101 and
            // from bin 12 for any other item.
            var picked = order.AssemblyItems.Select(i => new ManufacturedInventoryItem { InternalID = i.InventoryItem.InternalID, LineNumber = i.LineNumber,
                ItemPickData = new List<InventoryItemPickData> { new InventoryItemPickData { BinInternalID = i.InventoryItem.InternalID == 101 ? 11 : 12, QuantityPicked = i.Quantity } } }).ToList();

            Assert.False((await client.SubmitWorkOrderIssueSessionResultAsync(new WorkOrderIssue { InternalID = order.InternalId, PickedItems = picked })).Error);
            // Completing 2 into bin 15 should add 2 of item 103 in B-01-02 and leave item 104 at
            // 92 in A-01-02. The finished order must also drop out of the lookup.
            var response = await client.SubmitWorkOrderCompletionSessionResultAsync(new WorkOrderCompletion { InternalID = order.InternalId, LocationID = 1, CompletedQuantity = 2,
                InventoryData = new List<WorkOrderCompletionInventoryData> { new WorkOrderCompletionInventoryData { Quantity = 2, Bin = new Bin { InternalID = 15 } } } });

            Assert.False(response.Error);
            Assert.Equal(2, await OnHand(103, "B-01-02"));
            Assert.Equal(92, await OnHand(104, "A-01-02"));
            Assert.Empty((await client.GetManufactureOrderInformationAsync("WO-4001", "None")).OrderInformation);
        }

        [Fact]
        public async Task FinishedAssignedJobLeavesTheList()
        {
            // The receive job is started, all of its tasks are submitted and it is then marked
            // finished; 2 jobs are expected to remain.
            var job = (await client.GetAssignedJobs()).Jobs.Single(j => j.AssignedJobType == AssignedJob.JobType.Receive);
            await client.UpdateAssignedJobStatus(job.InternalID, true, true, null);

            Assert.False((await client.SubmitCompletedTasksAsync(job.InternalID, job.Tasks.Select(t => t.InternalID))).Error);
            var response = await client.UpdateAssignedJobStatus(job.InternalID, false, null, null);

            Assert.False(response.Error);
            Assert.Equal(2, (await client.GetAssignedJobCountAsync()).JobCount);
        }

        [Fact]
        public async Task SavedPickSessionResumesUntilDeleted()
        {
            // The saved pick holds 1 of item 101 from bin 11, and while the session exists A-01-01
            // is expected to show 39.
            var operation = new SaveSessionOperationInfo { SavedPickOperation = new SavedPickOperation { Quantity = 1, LocationInternalId = 1, BinInternalId = 11 } };
            var saved = new SaveSessionInfo { SessionType = "Pick", SaveName = "SO-1002", LocationID = 1, SaveSessionObjectInfos = new[] { new SaveSessionObjectInfo { SavedOrder = new SavedOrder { OrderNumber = "SO-1002", OrderInternalID = 1002 },
                SaveSessionInventoryItemInfos = new[] { new SaveSessionInventoryItemInfo { SavedInventoryItem = new SavedInventoryItem { ItemInternalID = 101 }, SaveSessionOperationInfos = new[] { operation } } } } } };

            Assert.False((await client.SaveActiveSessionAsync(saved)).Error);
            var info = (await client.GetAllSavedSessionInfoAsync()).Single();
            var resumed = await client.GetSavedSession(info.ID);

            Assert.Equal("SO-1002", resumed.PickableOrders.Single().OrderNumber);
            Assert.Equal(39, await OnHand(101, "A-01-01"));
            // Once the session is deleted, loading the same ID returns an error message instead of
            // a session.
            Assert.True(await client.DeleteSavedSessionAsync(info.ID));
            Assert.Contains("no longer exists", (await client.GetSavedSession(info.ID)).ErrorMessage);
        }

        [Fact]
        public async Task CustomPageSubmitShowsOnTheNextLookup()
        {
            // Submits a result for WIDGET-100. A later lookup on the same item must fill the
            // description from item data and the result from this submit.
            var controls = new[] { new CustomScreenSubmittedControlData { ControlName = "ItemEntry", ControlData = "WIDGET-100" }, new CustomScreenSubmittedControlData { ControlName = "ResultEntry", ControlData = "Pass" } };

            var response = await client.SubmitCustomPageData(new CustomScreenSubmittedData { ScreenName = "QualityCheck" }, new[] { controls });

            Assert.False(response.Error);
            var filled = (await client.ExecuteCustomPageDataLookup("item", "QualityCheck", "ItemEntry", "WIDGET-100")).UpdateControlList.ToDictionary(c => c.DestinationControl, c => c.ControlData);
            Assert.Equal("Blue widget", filled["DescriptionEntry"]);
            Assert.Equal("Pass", filled["ResultEntry"]);
        }

        [Fact]
        public async Task ForceLogoutReachesTheOtherDevice()
        {
            var loggedOut = new TaskCompletionSource<bool>();
            // The subscription is on the main client's events. A second client that logs in as the
            // same user is told the user is already logged in, and its forced logout must reach
            // the main client.
            events.GetEvent<ForceLogoutEvent>().Subscribe(() => loggedOut.TrySetResult(true));
            var other = new DataCommunicationService(new EventAggregator()) { Company = "ACME", Username = "ana" };
            await other.SetServer(address, false, false);

            Assert.True((await other.AuthenticateUserAsync("ana", "ana-pass", Guid.NewGuid())).UserAlreadyLoggedIn);
            Assert.False((await other.ForceUserLogoutAsync("ana", "ana-pass", Guid.NewGuid())).Error);

            // WaitAsync throws a TimeoutException after 10 seconds, so a missing event fails the
            // test instead of hanging it.
            Assert.True(await loggedOut.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public async Task PushedStatusMessageReachesTheApp()
        {
            var received = new TaskCompletionSource<ServerStatusMessage>();
            events.GetEvent<ServerStatusMessageEvent>().Subscribe(m => received.TrySetResult(m));
            await client.SendUserMobileAppSettings(null, new Location { InternalID = 1, LocationName = "Main Warehouse" });

            // Posts a status message for the logged-in user to the server's push route over plain
            // HTTP. The JSON Message must arrive unchanged through the app's
            // ServerStatusMessageEvent.
            var push = await new HttpClient().PostAsync("http://" + address + "/stand_in/push/StatusMessage?user=ana", new StringContent("{\"Message\":\"Posting fulfillment\",\"CurrentStep\":1}"));

            Assert.True(push.IsSuccessStatusCode);
            Assert.Equal("Posting fulfillment", (await received.Task.WaitAsync(TimeSpan.FromSeconds(10))).Message);
        }
    }
}
