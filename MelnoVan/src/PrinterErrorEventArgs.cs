/*
 * Event data for a print failure, carrying the error text, the job data number and the count of
 * labels printed. All three values are set in the constructor and can't be changed from outside.
 */
using System;
namespace MelnoVan
{
    public class PrinterErrorEventArgs : EventArgs
    {
        public PrinterErrorEventArgs(string error, int jobDataNumber, int printedLabels)
        {
            PrintError = error;
            JobDataNumber = jobDataNumber;
            PrintedLabels = printedLabels;
        }

        public string PrintError { get; private set; }
        public int JobDataNumber { get; private set; }
        public int PrintedLabels { get; private set; }
    }
}
