using System;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Models;

namespace GARVEVEX.Foundation.Ui.Controls.Interfaces
{
    /// <summary>
    /// A camera scanning view shown inside a page (the native side of a ScanView), started,
    /// paused and stopped with the page.
    /// </summary>
    public interface IEmbeddedScanView
    {
        ScanningViewFinderType ViewFinderType { get; set; }

        event EventHandler<ScanningEventArgs> BarcodeScanEvent;

        void Start();

        void Stop();

        void Pause();

        void Resume();

        bool IsDisposed { get; }
    }
}
