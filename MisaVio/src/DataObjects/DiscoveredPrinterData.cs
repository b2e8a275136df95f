namespace MisaVio.DataObjects
{
    //A class dedicated to passing data back to or holding data for a page that maintains a list of available Zebra printers
    // The application holds a collection of all printer discovered through whatever methods are implemented
    //Page code must take this data, allow the user to select a printer, and return a printer via a Printer object
    //The Printer object enumerates the possible Zebra printer address types - all direct printer communication methods
    //MUST be added to the method to open a connection to ensure that pages such as
    //inventory ID printing know what connection type and address to use
    public class DiscoveredPrinterData
    {
        /// <summary>Holds the address of a possible printer to communicate with. Can take whatever form is expected by the communication method
        /// or transport layer used, such as a Bluetooth device address, an emulator name, or an IP address plus printer port</summary>
        public string Address { get; set; }
        /// <summary>Some type of names that can be displayed to the user for device selection, such as a Bluetooth device's "friendly name",
        /// a full IP Address or its DNS name, or an emulator name</summary>
        public string FriendlyName { get; set; }
    }
}
