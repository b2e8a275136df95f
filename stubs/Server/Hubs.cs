// Stands in for the warehouse server's SignalR side: the ten hubs of BrisaRex VALNETIAHubRoutes that the app
// connects to, with the methods the app invokes answered from the Store.
using System;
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

        /// <summary>
        /// The session the message names; the status message hub connection it names is kept for the server's status pushes.
        /// </summary>
        protected Session FindSession(RequestMessage message)
        {
            var session = message == null ? null : Store.FindSession(message.SessionID, message.RequestingUsername);
            if (session != null)
                session.StatusSignalRID = message.ClientStatusMessageSignalRID ?? session.StatusSignalRID;
            return session;
        }

        /// <summary>
        /// The reply for a request whose session the server does not know.
        /// </summary>
        protected static T Refused<T>() where T : ResponseMessage, new() => new T { Error = true, ErrorCode = 401, ErrorMessage = InvalidSessionMessage };

        /// <summary>
        /// Answers a request for its session under the store's lock; a submit the store refuses comes back as the reply's error.
        /// </summary>
        protected T Answer<T>(RequestMessage message, Func<Session, T> handler) where T : ResponseMessage, new()
        {
            var session = FindSession(message);
            if (session == null)
                return Refused<T>();
            lock (Store)
            {
                try
                {
                    return handler(session);
                }
                catch (StoreException e)
                {
                    return new T { Error = true, ErrorCode = 400, ErrorMessage = e.Message };
                }
            }
        }
    }

    public partial class AssignedJobHub : SessionHub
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

    public partial class InventoryHub : SessionHub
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

    public partial class PickingHub : SessionHub
    {
        public PickingHub(Store store) : base(store) { }
    }

    public partial class ReceivingHub : SessionHub
    {
        public ReceivingHub(Store store) : base(store) { }
    }

    public partial class CountHub : SessionHub
    {
        public CountHub(Store store) : base(store) { }
    }

    public partial class LicensePlateHub : SessionHub
    {
        public LicensePlateHub(Store store) : base(store) { }
    }

    public partial class ManufacturingHub : SessionHub
    {
        public ManufacturingHub(Store store) : base(store) { }
    }

    /// <summary>
    /// Forced logouts are sent to a device through this hub, by the connection it reports here.
    /// </summary>
    public partial class ServerManagementHub : SessionHub
    {
        public ServerManagementHub(Store store) : base(store) { }

        public async Task SendMobileDeviceInformation(MobileDeviceInformationMessage message)
        {
            var session = FindSession(message);
            bool forcedOut;
            lock (Store)
                forcedOut = message != null && Store.ForcedOutSessions.Contains(message.SessionID);
            if (session != null)
                session.DeviceInformation = message.DeviceInformation;
            else if (forcedOut)
                // Forced out while its connection was stopped (the app asleep): the device is told now.
                await Clients.Caller.SendAsync(VALNETIAHubRoutes.ForceLogoutMessage);
        }
    }

    public partial class DiagnosticHub : SessionHub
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

    public partial class StatusMessageHub : SessionHub
    {
        public StatusMessageHub(Store store) : base(store) { }
    }
}
