using BrisaRex.DataObjects;

namespace MisaVio.Services
{
    /// <summary>
    /// Performs various validations or keeps track of state for color coded entry controls. As data is called or 
    /// posted to the server pages can register various transaction success and failure items.
    /// </summary>
    interface IValidationService
    {
        /// <summary>
        /// Adds a successfully retreived item to the database. Can be used when items are added via the retrieve command or through the 
        /// update post.
        /// </summary>
        /// <param name="inventoryItem"></param>
        void AddInventoryItem(InventoryItem inventoryItem);

        /// <summary>
        /// Adds a successfully retreived location to the database.
        /// </summary>
        /// <param name="location"></param>
        void AddLocation(Location location);

        /// <summary>
        /// Attempts to validate the quantity for a specific item and location combination. If 
        /// the locationID is set to 0, it must exist in the database as any location. Otherwise
        /// the bin name must exist at the supplied locationID. If the bin name is blank it must
        /// exist at the location as any bin. The item name must be for an item that exists in 
        /// the database but not necessarily for the specific inventory status, lot or serial number.
        /// If the inventory status is set to an invalid value or not provided, the quantity is validated
        /// at the specific location and bin.
        /// 
        /// If an item doesn't exist in the database for the specified location and qunatity, or the 
        /// item doesn't exist for the specific bin, or the bin doesn't exist at the location, or 
        /// the location doesn't exist, validation fails and returns false. If the inventory status, lot 
        /// combination can't be found for the quantity, false is also returned. If the record in question
        /// isn't found in the database this fuction also returns false and logs an error.
        /// </summary>
        /// <param name="locationID">The location to validate against - if set to 0 must exist in database</param>
        /// <param name="itemName">The item to validate the quantyt against.</param>
        /// <param name="binName">The bin to validate against, if blank, must exist for the location as any bin.</param>
        /// <param name="inventoryStatus">Inventory status if not set to an invalid value.</param>
        /// <param name="quantity">The required quantity that must exist at the location specified, bin and inventory status.</param>
        /// <returns></returns>
        bool ValidateQuantityAvailable(
            int locationID,
            string itemName,
            string binName,
            string inventoryNumber,
            UnitOfMeasure unitOfMeasure,
            InventoryStatus inventoryStatus,
            double quantity,
            out string error);
    }
}
