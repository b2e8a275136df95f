using MisaVio.Common;
using MisaVio.DataObjects;
using System;
using System.Collections.Generic;

namespace MisaVio.Services
{
    /// <summary>
    /// Only one discovery runs at a time. Poll GetDiscoveredPrinters while discovery is running,
    /// and wait for DiscoverFinished before starting another.
    /// </summary>
    public interface IPrinterDiscoveryService
    {
        /// <summary>
        /// Starts an asynchronous process discovering ethernet and bluetooth printers. If printers are already
        /// being discovered, nothing is performed. Only one collection of printers can be discovered at any
        /// given time. Triggers the DiscoveryFinished event if discovery is cancelled. Printers can be monitored as they 
        /// are discovered by querying the GetDiscoveredPrinters method every 100ms. The collection returned by the GetDiscoveredPrinters 
        /// method is an IEnumerable so queries can be performed on it as the discovery process is ongoing.
        /// </summary>
        /// <param name="connectionType">Defines which kind of printers to search for</param>
        void StartDiscovery(ApplicationCommon.PrinterConnectionType connectionType);

        /// <summary>
        /// Cancels an ongoing discovery process. Immediate return. DiscoveryFinished event triggered when discovery is done or 
        /// if no discovery process was running.
        /// </summary>
        void CancelDiscovery();

        /// <summary>
        /// Returns an iEnumerable collection of printers that have been discovered. Can be used to monitor printers added to the collection as they
        /// are discovered by a discovery process. Returns an empty stack if no discovery process is running, or it has been completed
        /// and the return value handled.
        /// </summary>
        /// <returns></returns>
        IEnumerable<DiscoveredPrinterData> GetDiscoveredPrinters();

        /// <summary>
        /// If an error occurs during discovery, it is captured in the discovery in progress control and
        /// returned here.
        /// </summary>
        string ErrorMessage { get; }

        /// <summary>
        /// Triggered when the discovery process finishes - when the StartDiscovery method has been called, and
        /// it completes, or the CancelDiscovery button is subsequently called.
        /// </summary>
        event EventHandler DiscoverFinished;

        /// <summary>
        /// Triggered when the discovery process enumerates an error - generally during bluetooth discovery
        /// </summary>
        event EventHandler DiscoveryError;
    }
}
