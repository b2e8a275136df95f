using LinkOS.Plugin.Abstractions;
using System;
using System.Collections.Generic;

namespace ZebraLinkOSPrinting
{
    /// <summary>
    /// Collects the printers a Link-OS discovery reports, then raises Finished, or ErrorOccured
    /// with the reason in ErrorMessage.
    /// </summary>
    public class DiscoveryHandlerImplementation : IDiscoveryHandler
    {
        public event EventHandler Finished;
        public event EventHandler ErrorOccured;

        public List<IDiscoveredPrinter> DiscoveredPrinters { get; } = new List<IDiscoveredPrinter>();

        public string ErrorMessage { get; private set; } = "";

        public void FoundPrinter(IDiscoveredPrinter discoveredPrinter)
        {
            DiscoveredPrinters.Add(discoveredPrinter);
        }

        public void DiscoveryFinished()
        {
            Finished?.Invoke(this, null);
        }

        public void DiscoveryError(string message)
        {
            ErrorMessage = message;
            ErrorOccured?.Invoke(this, null);
        }
    }
}
