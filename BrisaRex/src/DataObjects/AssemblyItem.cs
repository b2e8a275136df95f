/*
 * Describes an assembly item: its ID, name and type, whether it is tracked by bin, lot or serial
 * number, and its stock and available units of measure.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class AssemblyItem
    {
        public int InternalID { get; set; }
        public string AssemblyName { get; set; }
        public string AssemblyType { get; set; }
        public bool IsBinnedItem { get; set; }
        public bool IsLotItem { get; set; }
        public bool IsSerialItem { get; set; }
        public int UnitOfMeasureType { get; set; }
        public UnitOfMeasure StockUnitOfMeasure { get; set; }
        /// <summary>
        /// This stays null until it is assigned, because nothing in this class creates the list.
        /// </summary>
        public List<UnitOfMeasure> AvaliableUnitOfMeasures { get; set; }
    }
}
