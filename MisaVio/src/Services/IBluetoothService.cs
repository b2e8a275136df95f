using System.Collections.Generic;

namespace MisaVio.Services
{
    public interface IBluetoothService
    {
        /// <summary>
        /// Returns the device paired before opening the app
        /// </summary>
        /// <returns>Device List, each element with a (Device Name, Device MAC address)</returns>
        IEnumerable<(string deviceName, string macAddress)> GetPairedDevices();
    }
}
