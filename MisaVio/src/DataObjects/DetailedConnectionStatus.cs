namespace MisaVio.DataObjects
{
    /// <summary>Represents the current status of all possible data connections discovered on this device</summary>
    public class DetailedConnectionStatus
    {
        /// <summary>Indicates that a device's cellular signal strength could not be determined</summary>
        public const int CellularSignalStrengthUnknown = -1;
        /// <summary>Indicates that a device's cellular data connection could not be determined</summary>
        public const int CellularDataStateUnknown = -1;
        /// <summary>Indicates that a device is not connected to a cellular data network</summary>
        public const int CellularDataStateDisconnected = 0;
        /// <summary>Indicates that a device is currently establishing a connection to a cellular data network</summary>
        public const int CellularDataStateConnecting = 1;
        /// <summary>Indicates that a device is currently connected to a cellular data network</summary>
        public const int CellularDataStateConnected = 2;
        /// <summary>Indicates that a device's connection to a cellular data network has been suspended by a user or system action</summary>
        public const int CellularDataStateSuspended = 3;
        /// <summary>Indicates that a device's connection to a cellular data network is in the process of being disconnected</summary>
        public const int CellularDataStateDisconnecting = 4;

        /// <summary>Indicates a device has no network activity</summary>
        public const int CellularDataActivityNone = 0;
        /// <summary>Indicates a device is currently receiving data using a cellular data network</summary>
        public const int CellularDataActivityIn = 1;
        /// <summary>Indicates a device is currently sending data using a cellular data network</summary>
        public const int CellularDataActivityOut = 2;
        /// <summary>Indicates a device is currently sending and receiving data using a cellular data network</summary>
        public const int CellularDataActivityInout = 3;
        /// <summary>Indicates network activity on a device has stopped, likely due to the screen being turned off or user action</summary>
        public const int CellularDataActivityDormant = 4;

        /// <summary>Indicates if a Wi-Fi connection is currently active, not if a device is on and discovering connections</summary>
        public bool ActiveWiFiConnection { get; set; }
        /// <summary>Reports the current Wi-Fi connection's link speed, or 0 if no connection is active</summary>
        public int WiFiLinkSpeed { get; set; }
        /// <summary>Indicates the unit used by the Wi-Fi link speed, will be null or empty if no connection is active</summary>
        public string WiFiLinkSpeedUnit { get; set; }
        /// <summary>Reports the current Wi-Fi connection's RSSI value, which is between 0 and (MaxRssiValue - 1) if a connection is active or -1 if not</summary>
        public int WiFiRssi { get; set; }
        /// <summary>Indicates the max RSSI value that could have been reported, will be 0 if no connection is active</summary>
        public int MaxRssiValue { get; set; }

        /// <summary>Indicates if a cellular data connection is detected on the device, not that a data connection is currently active</summary>
        public bool ActiveCellularConnection { get; set; }
        /// <summary>Reports the current signal strength reported by the cellular data network connection</summary>
        public int CellularSignalStrengthLevel { get; set; }
        /// <summary>Indicates if there is an active data state for the mobile data connection. Refer to the MisaVio DetailedConnectionStatus class
        /// constants for possible values</summary>
        public int CellularDataState { get; set; }
        /// <summary>Indicates the current mobile data activity state. Refer to the MisaVio DetailedConnectionStatus class constants for possible values</summary>
        public int CellularDataActivity { get; set; }
    }
}
