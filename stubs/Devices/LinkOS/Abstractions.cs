// Stand-in for the Zebra LinkOS plugin contracts (LinkOS.Plugin.Abstractions): discovered
// printers, the discovery callback and a printer connection.
using System;

namespace LinkOS.Plugin.Abstractions
{
    public interface IDiscoveredPrinter
    {
        string Address { get; }
    }

    public interface IDiscoveredPrinterBluetooth : IDiscoveredPrinter
    {
        string FriendlyName { get; }
    }

    public interface IDiscoveredPrinterUsb : IDiscoveredPrinter
    {
        bool HasPermissionToCommunicate { get; }
        void RequestPermission(object context);
    }

    public interface IDiscoveryHandler
    {
        void FoundPrinter(IDiscoveredPrinter discoveredPrinter);
        void DiscoveryFinished();
        void DiscoveryError(string message);
    }

    /// <summary>
    /// Zebra's IConnection can also read replies (Read, SendAndWaitForResponse), while this one can
    /// only open, close and write.
    /// </summary>
    public interface IConnection : IDisposable
    {
        bool IsConnected { get; }
        void Open();
        void Close();
        void Write(byte[] data);
    }

    public class ConnectionException : Exception
    {
        public ConnectionException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
