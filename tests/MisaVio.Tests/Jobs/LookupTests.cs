/*
 * Walks the lookup screens of a logged-in session against a seeded server. It covers item and bin
 * lookups around a status change and a bin setting change, a receipt found through its order,
 * printing without a printer, and the quantity returned when a pending status change is edited. It
 * also covers the bin label after a rejected scan and a custom field labeled by its name. Some
 * tests change the seed or the store before login to set up their case.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BrisaRex.DataObjects;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Item, bin and transaction lookup, an inventory status change and a bin type change (Lookup menu),
    /// through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class LookupTests
    {
        [Fact]
        public async Task StatusAndBinTypeChangesShowOnTheNextLookup()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Lookup", "answer Item Lookup", "type ItemEntryControl WIDGET-100");
            run.Until("(ItemDetailPage)");
            Assert.Contains("[image 69 bytes]", run.Do("select picker1 Details"));
            // Status is held on the third row, and 4 of its units move to Damaged.
            run.Do("select picker1 Summary", "hold 3 Status", "select picker3 Damaged", "type Enter 4", "tap Submit");
            Assert.Contains("Status change successfully submitted.", run.Until("Status Change Submitted"));
            string item = run.Do("answer OK");
            // Trace: of 10 units, 4 move, so the Good row keeps 6 and the new Damaged row holds 4,
            // with none of them available.
            Assert.Contains("B-01-01 | Pickable | Good | On Hand: | 6 |", item);
            Assert.Contains("B-01-01 | Pickable | Damaged | On Hand: | 4 | Available: | 0", item);

            // The bin holds the item in two statuses: one row, its whole count.
            run.Do("back", "back", "tap Lookup", "answer Bin Lookup", "type Scan B-01-01");
            // The 6 Good units plus the 4 Damaged units give 10 on the bin's single row.
            Assert.Contains("WIDGET-100 | Blue widget | 10", run.Until("WIDGET-100"));
            run.Do("tap Bin Settings", "select picker1 Staging", "tap Save");
            Assert.Contains("Bin settings successfully saved.", run.Until("Settings Saved"));
            run.Do("answer OK", "back", "tap Lookup", "answer Bin Lookup", "type Scan B-01-01");
            run.Until("WIDGET-100");
            // Opening the settings again shows the saved bin type, so the change was kept and not
            // just echoed.
            Assert.Contains("[picker picker1] \"Staging\"", run.Do("tap Bin Settings"));
        }

        [Fact]
        public async Task ItemThatDoesNotExistIsNotFound()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Lookup", "answer Item Lookup", "type ItemEntryControl NOPE-999");

            Assert.Contains("Item(s) Not Found - No items could be found when searching for NOPE-999.", run.Until("Not Found"));
        }

        [Fact]
        public async Task ReceiptIsFoundByItsOrderAndOpened()
        {
            await using var run = await SessionRun.LogIn();
            // The second order line is received, with 5 units going into B-01-02, and then
            // submitted.
            run.Do("tap Receiving", "answer Receive to Bin", "type OrderEntryControl PO-2001", "wait 1", "toggle SelectSwitch-PO-2001", "tap Load Order(s)",
                "pick 2", "type ReceiveBinEntryControl B-01-02", "type QuantityToReceiveEntryControl 5", "back", "tap Submit");
            run.Until("Receipt Submitted");

            run.Do("answer OK", "tap Lookup", "answer Transaction Lookup", "type Scan PO-2001");
            string found = run.Until("Related Order");
            Assert.Contains("Purchase Order | Order Number: | PO-2001", found);
            // The receipt number is generated, so only its prefix is checked.
            Assert.Contains("Receipt | Receipt Number: | IR-", found);
            run.Do("pick 2");
            Assert.Contains("BOLT-400 | Quantity: | 5 | Location: | Main Warehouse | Bin: | B-01-02", run.Until("(TransactionDetailPage)"));
        }

        [Fact]
        public async Task BatchPrintWaitsForAPrinter()
        {
            // A new process on the device: no printer chosen yet, so the transaction's labels cannot be sent.
            global::MisaVio.Common.ApplicationCommon.SelectedPrinter = null;
            await using var run = await SessionRun.LogIn();
            run.Do("tap Lookup", "answer Transaction Lookup", "type Scan SO-1001");
            run.Until("(TransactionDetailPage)");
            run.Do("tap Perform Operation", "answer Print All", "select picker1 Item Label");

            // Typing a label count is what would enable Print; with no printer chosen, the button
            // stays disabled.
            Assert.Contains("[button Print] (disabled)", run.Do("type entry1 2"));
        }

        [Fact]
        public async Task AnEditedStatusChangeGivesItsQuantityBack()
        {
            // BOLT-400 is stocked in eaches and comes in boxes of 10.
            await using var run = await SessionRun.Start();
            // Start leaves the session before login, so the item's units can be set in the store
            // before the app loads them; the login is then typed by hand.
            var each = new UnitOfMeasure { InternalID = 1, UnitName = "Each", ConversionRate = 1, IsBaseUnit = true };
            var box = new UnitOfMeasure { InternalID = 2, UnitName = "Box", ConversionRate = 10, BaseUnitID = 1 };
            run.Store.Item(104).StockUnitOfMeasure = each;
            run.Store.Item(104).AvailableUnitOfMeasures = new List<UnitOfMeasure> { each, box };
            run.Do("type CompanyControl ACME", "type ServerControl " + run.Address, "type UserNameControl ana", "type PasswordControl ana-pass");
            run.Until("(MainPage)");
            run.Do("tap Lookup", "answer Item Lookup", "type ItemEntryControl BOLT-400");
            run.Until("(ItemDetailPage)");
            // 20 units move to Damaged as a pending operation, which is then opened from the
            // history and edited.
            run.Do("hold 1 Status", "select picker3 Damaged", "type Enter 20", "tap Add", "tap operation_history", "pick 1", "hold 1 Edit");

            // The 20 taken back out of the list: all 100 in A-01-02 can change status again.
            Assert.Contains("Operation Added", run.Do("type Enter 100", "tap Add"));
        }

        [Fact]
        public async Task BinLabelNamesTheLookedUpBinAfterARejectedScan()
        {
            // The item label takes a bin instead of an item.
            string seed = SessionRun.SeedWith("[{\"ObjectName\": \"item\"}]", "[{\"ObjectName\": \"bin\"}]");
            await using var run = await SessionRun.LogIn(seed);
            run.Do("tap Lookup", "answer Bin Lookup", "type Scan B-01-01");
            run.Until("WIDGET-100");
            // NOPE-BIN fails bin validation after B-01-01 has already been shown.
            run.Do("type Scan NOPE-BIN");
            run.Until("Bin Validation Error");

            // The rejected bin's text is cleared; B-01-01's contents are still shown and printed.
            Assert.Contains("[picker picker3] \"B-01-01\"", run.Do("answer OK", "tap Print"));
        }

        [Fact]
        public async Task ACustomFieldLabeledByItsFieldNameShowsThatName()
        {
            // The seed adds a Label control on Item Detail, bound to custom field 1 and labeled by
            // the field's name.
            string seed = SessionRun.SeedWith("\"DefaultLabel\": \"Item Label\",", "\"DefaultLabel\": \"Item Label\", \"CustomControls\": [{\"ID\": 2, \"ControlType\": \"Label\", \"Page\": \"Item Detail\", \"CustomFieldID\": 1, \"UseFieldNameAsLabel\": true}],");
            await using var run = await SessionRun.LogIn(seed);
            // Set after login but before the lookup, so the lookup returns the field.
            run.Store.Item(101).CustomFields = new List<CustomFieldData> { new CustomFieldData { FieldID = "custbody_ship_dock", FieldName = "Ship Dock", FieldValue = "Dock 4" } };
            run.Do("tap Lookup", "answer Item Lookup", "type ItemEntryControl WIDGET-100");
            run.Until("(ItemDetailPage)");

            Assert.Contains("Ship Dock:", run.Do("select picker1 Details"));
        }
    }
}
