/*
 * Carries whether the scanning view should close once a scan has finished.
 */
using System;

namespace GARVEVEX.Foundation.Scanning.Evsanix.Events
{
    public class ScanDoneEventArgs : EventArgs
    {
        public bool CloseView { get; set; }
    }
}
