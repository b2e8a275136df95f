/*
 * A bindable model of an item and quantity on a license plate, with its inventory locations and
 * the operations recorded for it. Only the operation list is created by the constructor;
 * ItemInventoryData starts null.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class LicensePlateItemModel : BindableBase
    {
        public LicensePlateItemModel(InventoryItem inventoryItem, double quantity)
        {
            Item = inventoryItem;
            Quantity = quantity;
            LicensePlateOperations = new List<LicensePlateOperationModel>();
        }

        public string LicensePlateNumber { get; set; }

        public InventoryItem Item { get; set; }

        public double Quantity { get; set; }

        public List<Location> ItemInventoryData { get; set; }

        public List<LicensePlateOperationModel> LicensePlateOperations { get; private set; }
    }
}
