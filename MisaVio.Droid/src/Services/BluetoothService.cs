/*
 * Lists the devices already bonded with the default Bluetooth adapter, as name and address pairs.
 */
using Android.Bluetooth;
using System.Collections.Generic;
using MisaVio.Services;

namespace MisaVio.Droid.Services
{
    class BluetoothService : IBluetoothService
    {
        public IEnumerable<(string deviceName, string macAddress)> GetPairedDevices()
        {
            List<(string DeviceName, string DeviceAddress)> pairedDevices = new List<(string DeviceName, string DeviceAddress)>();

            // If there is no default adapter, an empty list is returned rather than null.
            if (BluetoothAdapter.DefaultAdapter != null)
            {
                foreach (BluetoothDevice device in BluetoothAdapter.DefaultAdapter.BondedDevices)
                    pairedDevices.Add((device.Name, device.Address));
            }

            return pairedDevices;
        }
    }
}
