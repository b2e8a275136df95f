using MisaVio.Models;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;
using System.Collections.Generic;
using System.Linq;

namespace MisaVio.DataObjects
{
    /// <summary>
    /// Collects the data elements of one print job; each element gets a number that is its position
    /// counting from 1, and that number is later used to update its label data and status.
    /// </summary>
    public class PrintJob
    {
        //Backing store for JobData property read access
        private readonly List<PrintJobData> jobData;

        /// <summary>Constructor for a new print job</summary>
        public PrintJob()
        {
            //Initialize the backing store collection for each PrintJobData object created for this print job
            jobData = new List<PrintJobData>();
        }
        /// <summary>When this print job and all associated labels were sent for printing; for logging purposes only</summary>
        public string PrintTime { get; set; }
        /// <summary>The screen and action that triggered this print job to be sent; for logging purposes only</summary>
        public string Workflow { get; set; }
        /// <summary>The specific object type that this print job was created for, such as an inventory number, a license plate, and so forth; for
        /// logging purposes only</summary>
        public string PrintType { get; set; }
        /// <summary>The printer this print job was sent to</summary>
        public string Printer { get; set; }
        /// <summary>The label sent to the printer as part of this print job</summary>
        public LabelTemplate Template { get; set; }
        /// <summary>The expected number of labels successfully printed among all print job data elements; for local logging purposes and validation
        /// only, each print job data element contains more info</summary>
        public int LabelsExpected { get; set; }
        /// <summary>Read access to the individual data elements identifying the amount of labels print, the print data, and amount of labels printed
        /// for each individual PrintJobData</summary>
        public IEnumerable<PrintJobData> JobData { get { return jobData; } }

        /// <summary>Inserts a data to print for a inventory number, license plate, inventory item, or bin bar code label and any extra data needed
        /// for a return desk transaction</summary>
        /// <param name="expectedLabels">The expected number of labels that should be printed based on labels generated based on
        /// the data elements passed</param>
        /// <param name="transactionPrintData">Data required to generate a return ticket for a return desk bin transaction</param>
        /// <param name="licensePlatePrintData">Information about a license plate used to print a bar code label with multiple lines
        /// for file or printer paper storage</param>
        /// <param name="inventoryItemPrintData">Information about an item with or without dates used to print a bar code label with multiple lines
        /// for file or printer paper storage</param>
        /// <param name="inventoryNumberPrintData">An inventory number, or amount, used to print an inventory number bar code label</param>
        /// <param name="binPrintData">Information about a bin used to print a bar code label with multiple lines for file or printer paper storage</param>
        /// <param name="submitResultPrintData">Optional additional text to print for the return desk ticket that is not related to a bin</param>
        public int AddJobData(int expectedLabels, IEnumerable<TransactionPrintData> transactionPrintData, IEnumerable<LicensePlatePrintData> licensePlatePrintData,
            IEnumerable<InventoryItemPrintData> inventoryItemPrintData, IEnumerable<InventoryNumberPrintData> inventoryNumberPrintData,
            IEnumerable<BinPrintData> binPrintData = null, IEnumerable<SubmitResultPrintData> submitResultPrintData = null)
        {
            // Numbers come from Count plus one, for example the third element added gets 3;
            // elements are never removed, so numbers stay unique.
            PrintJobData newPrintJobData = new PrintJobData(jobData.Count + 1);
            newPrintJobData.LabelsExpected = expectedLabels;


            // Each data list may be null and is then skipped, so a caller passes only the kinds it
            // prints.
            if (binPrintData != null)
            {
                //Add each bin print data object to the new print job data object
                foreach (BinPrintData printData in binPrintData)
                {
                    //Only add new entries if this string doesn't already exist as an job data's string list
                    if (!newPrintJobData.BinData.Contains(printData))
                    {
                        newPrintJobData.BinData.Add(printData);
                    }
                }
            }

            if (inventoryItemPrintData != null)
            {
                //Add each inventory item print data object to the new print job data object
                foreach (InventoryItemPrintData printData in inventoryItemPrintData)
                {
                    //Only add new entries if this string doesn't already exist as an job data's string list
                    if (!newPrintJobData.InventoryItemData.Contains(printData))
                    {
                        newPrintJobData.InventoryItemData.Add(printData);
                    }
                }
            }

            if (inventoryNumberPrintData != null)
            {
                //Add each inventory number print data object to the new print job data object
                foreach (InventoryNumberPrintData printData in inventoryNumberPrintData)
                {
                    //Only add new entries if this string doesn't already exist as an job data's string list
                    if (!newPrintJobData.InventoryNumberData.Contains(printData))
                    {
                        newPrintJobData.InventoryNumberData.Add(printData);
                    }
                }
            }

            if (licensePlatePrintData != null)
            {
                //Add each license plate print data object to the new print job data object
                foreach (LicensePlatePrintData printData in licensePlatePrintData)
                {
                    //Only add new entries if this string doesn't already exist as an job data's string list
                    if (!newPrintJobData.LicensePlateData.Contains(printData))
                    {
                        newPrintJobData.LicensePlateData.Add(printData);
                    }
                }
            }

            if (transactionPrintData != null)
            {
                //Add each transaction print data object to the new print job data object
                foreach (TransactionPrintData printData in transactionPrintData)
                {
                    //Only add new entries if this string doesn't already exist as an job data's string list
                    if (!newPrintJobData.TransactionData.Contains(printData))
                    {
                        newPrintJobData.TransactionData.Add(printData);
                    }
                }
            }

            if (submitResultPrintData != null)
            {
                //Add each submit result print data object to the new print job data object
                foreach (SubmitResultPrintData printData in submitResultPrintData)
                {
                    //Only add new entries if this string doesn't already exist as an job data's string list
                    if (!newPrintJobData.SubmitResultData.Contains(printData))
                    {
                        newPrintJobData.SubmitResultData.Add(printData);
                    }
                }
            }

            // The element is added only after all its data is filled, and its number is returned
            // so the caller can update it later.
            jobData.Add(newPrintJobData);
            return newPrintJobData.Number;
        }

        /// <summary>
        /// Adds an element that carries a ready made print string instead of structured data,
        /// numbered the same way as the overload above.
        /// </summary>
        public int AddJobData(int expectedLabels, string rawPrintString)
        {
            PrintJobData newPrintJobData = new PrintJobData(jobData.Count + 1);
            newPrintJobData.RawPrintString = rawPrintString;
            newPrintJobData.LabelsExpected = expectedLabels;

            jobData.Add(newPrintJobData);
            return newPrintJobData.Number;
        }

        /// <summary>Update a print job data element's label data</summary>
        public void UpdateJobDataLabelData(int jobDataNumber, IEnumerable<string> labelData)
        {
            // An unknown number is ignored without any error.
            PrintJobData printData = jobData.FirstOrDefault(x => x.Number == jobDataNumber);
            if (printData != null)
            {
                // Replaces the label data sequence rather than adding to it.
                printData.LabelData = labelData;
            }
        }

        /// <summary>Update a print job data element's print error and number of labels printed</summary>
        public void UpdateJobDataStatus(int jobDataNumber, string printError, int quantityPrinted)
        {
            // A number with no matching element leaves every element unchanged.
            PrintJobData printData = jobData.FirstOrDefault(x => x.Number == jobDataNumber);
            if (printData != null)
            {
                printData.PrintError = printError;
                printData.LabelsPrinted = quantityPrinted;
            }
        }
    }
}
