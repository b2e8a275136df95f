/*
 * Holds shared constants for the app's pages: fixed display labels, a negative sentinel index, and
 * one nested enum per page naming its controls or menu items. No enum member has an explicit
 * value, so each takes its position starting at 0. The declaration order is therefore each enum's
 * numbering, and any code that stores or compares these as integers depends on that order. Being
 * static, the class cannot be instantiated, and everything is reached through the class name, for
 * example PageCommon.ItemMovePageControls.UOMPickerControl.
 */
using System;

namespace MisaVio.Common
{
    /// <summary>
    /// RemoveAllControlFocus is -2, and every enum here starts at 0, so the sentinel can never
    /// equal a real member value of any of them.
    /// </summary>
    public static class PageCommon
    {
        /// <summary>
        /// Can be used in passing as the CurrentFocusIndex to the LoadControlFocusIndexes method so all
        /// controls have their doneentering and cleared events unbound.
        /// </summary>
        public const int RemoveAllControlFocus = -2;

        /// <summary>
        /// Const strings are copied into the code that uses them at compile time, so changing a
        /// label's text only takes effect in callers that are rebuilt.
        /// </summary>
        public const string LoadedToDeviceText = "Load to Device";
        public const string InProgressText = "In Progress";
        public const string OverdueText = "Overdue";
        public const string NotStartedText = "Not Started";
        public const string CompletedText = "Completed";
        public const string AllBinSkippedText = "All Bins Skipped";
        public const string NotRequiredEntry = "Not Required";
        public const string ViewItemInventoryDetailOption = "View Inventory Detail";

        /// <summary>
        /// An enum with a single member, like this one, has just the value 0.
        /// </summary>
        public enum AssignedPickTotePageControls
        {
            ToteEntryControl
        }

        /// <summary>
        /// Members with the same name in different enums, such as BinEntryControl, belong to
        /// distinct types. Comparing them needs a cast to int, and then they may match only because
        /// of their position.
        /// </summary>
        public enum BinLookupPageControls
        {
            BinEntryControl
        }

        /// <summary>
        /// This enum lists a menu entry rather than a control, and Print is 0.
        /// </summary>
        public enum CustomPageMenus
        {
            Print
        }

        public enum InventoryCountBinPageControls
        {
            BinEntryControl
        }

        public enum InventoryCountItemPageControls
        {
            ItemEntryControl
        }

        public enum InventoryCountSearchPageControls
        {
            CountEntryControl
        }

        /// <summary>
        /// Order gives BinEntryControl = 0, LotNumberEntryControl = 1, SerialNumberEntryControl = 2
        /// and QuantityEntryControl = 3.
        /// </summary>
        public enum InventoryStatusChangePageControls
        {
            BinEntryControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            QuantityEntryControl
        }

        public enum ItemCountPageControls
        {
            InventoryStatusPickerControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            CountQuantityEntryControl
        }

        public enum ItemLookupPageControls
        {
            ItemEntryControl
        }

        public enum ItemMoveLookupPageControls
        {
            ItemEntryControl
        }

        /// <summary>
        /// Nine members take values 0 to 8. Inserting a new member before UOMPickerControl would
        /// move it from 8 to 9 and shift anything stored as an integer.
        /// </summary>
        public enum ItemMovePageControls
        {
            MoveFromBinEntryControl,
            MoveFromInventoryStatusPickerControl,
            MoveToBinEntryControl,
            MoveToInventoryStatusPickerControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            MoveQuantityEntryControl,
            MoveToLocationPickerControl,
            UOMPickerControl
        }

        /// <summary>
        /// Ten members, 0 to 9. BinEntryControl (1), BinOrLicensePlateEntryControl (2) and
        /// LicensePlateEntryControl (3) are separate values, even though their names overlap.
        /// </summary>
        public enum ItemPickingPageControls
        {
            LocationPickerControl,
            BinEntryControl,
            BinOrLicensePlateEntryControl,
            LicensePlateEntryControl,
            ToteEntryControl,
            StatusPickerControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            QuantityToPickEntryControl,
            InventoryNumberPickerControl
        }

        public enum ItemPutAwayPageControls
        {
            BinEntryControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            FromInventoryStatusPickerControl,
            ToInventoryStatusPickerControl,
            QuantityToPutAwayEntryControl,
            LicensePlateEntryControl
        }

        /// <summary>
        /// ExpirationDateEntryControl is 4 here, between LotNumberEntryControl (3) and
        /// SerialNumberEntryControl (5).
        /// </summary>
        public enum ItemReceivingPageControls
        {
            ReceiveLocationPickerControl,
            ReceiveBinEntryControl,
            StatusPickerControl,
            LotNumberEntryControl,
            ExpirationDateEntryControl,
            SerialNumberEntryControl,
            QuantityToReceiveEntryControl,
            UnitOfMeasurePickerControl
        }

