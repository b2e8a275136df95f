/*
 * Base for most requests. It holds the company, requesting user and session, plus SignalR IDs for
 * client and host router status messages.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class RequestMessage
    {
        #region Properties
        public string CompanyName { get; set; }
        public string RequestingUsername { get; set; }
        public Guid SessionID { get; set; }
        public string ClientStatusMessageSignalRID { get; set; }
        public string HostRouterStatusMessageSignalRID { get; set; }

        #endregion
    }
}
