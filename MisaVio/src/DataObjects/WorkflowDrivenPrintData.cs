/*
 * Groups the data for one workflow-driven print: a single transaction and license plate, sequences
 * of submit results, inventory items and numbers, and the printing option and label template to
 * use. Only the dictionary is created in the constructor; every other member starts null.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;

namespace MisaVio.DataObjects
{
    public class WorkflowDrivenPrintData
    {
        public WorkflowDrivenPrintData()
        {
            IsInventoryNumberControlled = new Dictionary<string, bool>();
        }

        public TransactionPrintData TransactionData { get; set; }
        public LicensePlatePrintData LicensePlateData { get; set; }
        public IEnumerable<SubmitResultPrintData> SubmitResultData { get; set; }
        public IEnumerable<InventoryItemPrintData> InventoryItemData { get; set; }
        public IEnumerable<InventoryNumberPrintData> InventoryNumberData { get; set; }
        public WorkflowPrintingOption PrintOption { get; set; }
        public LabelTemplate Template { get; set; }
        /// <summary>
        /// The setter is private, so callers fill this string-keyed dictionary in place rather than
        /// replace it.
        /// </summary>
        public Dictionary<string, bool> IsInventoryNumberControlled { get; private set; }
    }
}
