// Stand-in for the Zebra LinkOS plugin (LinkOS.Plugin): discovery finds the printers named in
// host settings (MISAVIO_NETWORK_PRINTERS "host:port;...", MISAVIO_BLUETOOTH_PRINTERS
// "name=address;...", MISAVIO_USB_PRINTERS "address;..."), and a connection is a TCP connection to
// the address "host[:port]" (port 9100 when none is given).
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.OS;
using LinkOS.Plugin.Abstractions;

namespace LinkOS.Plugin
{
    /// <summary>
    /// Every printer found implements both the Bluetooth and USB interfaces, so a type test cannot
    /// tell how it was found, unlike the Zebra SDK, whose discoverers give distinct printer types.
    /// </summary>
    internal class DiscoveredPrinter : IDiscoveredPrinterBluetooth, IDiscoveredPrinterUsb
    {
        public DiscoveredPrinter(string address, string friendlyName)
        {
            Address = address;
            FriendlyName = friendlyName;
        }

        public string Address { get; }

        public string FriendlyName { get; }

        /// <summary>
        /// This always reports permission, and RequestPermission does nothing, whereas on Android
        /// the Zebra SDK must first get the user's USB permission.
        /// </summary>
        public bool HasPermissionToCommunicate => true;

        public void RequestPermission(object context)
        {
        }
    }

    internal static class Discovery
    {
        /// <summary>
        /// Reports the printers of a setting to the handler on a background thread, as the SDK
        /// does, then reports that discovery finished.
        /// </summary>
        public static void Run(string setting, bool named, IDiscoveryHandler handler)
        {
            Task.Run(() =>
            {
                try
                {
                    foreach (string entry in HostSettings.Get(setting, "").Split(';').Where(e => e.Trim().Length > 0))
                    {
                        int split = named ? entry.IndexOf('=') : -1;
                        handler.FoundPrinter(split < 0
                            ? new DiscoveredPrinter(entry.Trim(), entry.Trim())
                            : new DiscoveredPrinter(entry.Substring(split + 1).Trim(), entry.Substring(0, split).Trim()));
                    }
                    handler.DiscoveryFinished();
                }
                catch (Exception e)
                {
                    handler.DiscoveryError(e.Message);
                }
            });
        }
    }

    public class NetworkDiscoverer
    {
        public static NetworkDiscoverer Current { get; } = new NetworkDiscoverer();

        public void LocalBroadcast(IDiscoveryHandler handler, int waitForResponsesTimeout)
        {
            // The waitForResponsesTimeout argument is ignored, so discovery finishes once the
            // setting is read rather than after waiting for broadcast replies.
            Discovery.Run("MISAVIO_NETWORK_PRINTERS", false, handler);
        }
    }

    public class BluetoothDiscoverer
    {
        public static BluetoothDiscoverer Current { get; } = new BluetoothDiscoverer();

        public void FindPrinters(object context, IDiscoveryHandler handler)
        {
            Discovery.Run("MISAVIO_BLUETOOTH_PRINTERS", true, handler);
        }
    }

    public class UsbDiscoverer
    {
        public static UsbDiscoverer Current { get; } = new UsbDiscoverer();

        public void FindPrinters(object context, IDiscoveryHandler handler)
        {
            Discovery.Run("MISAVIO_USB_PRINTERS", false, handler);
        }
    }

    public class ConnectionBuilder
    {
        public static ConnectionBuilder Current { get; } = new ConnectionBuilder();

        /// <summary>
        /// Takes "host", "host:port" or "TCP:host:port".
        /// </summary>
        public IConnection Build(string address)
        {
            // Every address becomes a TCP connection, while Zebra's builder also makes Bluetooth
            // and USB connections from their own address prefixes.
            if (address.StartsWith("TCP:", StringComparison.OrdinalIgnoreCase))
                address = address.Substring(4);
            int colon = address.LastIndexOf(':');
            if (colon < 0)
                return new TcpConnection(address, TcpConnection.DEFAULT_ZPL_TCP_PORT);
            return new TcpConnection(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
        }
    }

    public class TcpConnection : IConnection
    {
        public const int DEFAULT_ZPL_TCP_PORT = 9100;

        private readonly string host;
        private readonly int port;
        private TcpClient client;

        public TcpConnection(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public bool IsConnected => client != null && client.Connected;

        public void Open()
        {
            if (IsConnected)
                return;
            try
            {
                client = new TcpClient();
                if (!client.ConnectAsync(host, port).Wait(5000))
                    throw new ConnectionException("Could not connect to device: timeout connecting to " + host + ":" + port);
            }
            catch (AggregateException e)
            {
                client = null;
                throw new ConnectionException("Could not connect to device: " + e.InnerException?.Message, e);
            }
            catch (SocketException e)
            {
                client = null;
                throw new ConnectionException("Could not connect to device: " + e.Message, e);
            }
        }

        public void Write(byte[] data)
        {
            if (!IsConnected)
                throw new ConnectionException("The connection is not open");
            client.GetStream().Write(data, 0, data.Length);
        }

        public void Close()
        {
            client?.Close();
            client = null;
        }

        public void Dispose() => Close();
    }
}