        public enum LicensePlateBreakToBinPageControls
        {
            BreakToLocationPickerControl,
            BreakToBinEntryControl
        }

        public enum LicensePlateBuildItemPageControls
        {
            BinEntryControl,
            StatusPickerControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            QuantityToAddEntryControl,
            LocationPickerControl
        }

        public enum LicensePlateBuildPageControls
        {
            LicensePlateEntryControl,
            LicensePlateBinEntryControl,
            ItemEntryControl,
            MemoEntryControl,
            BinToAddEntryControl
        }

        public enum LicensePlateCombinePageControls
        {
            CombineLPNumberEntryControl
        }

        public enum LicensePlateEditPageControls
        {
            MemoEntryControl
        }

        public enum LicensePlateMovePageControls
        {
            MoveToLocationPickerControl,
            MoveToBinEntryControl
        }

        /// <summary>
        /// The trailing comma after FiltersEntryControl is legal C# and adds no member, so the
        /// values are just 0 and 1.
        /// </summary>
        public enum LicensePlateSearchPageControls
        {
            LicensePlateEntryControl,
            FiltersEntryControl,
        }

        /// <summary>
        /// LotNumberPickerControl and SerialNumberPickerControl here are pickers, whereas the same
        /// fields are entry controls in most other page enums. The values run from 0 to 4.
        /// </summary>
        public enum LicensePlateSplitItemPageControls
        {
            InventoryStatusPickerControl,
            LotNumberPickerControl,
            SerialNumberPickerControl,
            UOMPickerControl,
            QuantityEntryControl
        }

        public enum LicensePlateSplitPageControls
        {
            NewLPNumberEntryControl,
            NewLPBinEntryControl
        }

        /// <summary>
        /// CompanyControl = 0 through PasswordControl = 3, in the order the members are declared.
        /// </summary>
        public enum LoginPageControls
        {
            CompanyControl,
            ServerControl,
            UserNameControl,
            PasswordControl
        }

        public enum ManufactureOrderSearchPageControls
        {
            OrderEntryControl
        }

        public enum MultiItemMovePageControls
        {
            ItemEntryControl
        }

        public enum OrderItemPickingPageControls
        {
            BinEntryControl,
            ItemEntryControl
        }

        public enum OrderItemReceivingPageControls
        {
            ItemEntryControl,
            LicensePlateEntryControl,
            LicensePlateMemoEntryControl,
            LicensePlateBinEntryControl
        }

        public enum OrderSearchPageControls
        {
            OrderEntryControl
        }

        public enum PrintLabelPageControls
        {
            SelectedOrderPickerControl,
            SelectedInventoryItemPickerControl,
            SelectedInventoryNumberPickerControl,
            SelectedBinPickerControl
        }

        public enum PutawayItemPageControls
        {
            ItemEntryControl,
            LicensePlateEntryControl,
            LPBinEntryControl
        }

        public enum PutawayLookupPageControls
        {
            StagingBinEntryControl
        }

        /// <summary>
        /// Unlike its neighbours this enum's name lacks the Controls suffix, but it has the same
        /// form: one member with the value 0.
        /// </summary>
        public enum ReceivingSearchPage
        {
            OrderEntryControl
        }

        public enum ReceivingSettingsPage
        {
            BinEntryControl
        }

        public enum RetrieveOrdersPageControls
        {
            ToteEntryControl
        }

        /// <summary>
        /// The only member is named Bin rather than BinEntryControl, so code written against other
        /// page enums cannot use the same member name here, although the value is still 0.
        /// </summary>
        public enum SetPreferredBinPageControls
        {
            Bin
        }

        public enum ToteOrderSearchPageControls
        {
            OrderEntryControl,
            ToteEntryControl
        }

        public enum TransactionLookupPageControls
        {
            SearchDataEntryControl
        }

        /// <summary>
        /// ExpirationDateEntryControl is last here with the value 5. In ItemReceivingPageControls
        /// the same name is 4, so equal names do not mean equal numbers.
        /// </summary>
        public enum WorkOrderCompletionPageControls
        {
            BinEntryControl,
            InventoryStatusEntryControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            QuantityEntryControl,
            ExpirationDateEntryControl
        }

        public enum WorkOrderIssueItemPageControls
        {
            LocationPickerControl,
            BinEntryControl,
            InventoryStatusPickerControl,
            LotNumberEntryControl,
            SerialNumberEntryControl,
            QuantityToPickEntryControl
        }

        public enum WorkOrderIssuePageControls
        {
            BinEntryControl,
            ItemEntryControl
        }

        /// <summary>
        /// StartOperationPickerControl = 0, FinishOperationPickerControl = 1, QuantityEntryControl
        /// = 2.
        /// </summary>
        public enum WorkOrderStatusPageControls
        {
            StartOperationPickerControl,
            FinishOperationPickerControl,
            QuantityEntryControl
        }
    }
}
