/*
 * Carries one print request: what to print (a label template or a raw string), how many copies,
 * whether to close the printer connection afterwards, and which print job and job data number it
 * belongs to. It also carries sequences of data to print. Only ClosePrinterConnection gets a
 * non-default starting value, true; the data sequences start null.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;

namespace MisaVio.DataObjects
{
    public class RequestPrintEventData
    {
        public RequestPrintEventData()
        {
            ClosePrinterConnection = true;
        }

        //What we need to print
        public LabelTemplate LabelTemplate { get; set; }
        public string RawPrintString { get; set; }

        //How many to print
        public int NumberOfCopies { get; set; }

        public bool ClosePrinterConnection { get; set; }

        //The print job we need to mark complete
        public PrintJob AssociatedPrintJob { get; set; }

        //The print job data number
        public int JobDataNumber { get; set; }

        public IEnumerable<TransactionPrintData> TransactionData { get; set; }

        public IEnumerable<LicensePlatePrintData> LicensePlateData { get; set; }

        public IEnumerable<InventoryItemPrintData> InventoryItemData { get; set; }
        public IEnumerable<InventoryNumberPrintData> InventoryNumberData { get; set; }

        public IEnumerable<BinPrintData> BinData { get; set; }

        public IEnumerable<SubmitResultPrintData> SubmitResultData { get; set; }
        /// <summary>
        /// Unlike the other sequences here, custom page data has no matching list in PrintJobData.
        /// </summary>
        public IEnumerable<CustomPagePrintData> CustomPageData { get; set; }
    }
}
