/*
 * Event data for a finished print job, pairing the job data number with the count of printed
 * labels, both fixed by the constructor.
 */
using System;
namespace MelnoVan
{
    public class PrintingCompleteEventArgs : EventArgs
    {
        public PrintingCompleteEventArgs(int jobDataNumber, int printedLabels)
        {
            JobDataNumber = jobDataNumber;
            PrintedLabels = printedLabels;
        }

        public int JobDataNumber { get; private set; }
        public int PrintedLabels { get; private set; }
    }
}
