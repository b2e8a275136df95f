using System;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Object that represents information about a currently logged in mobile device. Allowing a company to see what's happening on their mobile devices.
    /// </summary>
    public class MobileDeviceInformation
    {
        #region Properties

        public string CompanyName { get; set; }
        /// <summary>
        /// Identifies a device by Guid and keeps two SignalR connection ids, one for server
        /// management and one for diagnostics, which may differ.
        /// </summary>
        public Guid DeviceID { get; set; }

        public string  ApplicationVersion { get; set; }

        public string MobileUser { get; set; }

        public string ServerManagementSignalRID { get; set; }

        public string DiagnosticSignalRID { get; set; }
        #endregion
    }
}
