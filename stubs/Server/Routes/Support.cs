// Part of the warehouse server stand-in: support files and live debug events the app sends, and the
// admin side's pushes to the app (ForceLogout, NewMobileDebugSettings, StartLiveDebugging, StopLiveDebugging,
// GatherSupportFiles, StatusMessage, StatusOperationInfo), sent from a route that answers loopback callers only.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.MessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        /// <summary>
        /// The stand-in's admin route: POST /stand_in/push/{message}?user=name (no user: every session), with the
        /// message's payload (if it has one) as the JSON body.
        /// </summary>
        public const string PushRoute = "/stand_in/push/{message}";

        private static void MapSupport(WebApplication app, Store store)
        {
            app.MapPost(OMWHTTPRoutes.SupportFilesWebRoute, (HttpRequest request) => WithBody<DeviceSupportFilesMessage>(store, request, (session, message) =>
            {
                if (!store.Company.SupportFiles.TryGetValue(session.User.Username, out var files))
                    store.Company.SupportFiles[session.User.Username] = files = new Dictionary<string, byte[]>();
                foreach (var file in message.Files ?? new Dictionary<string, byte[]>())
                    files[file.Key] = file.Value;
                return Json(new ResponseMessage());
            }));

            app.MapPost(PushRoute, async (HttpRequest request, string message, string user, IHubContext<ServerManagementHub> management, IHubContext<DiagnosticHub> diagnostic, IHubContext<StatusMessageHub> status) =>
            {
                if (request.HttpContext.Connection.RemoteIpAddress == null || !IPAddress.IsLoopback(request.HttpContext.Connection.RemoteIpAddress))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                string body = await new System.IO.StreamReader(request.Body).ReadToEndAsync();
                List<Session> sessions;
                lock (store)
                    sessions = store.Company.Users.Where(u => user == null || OwnUser(new Session { User = u }, user)).SelectMany(store.SessionsOf).ToList();
                int sent = 0;
                foreach (var session in sessions)
                {
                    var device = session.DeviceInformation;
                    switch (message)
                    {
                        case VALNETIAHubRoutes.ForceLogoutMessage:
                            store.EndSession(session.SessionID);
                            lock (store)
                                store.ForcedOutSessions.Add(session.SessionID);
                            await Push(management, device?.ServerManagementSignalRID, message);
                            break;
                        case VALNETIAHubRoutes.NewMobileDebugSettingsMessage:
                            var settings = JsonConvert.DeserializeObject<MobileDebugSettingsResponseMessage>(body) ?? store.Company.DebugSettings;
                            store.Company.DebugSettings = settings;
                            await Push(management, device?.ServerManagementSignalRID, message, settings);
                            break;
                        case VALNETIAHubRoutes.StartLiveDebuggingMessage:
                        case VALNETIAHubRoutes.StopLiveDebuggingMessage:
                        case VALNETIAHubRoutes.GatherSupportFilesMessage:
                            await Push(diagnostic, device?.DiagnosticSignalRID, message);
                            break;
                        case VALNETIAHubRoutes.StatusMessage:
                            var statusMessage = JsonConvert.DeserializeObject<ServerStatusMessage>(body) ?? new ServerStatusMessage();
                            statusMessage.SignalRClientID = session.StatusSignalRID;
                            await Push(status, session.StatusSignalRID, message, statusMessage);
                            break;
                        case VALNETIAHubRoutes.StatusOperationInfoMessage:
                            var info = JsonConvert.DeserializeObject<ServerOperationStatusInfo>(body) ?? new ServerOperationStatusInfo();
                            info.SignalRClientID = session.StatusSignalRID;
                            await Push(status, session.StatusSignalRID, message, info);
                            break;
                        default:
                            return Bad("The server does not push '" + message + "'.");
                    }
                    sent++;
                }
                return Json(new { Sessions = sent });
            });
        }

        private static async Task Push<THub>(IHubContext<THub> hub, string connectionID, string message, params object[] arguments) where THub : Hub
        {
            if (connectionID != null)
                await hub.Clients.Client(connectionID).SendCoreAsync(message, arguments);
        }
    }

    public partial class DiagnosticHub
    {
        /// <summary>
        /// Live debugging: the app's log events are kept as they arrive.
        /// </summary>
        public void SendDeviceDebugEvent(DeviceDebugEventMessage message)
        {
            if (FindSession(message) != null)
                lock (Store)
                    Store.Company.DeviceDebugEvents.Add(message.DebugEvent);
        }
    }
}
