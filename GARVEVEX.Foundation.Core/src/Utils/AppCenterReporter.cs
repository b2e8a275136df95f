/*
 * Base class that sets up App Center crash reporting and analytics for a subclass, which supplies
 * the platform keys, the start-up event properties and the event listener. Init starts both
 * services at most once per process. It installs the crash attachment and confirmation callbacks,
 * sets the device name as the user id, starts the SDK and sends an App_Started event. Crash
 * reports carry an app info text and, when storage permission is granted, a zip of the latest log
 * files. Events flagged single are sent once per event name, tracked in a static set that every
 * subclass shares.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Core.Utils
{
    public abstract class AppCenterReporter : IAppCenterReporterService
    {
        /// <summary>
        /// Holds the names of events already sent with single set; it is static, so it covers every
        /// reporter instance for the life of the process.
        /// </summary>
        private static readonly HashSet<string> loggedEvents = new HashSet<string>();
        protected static ILoggerService Logger = new PrefixLoggerProxy("AppCenter");

        protected abstract string IOSKey { get; }
        protected abstract string AndroidKey { get; }
        protected abstract Dictionary<string, string> GetAppStartedParams();
        protected abstract void LoadAppEventListener();

        /// <summary>
        /// 1024 * 1024 = 1,048,576, passed to PackFiles as its size argument when the logs are
        /// zipped.
        /// </summary>
        protected virtual int MaxFileSize => 1024 * 1024;
        protected virtual string AppInfoFileName => "AppInfo.txt";
        protected virtual string LogZipFileName => "AppLog.zip";
        protected virtual string DeviceId => Resolver.Resolve<IPlatformService>().DeviceName;

        protected virtual void SetCrashNotifyOption()
        {
            Crashes.NotifyUserConfirmation(UserConfirmation.AlwaysSend);
        }

        public async Task Init()
        {
            // When the SDK is already configured Init does nothing, so repeated calls neither
            // re-register callbacks nor resend App_Started.
            if (!AppCenter.Configured)
            {
                // The crash callbacks are installed and the last-session check is awaited before
                // Start; the user id is also set before Start.
                Type crashes = await SetupCrashes();
                Type analytics = SetupAnalytics();
                AppCenter.SetUserId(DeviceId);
                // The app secret string joins both platform keys, for example
                // ios=<IOSKey>;android=<AndroidKey>.
                AppCenter.Start($"ios={IOSKey};android={AndroidKey}", crashes, analytics);
                AddAppStartedParams();
            }
        }

        protected virtual void AddAppStartedParams()
        {
            // App_Started is sent without the single flag. An exception from the subclass
            // properties is logged and does not abort Init.
            try
            {
                TrackEvent("App_Started", GetAppStartedParams(), false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Error adding app started params to AppCenter");
            }
        }

        protected virtual (byte[] content, string contentType) GetLogContent()
        {
            // Without storage permission no files are read, and the empty byte array that results
            // is treated by the crash callback as having no log attachment.
            if (Resolver.Resolve<IPermissionService>().HasStoragePermission)
            {
                var fileService = Resolver.Resolve<IFileService>();
                var files = Logger.GetLastLogFiles().ToList();
                var zipFileName = Path.Combine(Resolver.Resolve<IFileService>().GetPublicPath(), LogZipFileName);
                fileService.PackFiles(zipFileName, files, MaxFileSize, true);
                return (fileService.ReadFileContent(zipFileName), "application/zip");
            }
            return (new byte[0], string.Empty);
        }

        protected async Task<Type> SetupCrashes(bool includeLogFiles = true)
        {
            AppCenter.LogLevel = Microsoft.AppCenter.LogLevel.Info;

            // Runs when a crash report is sent and builds a new list each time, so the attachments
            // reflect the state at send time.
            Crashes.GetErrorAttachments = (ErrorReport report) =>
            {
                var list = new List<ErrorAttachmentLog>();

                string jsonAppInfo = Resolver.Resolve<IAppInfoUtil>()?.BuildJsonAppInfo();
                if (jsonAppInfo != null)
                {
                    list.Add(ErrorAttachmentLog.AttachmentWithText(jsonAppInfo, AppInfoFileName));
                }

                if (includeLogFiles)
                {
                    // A failure while packing the logs is only logged as a warning, so the report
                    // still goes out with the app info attachment.
                    try
                    {
                        var (content, contentType) = GetLogContent();
                        if (content.Length > 0)
                        {
                            list.Add(ErrorAttachmentLog.AttachmentWithBinary(content, LogZipFileName, contentType));
                        }
                    }
                    catch
                    {
                        Resolver.Resolve<ILoggerService>().Warning("Unable to attach log files for the last reported crash");
                    }
                }

                return list;
            };

            // Invoked when a report awaits user confirmation. The default SetCrashNotifyOption
            // answers AlwaysSend at once, and a subclass can override it to ask the user instead.
            Crashes.ShouldAwaitUserConfirmation = () =>
            {
                SetCrashNotifyOption();
                return true;
            };

            // The result is only logged; whether the last session crashed does not change the
            // setup.
            bool hasCrashed = await Crashes.HasCrashedInLastSessionAsync();
            Logger.Information("Crashes started");
            Logger.Information("Last app exit: " + (hasCrashed ? "ABNORMAL" : "normal"));

            return typeof(Crashes);
        }

        protected Type SetupAnalytics()
        {
            LoadAppEventListener();
            return typeof(Analytics);
        }

        public virtual void AddEvent(string eventName, string paramKey, string paramValue, bool single = false)
        {
            TrackEvent(eventName, paramKey, paramValue, single);
        }

        public virtual void AddEvent(string eventName, Dictionary<string, string> properties, bool single = false)
        {
            TrackEvent(eventName, properties, single);
        }

        protected static void TrackEvent(string eventName, string paramKey, string paramValue, bool single = false)
        {
            TrackEvent(eventName, new Dictionary<string, string> { { paramKey, paramValue } }, single);
        }

        protected static void TrackEvent(string eventName, Dictionary<string, string> properties, bool single)
        {
            bool track = true;
            // With single set, the first call for a name records it and sends the event, and later
            // calls with that name only log a debug line. Without single, every call is sent.
            if (single)
            {
                if (!loggedEvents.Contains(eventName))
                {
                    loggedEvents.Add(eventName);
                }
                else
                {
                    track = false;
                    Logger.Debug($"Event {eventName} was already tracked");
                }
            }

            if (track)
            {
                Analytics.TrackEvent(eventName, properties);
            }
        }

        protected static void TrackError(Exception exception, Dictionary<string, string> properties)
        {
            // Errors are tracked with an empty attachment array, so the log zip built for crash
            // reports is not added here.
            Crashes.TrackError(exception, properties, new ErrorAttachmentLog[] { });
        }

        protected static void TrackError(Exception exception, string paramKey, string paramValue)
        {
            TrackError(exception, new Dictionary<string, string> { { paramKey, paramValue } });
        }

        protected Type SetupPushNotifications()
        {
            // Always returns null, and Init does not call it.
            return null;
        }
    }
}
