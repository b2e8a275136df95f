using BrisaRex.ConfigurationObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents full information about a found license plate
    /// </summary>
    public class LicensePlate
    {
        #region Constructor

        /// <summary>
        /// The three lookup dictionaries start empty so lookups by item or inventory number id work
        /// before data is loaded; LicensePlateItems stays null until assigned.
        /// </summary>
        public LicensePlate()
        {
            // Keyed by item internal id, one list per item, so an item with several lookups or
            // custom fields shares one key.
            ItemAlternateLookups = new Dictionary<int, List<AlternateLookup>>();
            ItemCustomFieldData = new Dictionary<int, List<CustomFieldData>>();
            // Keyed by inventory number internal id, not item id, so lot or serial specific fields
            // stay apart from the item's own fields.
            InventoryNumberCustomFieldData = new Dictionary<int, List<CustomFieldData>>();
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Value that represents the Internal ID of the license plate
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value that represents the License Plate Number
        /// </summary>
        public string LicensePlateNumber { get; set; }

        /// <summary>
        ///     Value that Represents the Current Location that the license Plate is at
        /// </summary>
        public Location CurrentLocation { get; set; }

        /// <summary>
        ///     Value that represents the current bin that the license plate is in
        /// </summary>
        public Bin CurrentBin { get; set; }

        /// <summary>
        ///     Value that represents if the license plate is pickable or not
        /// </summary>
        public bool IsPickable { get; set; }

        /// <summary>
        ///     Value that represents the Virtual Bin for the license Plate
        /// </summary>
        public Bin VirtualBin { get; set; }

        /// <summary>
        ///     Value that represents the memo on the license plate
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        ///     Enumerable list of license plate items
        /// </summary>
        public IEnumerable<LicensePlateItemData> LicensePlateItems { get; set; }

        /// <summary>
        ///     Dictionary of lists of alternate lookup keyed to the item's internal id
        /// </summary>
        public Dictionary<int, List<AlternateLookup>> ItemAlternateLookups { get; set; }

        /// <summary>
        ///     Dictionary of custom field data keyed to the item's internal id
        /// </summary>
        public Dictionary<int, List<CustomFieldData>> ItemCustomFieldData { get; set; }

        /// <summary>
        ///     Dictionary of custom field data keyed to the inventory number's internal id
        /// </summary>
        public Dictionary<int, List<CustomFieldData>> InventoryNumberCustomFieldData { get; set; }
        #endregion
    }
}
