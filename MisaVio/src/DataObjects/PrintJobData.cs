/*
 * Holds the state of one numbered print job: how many labels were expected and printed, an error
 * text, the raw print string or label lines, and typed lists of data to print. The constructor
 * creates every list empty, so callers can add to them at once without null checks unless a setter
 * later replaces a list with null.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;

namespace MisaVio.DataObjects
{
    public class PrintJobData
    {
        public PrintJobData(int number)
        {
            Number = number;
            TransactionData = new List<TransactionPrintData>();
            LicensePlateData = new List<LicensePlatePrintData>();
            InventoryItemData = new List<InventoryItemPrintData>();
            InventoryNumberData = new List<InventoryNumberPrintData>();
            BinData = new List<BinPrintData>();
            SubmitResultData = new List<SubmitResultPrintData>();
        }

        /// <summary>
        /// Set only by the constructor, so a job keeps its number once created.
        /// </summary>
        public int Number { get; private set; }

        public int LabelsExpected { get; set; }
        public int LabelsPrinted { get; set; }

        public string PrintError { get; set; }

        public string RawPrintString { get; set; }
        public IEnumerable<string> LabelData { get; set; }

        public List<TransactionPrintData> TransactionData { get; set; }

        public List<LicensePlatePrintData> LicensePlateData { get; set; }

        public List<InventoryItemPrintData> InventoryItemData { get; set; }
        public List<InventoryNumberPrintData> InventoryNumberData { get; set; }

        public List<BinPrintData> BinData { get; set; }

        public List<SubmitResultPrintData> SubmitResultData { get; set; }

    }
}
