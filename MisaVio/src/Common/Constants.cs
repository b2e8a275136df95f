/*
 * Collects string constants in nested static classes. The navigation and dialog keys take their
 * values from ApplicationCommon constants, while the bindable property and page names are literals
 * written here. Being const, each value is copied at build time into the code that reads it.
 */
namespace MisaVio.Common
{
    /// <summary>
    /// Short names, grouped by use, for the navigation and dialog parameter keys, bindable
    /// property names and page names that ApplicationCommon and the pages define.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Navigation parameter key under which a page is told the kind of item inventory it shows.
        /// </summary>

        public static class NavigationParameterKeys
        {
            /// <summary>
            /// Each key is ApplicationCommon's own constant, so a page that sends a parameter and a
            /// page that reads it use one string, whichever name they go by.
            /// </summary>
            public const string BackNav = ApplicationCommon.BackNavigationParameter;
            public const string ForwardNav = ApplicationCommon.ForwardNavigationParameter;
            public const string LicensePlateItem = ApplicationCommon.LicensePlateItemNavigationParameter;
            public const string SelectedItem = ApplicationCommon.SelectedItemNavigationParameter;
            public const string CanEditItemInventory = ApplicationCommon.CanEditItemInventoryNavigationParameter;
            public const string CanLookupNewItem = ApplicationCommon.CanLookupNewItemNavigationParameter;
            public const string ItemLocations = ApplicationCommon.ItemLocationsNavigationParameter;
            public const string LicensePlates = ApplicationCommon.LicensePlatesNavigationParameter;
            public const string AlternateLookupsList = ApplicationCommon.AlternateLookupsListNavigationParameter;
            public const string AvailableLabels = ApplicationCommon.AvailableLabelsNavigationParameter;
            public const string DefaultLabel = ApplicationCommon.DefaultLabelNavigationParameter;
            public const string SupportedPrintingData = ApplicationCommon.SupportedPrintingDataNavigationParameter;
            public const string AvailableInventoryItemPrintData = ApplicationCommon.AvailableInventoryItemPrintDataNavigationParameter;
            public const string AvailableInventoryNumberPrintData = ApplicationCommon.AvailableInventoryNumberPrintDataNavigationParameter;
            public const string AvailableBinPrintData = ApplicationCommon.AvailableBinPrintDataNavigationParameter;
        }

        /// <summary>
        /// The only dialog key, ScanComplete, reuses the camera scanner navigation parameter of
        /// ApplicationCommon rather than a string of its own.
        /// </summary>
        public static class DialogParameterKeys
        {
            public const string ScanComplete = ApplicationCommon.CameraScannerScanCompleteNavigationParameter;
        }

        /// <summary>
        /// Written as literals, unlike the keys above: renaming the property a name stands for does
        /// not change the string here, so the two must be kept equal by hand.
        /// </summary>
        public static class BindablePropertyNames
        {
            public const string ShowOperationList = "ShowOperationList";
            public const string ShowDataCollectionControls = "ShowDataCollectionControls";
            public const string ItemImageSource = "ItemImageSource";
            public const string ItemImageWidth = "ItemImageWidth";
            public const string ItemImageHeight = "ItemImageHeight";
            public const string ImageVisible = "ImageVisible";
            public const string HideShowImageMenuText = "HideShowImageMenuText";
        }

        /// <summary>
        /// Literal names of pages, kept here so the same string is used wherever the page is named.
        /// </summary>
        public static class PageNames
        {
            public const string ItemDetailPage = "ItemDetailPage";
            public const string PrintLabelPage = "PrintLabelPage";
        }
    }
}
