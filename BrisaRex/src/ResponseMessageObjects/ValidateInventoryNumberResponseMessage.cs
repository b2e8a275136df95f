/*
 * Reply to an inventory number check. It gives validity, the number and its internal ID, total
 * available and on-hand quantities, and per-bin data.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class ValidateInventoryNumberResponseMessage : ResponseMessage
    {
        #region Properties
        public bool IsValid { get; set; }
        public string InventoryNumber { get; set; }
        public int InventoryNumberInternalId { get; set; }
        /// <summary>
        /// Quantities are doubles, so fractional amounts can be reported.
        /// </summary>
        public double TotalQuantityAvailable { get; set; }
        public double TotalQuantityOnHand { get; set; }
        public IEnumerable<InventoryNumberValidationBinData> Bins { get; set; }
        #endregion

    }
}
