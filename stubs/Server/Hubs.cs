// Stands in for the warehouse server's SignalR side: the ten hubs of 022 VALNETIAHubRoutes that the app
// connects to, with the methods the app invokes answered from the Store.
using System.Linq;
using System.Threading.Tasks;
using BrisaRex;
using BrisaRex.MessageObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.SignalR;

namespace WarehouseServer
{
    /// <summary>
    /// A hub whose methods take a RequestMessage naming the caller's session.
    /// </summary>
    public abstract class SessionHub : Hub
    {
        public const string InvalidSessionMessage = "Session ID is no longer considered valid by the server.";

        protected Store Store { get; }

        protected SessionHub(Store store)
        {
            Store = store;
        }

        protected Session FindSession(RequestMessage message) => message == null ? null : Store.FindSession(message.SessionID, message.RequestingUsername);

        /// <summary>
        /// The reply for a request whose session the server does not know.
        /// </summary>
        protected static T Refused<T>() where T : ResponseMessage, new() => new T { Error = true, ErrorCode = 401, ErrorMessage = InvalidSessionMessage };
    }

    public class AssignedJobHub : SessionHub
    {
        public AssignedJobHub(Store store) : base(store) { }

        public UserAssignmentCountResponseMessage GetAssignedJobCount(RequestMessage message)
        {
            var session = FindSession(message);
            if (session == null)
                return Refused<UserAssignmentCountResponseMessage>();
            lock (Store)
                return new UserAssignmentCountResponseMessage { JobCount = Store.Company.AssignedJobs.TryGetValue(session.User.Username, out var jobs) ? jobs.Count : 0 };
        }
    }

    public class InventoryHub : SessionHub
    {
        public InventoryHub(Store store) : base(store) { }

        public InventoryStatusResponseMessage RequestInventoryStatusList(RequestMessage message)
        {
            if (FindSession(message) == null)
                return Refused<InventoryStatusResponseMessage>();
            lock (Store)
                return new InventoryStatusResponseMessage { InventoryStatuses = Store.Company.InventoryStatuses.ToList() };
        }
    }

    public class PickingHub : SessionHub
    {
        public PickingHub(Store store) : base(store) { }
    }

    public class ReceivingHub : SessionHub
    {
        public ReceivingHub(Store store) : base(store) { }
    }

    public class CountHub : SessionHub
    {
        public CountHub(Store store) : base(store) { }
    }

    public class LicensePlateHub : SessionHub
    {
        public LicensePlateHub(Store store) : base(store) { }
    }

    public class ManufacturingHub : SessionHub
    {
        public ManufacturingHub(Store store) : base(store) { }
    }

    /// <summary>
    /// Forced logouts are sent to a device through this hub, by the connection it reports here.
    /// </summary>
    public class ServerManagementHub : SessionHub
    {
        public ServerManagementHub(Store store) : base(store) { }

        public void SendMobileDeviceInformation(MobileDeviceInformationMessage message)
        {
            var session = FindSession(message);
            if (session != null)
                session.DeviceInformation = message.DeviceInformation;
        }
    }

    public class DiagnosticHub : SessionHub
    {
        public DiagnosticHub(Store store) : base(store) { }

        public async Task<ResponseMessage> JoinMobileAppGroup(RequestMessage message)
        {
            if (FindSession(message) == null)
                return Refused<ResponseMessage>();
            await Groups.AddToGroupAsync(Context.ConnectionId, VALNETIAHubRoutes.MobileAppGroup);
            return new ResponseMessage();
        }
    }

    public class StatusMessageHub : SessionHub
    {
        public StatusMessageHub(Store store) : base(store) { }
    }
}
