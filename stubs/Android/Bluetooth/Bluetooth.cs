// Stand-in for Android.Bluetooth: the paired devices come from the host setting
// MISAVIO_BLUETOOTH_DEVICES ("name=address;name=address"); the host has no Bluetooth radio, so a
// socket connection fails as out of range.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;

namespace Android.Bluetooth
{
    public class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsDiscovering { get; private set; }

        public ICollection<BluetoothDevice> BondedDevices =>
            HostSettings.Get("MISAVIO_BLUETOOTH_DEVICES", "")
                .Split(';')
                .Where(d => d.Contains("="))
                .Select(d => new BluetoothDevice(d.Substring(0, d.IndexOf('=')), d.Substring(d.IndexOf('=') + 1)))
                .ToList();

        public bool CancelDiscovery()
        {
            IsDiscovering = false;
            return true;
        }
    }

    public class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }

        public string Address { get; }

        /// <summary>
        /// Always empty here; Android returns the device's cached service UUIDs, or null when none
        /// are known.
        /// </summary>
        public ParcelUuid[] GetUuids() => new ParcelUuid[0];

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this);
    }

    public class BluetoothSocket : Java.Lang.Object
    {
        private readonly BluetoothDevice device;

        internal BluetoothSocket(BluetoothDevice device)
        {
            this.device = device;
        }

        public bool IsConnected { get; private set; }

        public Stream InputStream { get; private set; }

        public void Connect()
        {
            // Always throws, so IsConnected and InputStream stay unset.
            throw new IOException("read failed, socket might closed or timeout: " + device.Address + " is not in range of this host");
        }

        public void Close()
        {
            IsConnected = false;
        }
    }
}
