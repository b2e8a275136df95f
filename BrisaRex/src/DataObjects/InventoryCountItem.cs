/*
 * An inventory item extended with its count line, counting unit, image flag and allowed statuses.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class InventoryCountItem : InventoryItem
    {
		public int CountLine { get; set; }
		public UnitOfMeasure CountUnitOfMeasure { get; set; }
		public bool HasImage { get; set; }
		public List<InventoryStatus> InventoryStatusList { get; set; }
	}
}
