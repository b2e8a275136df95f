using System;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents a status at an inventory status
    /// </summary>
    public class InventoryStatus
    {
        /// <summary>
        /// Strings start empty rather than null so ToString and IsDefault can be called on a
        /// freshly built status without a null check.
        /// </summary>
        public InventoryStatus()
        {
            Name = "";
            Description = "";
            State = "";
        }

        /// <summary>
        ///     Overridden to Return the name as the string data
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the name so a list or picker bound to statuses shows the name text directly.
            return Name;
        }

        #region Properties

        /// <summary>
        ///     Value that represents the internal ID
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value that represents the name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Value that represents the description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///     Value that represents the state
        /// </summary>
        public string State { get; set; }

        /// <summary>
        ///     Value that represents if the status is default or not
        /// </summary>
        public bool IsDefault => State.Equals("Default");

        /// <summary>
        ///     Value that represents if the inventory in the status at the location should be included in the location's
        ///     available quantity.
        /// </summary>
        public bool MakeInventoryAvailable { get; set; }

        #endregion
    }
}
