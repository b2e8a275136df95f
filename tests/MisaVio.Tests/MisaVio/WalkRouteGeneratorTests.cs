/*
 * Exercises WalkRouteGenerator, which orders the bins a picker walks to and tracks what is picked,
 * skipped or done. Each test adds items with their candidate bins, sorts the route once in a
 * direction, then queries and updates the generator. Each answer depends on the state left by
 * earlier calls in the same test, so the order of the steps matters. The tests also cover
 * ReverseBinPutAwayComparer and lot suggestion by expiry date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using MisaVio.Common;
using MisaVio.Comparers;
using MisaVio.Models;
using MisaVio.Services;
using Xunit;

namespace MisaVio.Tests.MisaVio
{
    public class WalkRouteGeneratorTests
    {
        /// <summary>
        /// Logger that discards everything, so the generator can be built without real logging.
        /// </summary>
        private class QuietLog : ILoggingService
        {
            public bool LiveLogging { get; set; }
            public bool DebugLogging { get; set; }
            public int DebugLevel { get; set; }
            public void LogEvent(string source, string message, int level) { }
            public void LogDebugEvent(string source, string message, int level) { }
        }

        private static readonly InventoryItem Bolt = new InventoryItem { InternalID = 10, Name = "Bolt", IsBinnedItem = true };
        private static readonly InventoryItem Nut = new InventoryItem { InternalID = 20, Name = "Nut", IsBinnedItem = true };

        private static Bin Bin(string name, string sortKey, InventoryItem item, double quantity, params InventoryNumber[] inventoryNumbers)
        {
            // The bin's ID is the hash of its name, and its stock is stored in BinData under the
            // item's InternalID, together with the given lots.
            var bin = new Bin { InternalID = name.GetHashCode(), BinName = name, SortKey = sortKey };
            bin.BinData.Add(item.InternalID, new BinData { QuantityAvailable = quantity, InventoryNumbers = inventoryNumbers.ToList() });
            return bin;
        }

        /// <summary>Bolt in bins C-09 (empty), B-03 and A-05; Nut in B-02. Sort keys order A-05 first.</summary>
        private static WalkRouteGenerator Generator(ApplicationCommon.WalkRouteDirection direction)
        {
            var company = new CompanySettings();
            // A sort key column is configured and each bin carries its own key: A-05 has 01, B-02
            // has 02, B-03 has 03 and C-09 has 09.
            company.SalesSystemConfiguration.CustomBinSortKeyColumn = "custrecord_bin_sort";
            var generator = new WalkRouteGenerator(company, new QuietLog());
            var zone = new Zone { ZoneName = "Z1" };
            zone.Bins.Add(Bin("B-02", "02", Nut, 4));
            // Bolt is needed once and is offered three bins, C-09 holding 0; Nut is needed once
            // with its zone and that zone's bins, which is why Nut's stop later reports zone Z1.
            generator.AddItem(Bolt, 1, null, new[] { Bin("C-09", "09", Bolt, 0), Bin("B-03", "03", Bolt, 5), Bin("A-05", "01", Bolt, 2) }, new List<PreAssignedInventoryNumber>());
            generator.AddItem(Nut, 1, new[] { zone }, zone.Bins, new List<PreAssignedInventoryNumber>());
            generator.SortWalkRoute(direction);
            return generator;
        }

        [Fact]
        public void BinsComeOutInWalkOrderAndDoneOrSkippedBinsMoveOn()
        {
            var generator = Generator(ApplicationCommon.WalkRouteDirection.ForwardWalkRoute);

            // The forward route lists A-05 for Bolt, then B-02 for Nut, leaving out B-03 and C-09,
            // and the first bin to pick is A-05 with no zone.
            Assert.Equal(new[] { "A-05", "B-02" }, generator.GenerateItemGatherWalkRoute().Select(x => x.LocationName));
            Assert.Equal(("A-05", ""), generator.GetCurrentBinToPick());

            // Arrive at A-05, pick what is there: Bolt is not complete, so it goes on to B-03 and the
            // next bin to walk to is Nut's B-02.
            generator.CurrentBin = "A-05";
            Assert.Equal(new[] { "Bolt" }, generator.GenerateItemsToPickForCurrentBin());
            generator.SetItemPickingComplete("Bolt", false);
            Assert.Equal(("B-02", "Z1"), generator.GetCurrentBinToPick());
            Assert.Equal("B-03", generator.GetLocationForItem("Bolt", 1));

            // Each skip names the item and the bin. After B-03 is skipped, the empty C-09 is
            // offered next; once C-09 is skipped too, the generator returns a fixed message
            // instead of a bin name.
            generator.SkipWalkRouteLocation(new[] { "Bolt", "B-03", "1", null });
            Assert.Equal("C-09", generator.GetLocationForItem("Bolt", 1));
            generator.SkipWalkRouteLocation(new[] { "Bolt", "C-09", "1", null });
            Assert.Equal("All Bins Skipped", generator.GetLocationForItem("Bolt", 1));
        }

        [Fact]
        public void ReverseRouteTurnsRoundStockedBinsAndKeepsFinishedRowsLast()
        {
            var generator = Generator(ApplicationCommon.WalkRouteDirection.ReverseWalkRoute);

            // Walking in reverse, the route starts at B-03 and then goes to B-02.
            Assert.Equal(new[] { "B-03", "B-02" }, generator.GenerateItemGatherWalkRoute().Select(x => x.LocationName));

            var rows = new List<ItemPutAwayListViewModel>
            {
                new ItemPutAwayListViewModel(new ItemPutAwayModel(Bolt, null, 0), "A-05"),
                new ItemPutAwayListViewModel(new ItemPutAwayModel(Nut, null, 3), ""),
                new ItemPutAwayListViewModel(new ItemPutAwayModel(Bolt, null, 2), "B-03"),
            };
            // Whatever the input order, the comparer is expected to put B-03 first, the row with
            // no bin second and the row built with 0 last.
            rows.Sort(new ReverseBinPutAwayComparer());
            Assert.Equal(new[] { "B-03", "", "A-05" }, rows.Select(x => x.BinName));
        }

        [Fact]
        public void LotsAreSuggestedByExpiryAndACompletedLotSendsThePickerOn()
        {
            var company = new CompanySettings();
            // Lots are chosen by expiration date, so in bin A the lot that expires sooner is
            // suggested first.
            company.PickingConfiguration.InventoryNumberSelectionMethod = InventoryItem.InventoryNumberSelectionMethods.ExpirationDate;
            var generator = new WalkRouteGenerator(company, new QuietLog());
            var late = new InventoryNumber { Name = "LOT-LATE", QuantityAvailable = 1, ExpirationDate = new DateTime(2031, 1, 1) };
            var soon = new InventoryNumber { Name = "LOT-SOON", QuantityAvailable = 1, ExpirationDate = new DateTime(2030, 1, 1) };
            var other = new InventoryNumber { Name = "LOT-B", QuantityAvailable = 1 };
            generator.AddItem(Bolt, 1, null, new[] { Bin("B", "", Bolt, 1, other), Bin("A", "", Bolt, 2, late, soon) }, new List<PreAssignedInventoryNumber>());
            generator.SortWalkRoute(ApplicationCommon.WalkRouteDirection.ForwardWalkRoute);

            Assert.Equal("LOT-SOON", generator.GetInventoryNumberForItem("Bolt", 1));
            // Completing a lot moves the suggestion on to the next one. Once both lots in A are
            // done, only bin B is left on the route and its lot is offered.
            generator.SetInventoryNumberComplete("Bolt", "LOT-SOON", true);
            Assert.Equal("LOT-LATE", generator.GetInventoryNumberForItem("Bolt", 1));
            generator.SetInventoryNumberComplete("Bolt", "LOT-LATE", true);
            Assert.Equal("B", generator.GenerateItemGatherWalkRoute().Single().LocationName);
            Assert.Equal("LOT-B", generator.GetInventoryNumberForItem("Bolt", 1));
        }
    }
}
