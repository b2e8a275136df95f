/*
 * Drives a Zebra DataWedge scanner entirely through broadcast intents. Outgoing commands are built
 * as Android Intents and Bundles and sent through the application context, and the nested
 * BroadcastReceiver turns scan events, command results and notifications back into calls on this
 * service. On resume the service clears its profile cache, enables DataWedge, registers for
 * notifications, asks for the profile list and schedules delayed checks for the active profile and
 * for the app's own profile. Profile knowledge lives in ProfileDict keyed by name, with
 * ActiveProfile marking one entry; each response updates an entry and may call
 * ActionCorrectPropertiesIfNeeded, which sends the next configuration step. OnPause unregisters,
 * stops the receiver and cancels pending delayed checks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Util;
using GARVEVEX.Foundation.Core;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;
using UnityExt = GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    public partial class ZebraDataWedgeScanningService : AbstractScanningService
    {
        /// <summary>
        /// Resolved once in the constructor from IPlatformService; used as the profile name in
        /// ActionCreateNewProfile and as the value of the CREATE_PROFILE request.
        /// </summary>
        private readonly string appName;
        /// <summary>
        /// Backing field for ActiveProfile; only the property setter should change it so the
        /// IsActive flags stay consistent.
        /// </summary>
        private ZebraDataWedgeScanningService.DWProfile activeProfile;
        /// <summary>
        /// Forces the first EnableScanner call to broadcast even when the requested state equals
        /// the current Enabled value (false after construction), so DataWedge receives an explicit
        /// plugin state at least once.
        /// </summary>
        private bool initialIntentSent;
        /// <summary>
        /// Sticky once set: after any configuration with length filters has been sent, later
        /// barcode configurations keep writing length keys, sending (0, 0) for symbologies that no
        /// longer have a filter.
        /// </summary>
        private bool lengthFiltersInUse;
        private const int DATAWEDGE_MAX_LENGTH = 55; // max individual length filter allowed by Datawedge

        public override string ServiceName => "Zebra DataWedge";

        private bool Initialized { get; set; }

        private bool Enabled { get; set; }

        /// <summary>
        /// Set to true by the receiver on every intent it gets and reset in OnPause;
        /// CheckActiveProfileAfterDelay asks for the active profile again while it is still false.
        /// </summary>
        public bool ResponseReceived { get; internal set; }

        /// <summary>
        /// Remembers the profile named in the last association request, because the success path of
        /// a TRY_ASSOCIATE_APP result carries no profile name; cleared when that association fails.
        /// </summary>
        public string LastProfileNameToTryAssociateApp { get; set; } = string.Empty;

        /// <summary>
        /// Built lazily with defaults by InitSymbologyConfig, or replaced by SetSymbologyConfig;
        /// read when building the barcode plugin bundle.
        /// </summary>
        private SymbologyConfig SymConfig { get; set; }

        /// <summary>
        /// Setting this clears IsActive on the previous profile, marks the new one active and
        /// immediately runs ActionCorrectPropertiesIfNeeded, so assigning a profile can send
        /// DataWedge commands. Assigning null, as OnResume does, only deactivates the old entry.
        /// </summary>
        public ZebraDataWedgeScanningService.DWProfile ActiveProfile
        {
            get => activeProfile;
            internal set
            {
                if (activeProfile != null)
                    activeProfile.IsActive = false;
                activeProfile = value;
                if (activeProfile == null)
                    return;
                activeProfile.IsActive = true;
                ActionCorrectPropertiesIfNeeded();
            }
        }

        /// <summary>
        /// One receiver instance for the service's lifetime; InitializeScanner starts it and
        /// DisconnectScanner stops it, and IsRunning guards both so it is never registered twice.
        /// </summary>
        private readonly BroadcastReceiver broadcastReceiver = new BroadcastReceiver();
        /// <summary>
        /// Supplies the tokens passed to the delayed checks scheduled in OnResume; OnPause cancels
        /// it so those checks are skipped once the app is paused.
        /// </summary>
        private ReusableCancellationTokenSource rcts = new ReusableCancellationTokenSource();

        /// <summary>
        /// Cache of known DataWedge profiles keyed by name, replaced with an empty dictionary on
        /// each OnResume and refilled from profile lists, notifications and command results.
        /// </summary>
        private Dictionary<string, ZebraDataWedgeScanningService.DWProfile> ProfileDict { get; set; } =
            new Dictionary<string, ZebraDataWedgeScanningService.DWProfile>();

        /// <summary>
        /// Translates between Symbology values and DataWedge decoder keys and label types, both for
        /// outgoing decoder settings and for incoming scans.
        /// </summary>
        private ZebraDataWedgeSymbologyMap SymMap { get; } = new ZebraDataWedgeSymbologyMap();

        /// <summary>
        /// Starts disabled and uninitialized; the receiver is only started later through
        /// InitializeScanner. Requires an IPlatformService to be registered in the resolver.
        /// </summary>
        public ZebraDataWedgeScanningService()
        {
            Initialized = false;
            Enabled = false;
            appName = UnityExt.Resolver.Resolve<IPlatformService>().AppName;
        }

        /// <summary>
        /// Broadcasts only when the requested state differs from Enabled or no enable intent has
        /// been sent yet, initializing the receiver first if needed. Example: on a fresh instance
        /// EnableScanner(false) sends DISABLE_PLUGIN once; a second EnableScanner(false) sends
        /// nothing. The return value is whether the receiver started, not whether scanning is
        /// enabled.
        /// </summary>
        public override bool EnableScanner(bool enable)
        {
            if (Enabled != enable || !initialIntentSent)
            {
                Enabled = enable;
                if (!Initialized)
                    InitializeScanner();
                Logger.Debug(
                    "EnableScanner - was " + EnabledStr(Enabled) + ", setting to " + EnabledStr(enable),
                    Array.Empty<object>());
                SendIntent(IntentWithEnableScannerExtra(enablingScanner: enable));
                initialIntentSent = true;
            }

            // False when InitializeScanner threw, even though the enable intent was still
            // broadcast.
            return Initialized;
        }

        private string EnabledStr(bool enabled) => enabled ? "enabled" : "disabled";

        /// <summary>
        /// Idempotent: returns at once when already initialized with a running receiver. A failure
        /// to register the receiver is logged rather than thrown and leaves Initialized false,
        /// which also stops DelayedAction from running its actions.
        /// </summary>
        public override void InitializeScanner()
        {
            if (Initialized && broadcastReceiver.IsRunning)
                return;
            try
            {
                Logger.Information(nameof(InitializeScanner));
                if (!broadcastReceiver.IsRunning)
                    broadcastReceiver.Start(this);
                Initialized = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, nameof(InitializeScanner));
                Initialized = false;
            }
        }

        /// <summary>
        /// Connecting is the same as initializing: starting the receiver is all the connection this
        /// service needs.
        /// </summary>
        public override void ConnectScanner() => InitializeScanner();

        public override void ShutdownScanner()
        {
            DisconnectScanner();
        }

        /// <summary>
        /// No-op unless initialized. If unregistering throws, the error is logged and Initialized
        /// stays true.
        /// </summary>
        public override void DisconnectScanner()
        {
            if (!Initialized)
                return;
            Logger.Information(nameof(DisconnectScanner));
            try
            {
                if (broadcastReceiver.IsRunning)
                    broadcastReceiver.Stop();
                Initialized = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, nameof(DisconnectScanner));
            }
        }

        /// <summary>
        /// Always reports a physical scanner; DataWedge devices are assumed to have one.
        /// </summary>
        public override bool HasPhysicalScanner() => true;

        public override bool IsEnabled() => Enabled;

        /// <summary>
        /// The cache is emptied before any request goes out so that the answers (profile list,
        /// active profile, notifications) rebuild it from scratch. The two delayed checks use
        /// tokens from rcts, so a pause within their delays cancels them.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            ActiveProfile = null;
            ProfileDict = new Dictionary<string, ZebraDataWedgeScanningService.DWProfile>();
            ActionEnableDataWedge();
            RegisterForAllNotifications();
            ActionGetProfilesList();
            CheckActiveProfileAfterDelay(rcts.GetToken());
            CheckProfileExistsAfterDelay(rcts.GetToken());
        }

        /// <summary>
        /// Fire-and-forget retry: after the delay (1000 ms by default) asks DataWedge for the
        /// active profile again if no intent has arrived since resume or no profile has become
        /// active.
        /// </summary>
        private void CheckActiveProfileAfterDelay(
            CancellationToken token,
            int delayInMs = 1000)
        {
            string actionString = $"GetActiveProfile after {delayInMs} ms";
            DelayedAction(
                    () =>
                    {
                        if (!ResponseReceived || ActiveProfile == null)
                        {
                            Logger.Debug($"{actionString} - Getting Active Profile");
                            ActionGetActiveProfile();
                        }
                        else
                            Logger.Debug($"{actionString} - Skipping action");
                    },
                    token,
                    actionString,
                    delayInMs)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// After the delay (5000 ms by default) creates or updates the app's own profile when no
        /// profile is active or the active one is known to be default, for example after an
        /// association attempt answered with OPERATION_NOT_ALLOWED.
        /// </summary>
        private void CheckProfileExistsAfterDelay(
            CancellationToken token,
            int delayInMs = 5000)
        {
            string actionString = $"CheckProfileExists after {delayInMs} ms";
            DelayedAction(
                    () =>
                    {
                        if (ActiveProfile == null || ActiveProfile.IsDefault.HasValue && ActiveProfile.IsDefault.Value)
                        {
                            Logger.Debug($"{actionString} - Creating New Profile");
                            ActionCreateNewProfile();
                        }
                        else
                            Logger.Debug($"{actionString} - Skipping action");
                    },
                    token,
                    actionString,
                    delayInMs)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the action on a thread-pool continuation after the delay. The token is given to
        /// ContinueWith and checked again inside, so a cancel before or during scheduling skips the
        /// action. The action also runs only while the receiver is registered, since DataWedge
        /// answers could not be received otherwise. Callers in this class discard the returned
        /// task.
        /// </summary>
        public Task DelayedAction(
            Action action,
            CancellationToken token,
            string actionString,
            int delayInMs)
        {
            string logAlias = nameof(DelayedAction);
            Logger.Debug($"{logAlias}: Scheduling {actionString}");
            return Task.Delay(delayInMs)
                .ContinueWith(
                    t =>
                    {
                        if (token.IsCancellationRequested)
                        {
                            Logger.Debug($"{logAlias}: Cancelled {actionString}");
                            return;
                        }

                        if (Initialized && broadcastReceiver.IsRunning)
                        {
                            Logger.Debug($"{logAlias}: Running {actionString}");
                            action?.Invoke();
                        }
                        else
                        {
                            Logger.Debug(
                                $"{logAlias}: Couldn't run {actionString} [not initialized or broadcastReceiver not running]");
                        }
                    },
                    token);
        }

        /// <summary>
        /// Notifications are unregistered before the receiver stops. Resetting ResponseReceived
        /// makes the next resume's delayed check request the active profile again, and cancelling
        /// rcts drops checks still waiting.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            // Passing false skips the enable toggling that registration does, so only the three
            // unregister broadcasts are sent.
            RegisterForAllNotifications(false);
            DisconnectScanner();
            ResponseReceived = false;
            rcts.Cancel();
        }

        /// <summary>
        /// Sent first on resume so the later profile and notification requests reach an enabled
        /// DataWedge.
        /// </summary>
        public void ActionEnableDataWedge()
        {
            SendIntent(
                "com.symbol.datawedge.api.ACTION",
                "com.symbol.datawedge.api.ENABLE_DATAWEDGE",
                "true");
        }

        /// <summary>
        /// The answer comes back as a RESULT_GET_ACTIVE_PROFILE extra, handled in the receiver's
        /// last branch, which then sets ActiveProfile or re-runs ActionCorrectPropertiesIfNeeded.
        /// </summary>
        public void ActionGetActiveProfile()
        {
            SendIntent(
                "com.symbol.datawedge.api.ACTION",
                "com.symbol.datawedge.api.GET_ACTIVE_PROFILE",
                string.Empty);
        }

        /// <summary>
        /// Sends at most one next step for the active profile, and the response to that step leads
        /// back here through UpdateDictWithProfile. Order: unknown name asks for the active
        /// profile; no association request and unknown default status tries association; known
        /// non-default without an update response sends the profile update; otherwise, if the
        /// scanner state is unknown, EnableScanner(Enabled) is called, which broadcasts only if no
        /// enable intent has been sent yet. Example: new profile "X" is associated, the success
        /// sets IsDefault false, the next pass updates it, and the update results reach the scanner
        /// step.
        /// </summary>
        private void ActionCorrectPropertiesIfNeeded()
        {
            Logger.Debug("{0} triggered", nameof(ActionCorrectPropertiesIfNeeded));
            if (ActiveProfile == null || string.IsNullOrEmpty(ActiveProfile.Name))
            {
                ActionGetActiveProfile();
            }
            else
            {
                // An AssociateRequestTime means a request is still waiting, so association is not
                // sent twice; the response setter clears it again.
                if (!ActiveProfile.AssociateRequestTime.HasValue && !ActiveProfile.IsDefault.HasValue)
                {
                    ActionTryAssociateApp(ActiveProfile);
                    return;
                }

                // Default profiles are never reconfigured here; they stop at the scanner step and
                // are handled by CheckProfileExistsAfterDelay creating the app profile.
                if (!ActiveProfile.UpdateResponseTime.HasValue && ActiveProfile.IsDefault.HasValue &&
                    !ActiveProfile.IsDefault.Value)
                {
                    ActionUpdateProfile(ActiveProfile);
                    return;
                }

                // ScannerEnabled reads as null when the value is more than 5 seconds old, so this
                // step repeats after that time.
                if (ActiveProfile.ScannerEnabled.HasValue)
                    return;
                EnableScanner(Enabled);
            }
        }

        /// <summary>
        /// Merges a DataWedge response into the cache. An unknown name is only added through
        /// AddProfile, and since the lookup then left dwProfile null, no follow-up step runs. For a
        /// known profile, a default status counts as an association response, a scanner state is
        /// stored with a fresh timestamp and an update flag stamps UpdateResponseTime.
        /// </summary>
        public void UpdateDictWithProfile(
            string profileName,
            bool? isDefault = null,
            bool? isScannerEnabled = null,
            bool? isUpdated = null)
        {
            LogTriggeredMethod(nameof(UpdateDictWithProfile), profileName, isDefault, isScannerEnabled, isUpdated);
            ZebraDataWedgeScanningService.DWProfile dwProfile;
            if (!ProfileDict.TryGetValue(profileName, out dwProfile))
                AddProfile(profileName, isDefault, isScannerEnabled, isUpdated);
            else
            {
                if (isDefault.HasValue)
                {
                    dwProfile.AssociateResponseTime = DateTime.Now;
                    dwProfile.IsDefault = isDefault;
                }

                if (isScannerEnabled.HasValue)
                {
                    dwProfile.ScannerEnabled = isScannerEnabled;
                    bool enabled = Enabled;
                    bool? nullable = isScannerEnabled;
                    bool valueOrDefault = nullable.GetValueOrDefault();
                    // HasValue is always true here, so this resends the desired state whenever
                    // DataWedge reports a different one. Example: Enabled is false and a SCANNING
                    // notification arrives as true, so DISABLE_PLUGIN is sent again.
                    if (!(enabled == valueOrDefault & nullable.HasValue))
                        SendIntent(IntentWithEnableScannerExtra(enablingScanner: Enabled));
                }

                if (isUpdated.HasValue)
                    dwProfile.UpdateResponseTime = DateTime.Now;
                Logger.Debug("##" + (dwProfile?.ToString() + "##"), Array.Empty<object>());
            }

            // Only the active profile drives further commands; inactive entries are just recorded.
            if (dwProfile == null || !dwProfile.IsActive)
                return;
            ActionCorrectPropertiesIfNeeded();
        }

        /// <summary>
        /// Sends a SET_CONFIG that puts this package, for all activities, into the profile's
        /// APP_LIST, tagged TRY_ASSOCIATE_APP. The receiver maps success and APP_ALREADY_ASSOCIATED
        /// to IsDefault false and OPERATION_NOT_ALLOWED to true. AssociateRequestTime is stamped
        /// after sending so ActionCorrectPropertiesIfNeeded does not repeat the request.
        /// </summary>
        public void ActionTryAssociateApp(ZebraDataWedgeScanningService.DWProfile profile)
        {
            if (profile == null)
                return;
            Logger.Debug("{0} triggered, profileName {1}", nameof(ActionTryAssociateApp), profile.Name);
            LastProfileNameToTryAssociateApp = profile.Name;
            SendIntentWithConfig(CreateProfileAndAppConfig(profile.Name), "TRY_ASSOCIATE_APP");
            profile.AssociateRequestTime = DateTime.Now;
        }

        /// <summary>
        /// Configures a profile with up to three broadcasts: an optional CREATE_PROFILE carrying
        /// appName, then the INTENT plugin settings and the BARCODE plugin settings, each as a
        /// SET_CONFIG with its own command identifier so the receiver can mark the profile updated.
        /// A second call within 2 seconds of the last request is ignored. createNew also sets the
        /// enable extra on the intent-plugin broadcast and makes the barcode bundle include
        /// decoders.
        /// </summary>
        public void ActionUpdateProfile(
            ZebraDataWedgeScanningService.DWProfile profile,
            bool createNew = false,
            bool updateSymbologies = false)
        {
            Logger.Debug(
                $"ActionUpdateProfile -- createNew: {createNew}  updateSymbologies: {updateSymbologies}",
                Array.Empty<object>());
            // Subtracting a null DateTime? gives a null TimeSpan?, so a profile never updated
            // passes this throttle.
            TimeSpan? nullable = DateTime.Now - profile.UpdateRequestTime;
            if (nullable.HasValue && nullable.Value < TimeSpan.FromSeconds(2.0))
            {
                Logger.Debug("ActionUpdateProfile too soon", Array.Empty<object>());
            }
            else
            {
                // Only used to label the log lines below.
                var str = createNew ? nameof(ActionCreateNewProfile) : nameof(ActionUpdateProfile);
                if (!createNew)
                {
                    nullable = DateTime.Now - profile.UpdateResponseTime;
                    if (nullable.HasValue && nullable.Value < TimeSpan.FromSeconds(5.0))
                    {
                        Logger.Debug(
                            "{0}: {1} cancelled, scheduling for later",
                            str,
                            nameof(ActionUpdateProfile));
                        ActionUpdateProfile(profile);
                        return;
                    }
                }

                Logger.Debug(str + ": ActionUpdateProfile", Array.Empty<object>());
                // CREATE_PROFILE uses appName while the configs use profile.Name; from
                // ActionCreateNewProfile both are the same name.
                if (createNew)
                    SendIntent(
                        "com.symbol.datawedge.api.ACTION",
                        "com.symbol.datawedge.api.CREATE_PROFILE",
                        appName);
                // Each SET_CONFIG bundle here carries a single PLUGIN_CONFIG, so the INTENT and
                // BARCODE plugins go out as separate broadcasts and their results come back
                // separately.
                var intent = CreateProfileAndAppConfig(profile.Name);
                intent.PutBundle("PLUGIN_CONFIG", CreateProfileIntentConfig());
                SendIntentWithConfig(
                    intent,
                    createNew ? "CREATE_NEW_PROFILE_INTENT" : "UPDATE_CUSTOM_PROFILE_INTENT",
                    createNew);
                // A fresh bundle is built because the first one was already handed to a broadcast
                // with the INTENT plugin inside it.
                intent = CreateProfileAndAppConfig(profile.Name);
                intent.PutBundle("PLUGIN_CONFIG", CreateProfileBarcodeConfig(createNew, updateSymbologies));
                SendIntentWithConfig(
                    intent,
                    createNew ? "CREATE_NEW_PROFILE_BARCODE" : "UPDATE_CUSTOM_PROFILE_BARCODE");
                // Stamped after sending; this is the value the 2-second throttle above compares
                // against.
                profile.UpdateRequestTime = DateTime.Now;
                EnableScanner(Enabled);
            }
        }

        /// <summary>
        /// Replaces any cached entry for appName with a new non-default DWProfile, so its throttle
        /// timestamps start empty. createNew is true only when the name was not cached: on a first
        /// run CREATE_PROFILE is sent and decoders are included, while for a known profile only the
        /// two UPDATE configurations go out and decoders are included only when updateSymbologies
        /// is true.
        /// </summary>
        public void ActionCreateNewProfile(bool updateSymbologies = false)
        {
            Logger.Debug("{0} running", nameof(ActionCreateNewProfile));
            bool flag = ProfileDict.ContainsKey(appName);
            if (flag)
                ProfileDict.Remove(appName);
            var dwProfile = new ZebraDataWedgeScanningService.DWProfile(appName, false);
            if (ProfileDict.TryAdd(appName, dwProfile))
                ActionUpdateProfile(dwProfile, !flag, updateSymbologies);
            else
                Logger.Debug("couldn't create a new profile", Array.Empty<object>());
        }

        /// <summary>
        /// Each name in the RESULT_GET_PROFILES_LIST answer is added to the cache through
        /// AddProfile, without activating any of them.
        /// </summary>
        public void ActionGetProfilesList()
        {
            SendIntent(
                "com.symbol.datawedge.api.ACTION",
                "com.symbol.datawedge.api.GET_PROFILES_LIST",
                string.Empty);
        }

        /// <summary>
        /// The bundle names this package and the notification type; the register flag only picks
        /// which DataWedge extra key carries it.
        /// </summary>
        public void RegisterForNotification(string notificationType, bool register)
        {
            var bundle = new Bundle();
            bundle.PutString("com.symbol.datawedge.api.APPLICATION_NAME", global::Android.App.Application.Context.PackageName);
            bundle.PutString("com.symbol.datawedge.api.NOTIFICATION_TYPE", notificationType);
            var intent = new Intent("com.symbol.datawedge.api.ACTION");
            intent.PutExtra(register ? "com.symbol.datawedge.api.REGISTER_FOR_NOTIFICATION" : "com.symbol.datawedge.api.UNREGISTER_FOR_NOTIFICATION", bundle);
            SendIntent(intent);
        }

        public void RegisterForProfileSwitch(bool register = true)
        {
            RegisterForNotification("PROFILE_SWITCH", register);
        }

        public void RegisterForScannerStatus(bool register = true)
        {
            RegisterForNotification("SCANNER_STATUS", register);
        }

        public void RegisterForConfigurationUpdate(bool register = true)
        {
            RegisterForNotification("CONFIGURATION_UPDATE", register);
        }

        /// <summary>
        /// When registering, temporarily calls EnableScanner(true) and then restores the previous
        /// state. Example: with Enabled false this sends ENABLE_PLUGIN (starting the receiver if
        /// needed), the three registrations, then DISABLE_PLUGIN. Unregistering leaves the enable
        /// state alone.
        /// </summary>
        public void RegisterForAllNotifications(bool register = true)
        {
            bool enabled = Enabled;
            if (register)
                EnableScanner(true);
            RegisterForProfileSwitch(register);
            RegisterForScannerStatus(register);
            RegisterForConfigurationUpdate(register);
            if (register)
                EnableScanner(enabled);
        }

        /// <summary>
        /// Builds the outer SET_CONFIG bundle: profile name, enabled, CONFIG_MODE UPDATE, and an
        /// APP_LIST with one entry for this package and all activities ("*"). Callers add their own
        /// PLUGIN_CONFIG before sending; bundle2 is the same object as bundle1.
        /// </summary>
        public Bundle CreateProfileAndAppConfig(string profileName)
        {
            var bundle = new Bundle();
            bundle.PutString("PACKAGE_NAME", global::Android.App.Application.Context.PackageName);
            bundle.PutStringArray("ACTIVITY_LIST", new string[1] { "*" });
            var bundle1 = new Bundle();
            bundle1.PutString("PROFILE_NAME", profileName);
            bundle1.PutString("PROFILE_ENABLED", "true");
            bundle1.PutString("CONFIG_MODE", "UPDATE");
            Bundle bundle2 = bundle1;
            string parameter = "APP_LIST";
            var bundleArray = new IParcelable[1] { bundle };
            bundle2.PutParcelableArray(parameter, bundleArray);
            return bundle1;
        }

        /// <summary>
        /// Routes scans to the intent output with action device.scanner.EVENT, the action the
        /// receiver's filter listens for and OnReceive hands to ReadBarcode. RESET_CONFIG false
        /// leaves the plugin's other settings as they are.
        /// </summary>
        public Bundle CreateProfileIntentConfig()
        {
            var bundle = new Bundle();
            bundle.PutString("intent_output_enabled", "true");
            bundle.PutString("intent_action", "device.scanner.EVENT");
            bundle.PutString("intent_category", "");
            bundle.PutString("intent_delivery", "2");
            var bundle1 = new Bundle();
            bundle1.PutString("PLUGIN_NAME", "INTENT");
            bundle1.PutString("RESET_CONFIG", "false");
            bundle1.PutBundle("PARAM_LIST", bundle);
            return bundle1;
        }

        /// <summary>
        /// Always turns scanner input on. Decoder keys are added only when includeDecoders or
        /// updateSymbologies is set: each supported symbology with a DataWedge code is written if
        /// enabled, and disabled ones are written only under updateSymbologies. Example: with only
        /// includeDecoders, an enabled QR code gets "True" and a disabled decoder is skipped,
        /// keeping its device setting; bool.ToString gives "True" and "False".
        /// </summary>
        public Bundle CreateProfileBarcodeConfig(bool includeDecoders, bool updateSymbologies)
        {
            Logger.Debug($"CreateProfileBarcodeConfig includeDecoders: {includeDecoders}", Array.Empty<object>());
            Bundle barcodeProps = new Bundle();
            barcodeProps.PutString("scanner_input_enabled", "true");
            if (includeDecoders | updateSymbologies)
            {
                barcodeProps.PutString("scanner_selection", "auto");
                // No-op once SymConfig exists, so a configuration set through SetSymbologyConfig
                // is kept.
                InitSymbologyConfig();
                SymConfig.GetSupportedSymbologies().ForEach(
                    sym =>
                    {
                        string code = SymMap.GetCode(sym);
                        if (string.IsNullOrEmpty(code))
                            return;
                        bool flag = SymConfig.IsEnabled(sym);
                        if (!(flag | updateSymbologies))
                            return;
                        barcodeProps.PutString(code, flag.ToString());
                        AddNativeLengthFilter(barcodeProps, sym, code);
                    });
                LogBundle("Decoder bundle", barcodeProps);
            }
            var bundle = new Bundle();
            bundle.PutString("PLUGIN_NAME", "BARCODE");
            bundle.PutString("RESET_CONFIG", "false");
            bundle.PutBundle("PARAM_LIST", barcodeProps);
            return bundle;
        }

        /// <summary>
        /// Writes "&lt;code&gt;_length1" and "&lt;code&gt;_length2". Nothing is written while no
        /// configuration has ever had length filters; once one has, the sticky flag keeps this
        /// active. Valid filters get their max clipped to 55 and min lowered to at most max, for
        /// example (10, 80) becomes (10, 55) and (60, 80) becomes (55, 55); a missing or invalid
        /// filter sends (0, 0).
        /// </summary>
        private void AddNativeLengthFilter(Bundle barcodeProps, Symbology sym, string code)
        {
            void AddLengths(int lth1, int lth2)
            {
                barcodeProps.PutString(code + "_length1", lth1.ToString());
                barcodeProps.PutString(code + "_length2", lth2.ToString());
            }

            if (!SymConfig.HasLengthFilters && !lengthFiltersInUse)
                return;
            lengthFiltersInUse = true;
            // The sticky flag is set before this check, so symbologies without a native filter
            // still switch length handling on.
            if (!SymMap.HasNativeLengthFilter(sym))
                return;
            LengthSpan lengthFilter = SymConfig.GetLengthFilter(sym);
            if (lengthFilter?.IsValid == true)
            {
                int min = lengthFilter.Min;
                int max = lengthFilter.Max;
                if (max > 55)
                {
                    max = 55;
                    if (min > max)
                        min = max;
                    Logger.Warning(
                        $"Truncating {sym} length filter {lengthFilter} to ({min}, {max})",
                        Array.Empty<object>());
                }

                // Receives the unclipped filter, so its warning is about the requested lengths
                // rather than the values sent.
                GARVEVEX.Foundation.Scanning.Utils.LengthLimits.WarnIfOutsideLimits(Logger, sym, lengthFilter);
                AddLengths(min, max);
            }
            else
                AddLengths(0, 0);
        }

        /// <summary>
        /// Debug-only dump of top-level keys with their string values; any error while logging is
        /// swallowed and logged.
        /// </summary>
        private void LogBundle(string label, Bundle bundle)
        {
            if (!(Logger?.IsDebugEnabled ?? false))
                return;
            try
            {
                Java.Lang.StringBuilder stringBuilder = new Java.Lang.StringBuilder(label);
                foreach (string key in bundle.KeySet())
                    stringBuilder.Append("\n   key: " + key + "  value: " + bundle.GetString(key));
                Logger.Debug(stringBuilder.ToString(), Array.Empty<object>());
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Error logging bundle", Array.Empty<object>());
            }
        }

        /// <summary>
        /// Ensures a cache entry exists before making it active; an existing entry is left as is,
        /// because AddProfile with only a name changes nothing on it. Setting ActiveProfile then
        /// starts ActionCorrectPropertiesIfNeeded.
        /// </summary>
        public void ChangeActiveProfile(string profileName)
        {
            AddProfile(profileName);
            ZebraDataWedgeScanningService.DWProfile dwProfile;
            if (!ProfileDict.TryGetValue(profileName, out dwProfile))
                return;
            ActiveProfile = dwProfile;
        }

        /// <summary>
        /// A nullable bool is logged as "True", "False" or "null".
        /// </summary>
        private void LogTriggeredMethod(
            string methodName,
            string profileName,
            bool? isDefault = null,
            bool? isScannerEnabled = null,
            bool? isUpdated = null) =>
            Logger.Debug(
                "{0} triggered, profileName {1}, isDefault {2}, isScannerEnabled {3}, isUpdated {4}",
                methodName,
                profileName,
                isDefault.HasValue ? isDefault.GetValueOrDefault().ToString() : null ?? "null",
                isScannerEnabled.HasValue ? isScannerEnabled.GetValueOrDefault().ToString() : null ?? "null",
                isUpdated.HasValue ? isUpdated.GetValueOrDefault().ToString() : null ?? "null");

        /// <summary>
        /// For a known name, only the values given are written; the scanner state goes through the
        /// setter, which restarts its 5-second freshness, and no request or response times change.
        /// A new entry gets its scanner state through the constructor, which leaves the freshness
        /// time at MinValue, so ScannerEnabled reads null until a notification sets it.
        /// </summary>
        public void AddProfile(
            string profileName,
            bool? isDefault = null,
            bool? isScannerEnabled = null,
            bool? isUpdated = null)
        {
            LogTriggeredMethod(nameof(AddProfile), profileName, isDefault, isScannerEnabled, isUpdated);
            ZebraDataWedgeScanningService.DWProfile dwProfile;
            if (ProfileDict.TryGetValue(profileName, out dwProfile))
            {
                if (isDefault.HasValue)
                    dwProfile.IsDefault = isDefault;
                if (!isScannerEnabled.HasValue)
                    return;
                dwProfile.ScannerEnabled = isScannerEnabled;
            }
            else
            {
                ZebraDataWedgeScanningService.DWProfile profile = new ZebraDataWedgeScanningService.DWProfile(profileName, isDefault, isScannerEnabled);
                if (ProfileDict.TryAdd(profile.Name, profile))
                    return;
                Logger.Error("couldn't add a profile " + profile.Name, Array.Empty<object>());
            }
        }

        /// <summary>
        /// Runs on a thread-pool task started by the receiver. The DataWedge label type picks the
        /// Symbology through SymMap, and the raw data string and label type go into the published
        /// result; absent extras come through as null strings.
        /// </summary>
        internal void ReadBarcode(Intent intent)
        {
            string stringExtra1 = intent.GetStringExtra("com.symbol.datawedge.source");
            string stringExtra2 = intent.GetStringExtra("com.symbol.datawedge.data_string");
            string stringExtra3 = intent.GetStringExtra("com.symbol.datawedge.label_type");
            Logger.Debug(
                "ReadBarcode [source: " + stringExtra1 + "  data: " + stringExtra2 + "  labelType: " + stringExtra3 +
                             "]", Array.Empty<object>());
            Symbology scanCode = SymMap.GetSymbologyForScanCode(stringExtra3);
            BarcodeResult barcodeResult = CreateBarcodeResult(stringExtra2, scanCode, stringExtra3);
            PublishBarcodeScanEvent(new ScanningEventArgs(barcodeResult));
        }

        /// <summary>
        /// SEND_RESULT asks DataWedge for a result intent, and COMMAND_IDENTIFIER is what the
        /// receiver switches on to route it. includeEnablingScanner adds the SCANNER_INPUT_PLUGIN
        /// extra with the current Enabled state.
        /// </summary>
        private void SendIntentWithConfig(
            Bundle config,
            string command = null,
            bool includeEnablingScanner = false)
        {
            var intent = new Intent("com.symbol.datawedge.api.ACTION");
            if (config != null)
                intent.PutExtra("com.symbol.datawedge.api.SET_CONFIG", config);
            intent.PutExtra("SEND_RESULT", "true");
            if (!string.IsNullOrEmpty(command))
                intent.PutExtra("COMMAND_IDENTIFIER", command);
            SendIntent(intent, includeEnablingScanner);
        }

        /// <summary>
        /// The extra is added only when both key and value are non-null; an empty string counts as
        /// a value, so GET_ACTIVE_PROFILE and GET_PROFILES_LIST are sent with "" attached.
        /// </summary>
        private void SendIntent(
            string action = "com.symbol.datawedge.api.ACTION",
            string extra = null,
            string values = null)
        {
            var intent = new Intent(action);
            if (extra != null && values != null)
                intent.PutExtra(extra, values);
            SendIntent(intent);
        }

        /// <summary>
        /// All outgoing commands end here: an optional enable extra, a debug dump, then a plain
        /// broadcast through the application context with no reply awaited.
        /// </summary>
        private void SendIntent(Intent intent, bool includeEnablingScanner = false)
        {
            if (includeEnablingScanner)
                intent = IntentWithEnableScannerExtra(intent);
            DumpIntent(intent, "SendIntent");
            global::Android.App.Application.Context.SendBroadcast(intent);
        }

        /// <summary>
        /// Creates a new DataWedge ACTION intent when none is given and uses Enabled when no state
        /// is passed; the result is ENABLE_PLUGIN or DISABLE_PLUGIN under SCANNER_INPUT_PLUGIN.
        /// </summary>
        private Intent IntentWithEnableScannerExtra(Intent intentToPutTheExtraTo = null, bool? enablingScanner = null)
        {
            intentToPutTheExtraTo = intentToPutTheExtraTo ?? new Intent("com.symbol.datawedge.api.ACTION");
            bool? nullable = enablingScanner;
            bool? enable = new bool?(nullable.HasValue ? nullable.GetValueOrDefault() : Enabled);
            intentToPutTheExtraTo.PutExtra(
                "com.symbol.datawedge.api.SCANNER_INPUT_PLUGIN",
                enable.Value ? "ENABLE_PLUGIN" : "DISABLE_PLUGIN");
            return intentToPutTheExtraTo;
        }

        /// <summary>
        /// Debug-only: flattens the extras into "[{key=value}...]", recursing into nested bundles
        /// so SET_CONFIG payloads are visible. Other values are printed with ToString; a value that
        /// fails, such as a null, prints as empty.
        /// </summary>
        public void DumpIntent(Intent i, string comment)
        {
            if (!Logger.IsDebugEnabled)
                return;

            string BundleToString(Bundle bundle)
            {
                string bundleString = "[";
                foreach (string key in bundle.KeySet())
                {
                    bundleString = bundleString + "{" + key + "=";
                    object nestedBundle = bundle.Get(key);
                    if (nestedBundle is Bundle bundle2)
                    {
                        bundleString += BundleToString(bundle2);
                    }
                    else
                    {
                        string s = string.Empty;
                        try
                        {
                            s = nestedBundle.ToString();
                        }
                        catch
                        {
                        }

                        bundleString += s;
                    }

                    bundleString += "}";
                }

                return bundleString + "]";
            }

            if (i != null)
                Logger.Debug(comment + BundleToString(i.Extras), Array.Empty<object>());
        }

        /// <summary>
        /// Default decoder set, applied only when no configuration exists yet; every symbology in
        /// the list is enabled.
        /// </summary>
        private void InitSymbologyConfig()
        {
            if (SymConfig != null)
                return;
            SymConfig = new SymbologyConfig(SymMap);
            SymConfig.SetEnabled(Symbology.CODE_128, true);
            SymConfig.SetEnabled(Symbology.CODE_39, true);
            SymConfig.SetEnabled(Symbology.EAN_13, true);
            SymConfig.SetEnabled(Symbology.UPC_A, true);
            SymConfig.SetEnabled(Symbology.EAN_8, true);
            SymConfig.SetEnabled(Symbology.UPC_E, true);
            SymConfig.SetEnabled(Symbology.PDF_417, true);
            SymConfig.SetEnabled(Symbology.QR_CODE, true);
            SymConfig.SetEnabled(Symbology.AZTEC, true);
            SymConfig.SetEnabled(Symbology.DATA_MATRIX, true);
            SymConfig.SetEnabled(Symbology.INTERLEAVED_2_OF_5, true);
            SymConfig.SetEnabled(Symbology.INTERLEAVED_2_OF_5, true);
            SymConfig.SetEnabled(Symbology.CODE_93, true);
            SymConfig.SetEnabled(Symbology.GS1_DATABAR, true);
            SymConfig.SetEnabled(Symbology.MAXICODE, true);
            SymConfig.SetEnabled(Symbology.CODE_11, true);
            SymConfig.SetEnabled(Symbology.MSI_PLESSEY, true);
            SymConfig.SetEnabled(Symbology.TLC39, true);
            SymConfig.SetEnabled(Symbology.TRIOPTIC39, true);
            SymConfig.SetEnabled(Symbology.CODABAR, true);
            SymConfig.SetEnabled(Symbology.POSTAL_USPS_POSTNET, true);
            SymConfig.SetEnabled(Symbology.POSTAL_USPS_PLANET, true);
            SymConfig.SetEnabled(Symbology.POSTAL_KIX, true);
            SymConfig.SetEnabled(Symbology.POSTAL_AUSTRALIA, true);
            SymConfig.SetEnabled(Symbology.POSTAL_JAPAN, true);
            SymConfig.SetEnabled(Symbology.POSTAL_KIX, true);
            SymConfig.SetEnabled(Symbology.OCR_B, true);
        }

        /// <summary>
        /// Makes sure defaults exist, then hands back a new SymbologyConfig built from the stored
        /// one rather than the stored instance.
        /// </summary>
        public override GARVEVEX.Foundation.Scanning.Models.SymbologyConfig GetSymbologyConfig()
        {
            InitSymbologyConfig();
            return new SymbologyConfig(SymConfig);
        }

        /// <summary>
        /// Stores a new SymbologyConfig built from the argument, then sends the app profile's
        /// configuration with updateSymbologies true so disabled decoders are written as "False",
        /// and finally passes the filters to UpdateLengthFilters. Any exception is logged, not
        /// rethrown.
        /// </summary>
        public override void SetSymbologyConfig(
            GARVEVEX.Foundation.Scanning.Models.SymbologyConfig symConfig)
        {
            try
            {
                LogEnabledSymbologies(symConfig);
                SymConfig = new SymbologyConfig(symConfig);
                ActionCreateNewProfile(true);
                UpdateLengthFilters(symConfig, SymMap);
            }
            catch (Exception ex)
            {
                LogSetConfigException(ex);
            }
        }

        /// <summary>
        /// Cache entry for one DataWedge profile. Request and response times drive
        /// ActionCorrectPropertiesIfNeeded and the ActionUpdateProfile throttle; setting a response
        /// time clears the matching request time and LastRequestTime and sets LastResponseTime.
        /// </summary>
        public class DWProfile
        {
            private bool? scannerEnabled;
            private DateTime? updateResponseTime;
            private DateTime? associateResponseTime;
            private DateTime? updateRequestTime;
            private DateTime? associateRequestTime;
            /// <summary>
            /// MinValue makes a scanner state that never went through the setter count as more than
            /// 5 seconds old, so it reads as null.
            /// </summary>
            private DateTime scannerLastUpdateTime = DateTime.MinValue;

            public string Name { get; set; }

            public bool IsActive { get; set; }

            public bool? IsDefault { get; set; }

            public DateTime? LastRequestTime { get; set; }

            public DateTime? LastResponseTime { get; set; }

            /// <summary>
            /// Also mirrored into LastRequestTime; cleared again when UpdateResponseTime is set.
            /// </summary>
            public DateTime? UpdateRequestTime
            {
                get => updateRequestTime;
                internal set
                {
                    updateRequestTime = value;
                    LastRequestTime = value;
                }
            }

            /// <summary>
            /// Setting a response ends the pending request: the request time and LastRequestTime
            /// are cleared and LastResponseTime takes the new value.
            /// </summary>
            public DateTime? UpdateResponseTime
            {
                get => updateResponseTime;
                internal set
                {
                    UpdateRequestTime = new DateTime?();
                    updateResponseTime = value;
                    LastRequestTime = new DateTime?();
                    LastResponseTime = value;
                }
            }

            /// <summary>
            /// Checked by ActionCorrectPropertiesIfNeeded to avoid sending a second association
            /// while one is pending.
            /// </summary>
            public DateTime? AssociateRequestTime
            {
                get => associateRequestTime;
                internal set
                {
                    associateRequestTime = value;
                    LastRequestTime = value;
                }
            }

            /// <summary>
            /// Set by UpdateDictWithProfile whenever a default status arrives, which clears
            /// AssociateRequestTime.
            /// </summary>
            public DateTime? AssociateResponseTime
            {
                get => associateResponseTime;
                internal set
                {
                    AssociateRequestTime = new DateTime?();
                    associateResponseTime = value;
                    LastRequestTime = new DateTime?();
                    LastResponseTime = value;
                }
            }

            /// <summary>
            /// The stored state is only trusted for 5 seconds after it was set and only while the
            /// profile is active; otherwise the getter erases it and returns null. Example: set
            /// true at time t, a read at t+3 s gives true, a read at t+6 s gives null, and later
            /// reads stay null.
            /// </summary>
            public bool? ScannerEnabled
            {
                get
                {
                    if (!IsActive || DateTime.Now - scannerLastUpdateTime > TimeSpan.FromSeconds(5.0))
                        scannerEnabled = new bool?();
                    return scannerEnabled;
                }
                set
                {
                    scannerLastUpdateTime = DateTime.Now;
                    scannerEnabled = value;
                }
            }

            /// <summary>
            /// Writes the scanner state field directly, bypassing the setter and its timestamp.
            /// </summary>
            public DWProfile(string profileName, bool? isDefault = null, bool? isScannerEnabled = null)
            {
                Name = profileName;
                IsDefault = isDefault;
                scannerEnabled = isScannerEnabled;
            }

            /// <summary>
            /// Reads the scanner state field rather than the property, so printing a profile never
            /// erases it.
            /// </summary>
            public override string ToString() => string.Format(
                "Profile: {0}, IsActive: {1}, IsDefault: {2}, ScannerEnabled: {3}, UpdateResponseTime: {4}",
                Name,
                IsActive.ToString(),
                IsDefault.HasValue ? IsDefault.GetValueOrDefault().ToString() : null ?? "null",
                scannerEnabled.HasValue ? scannerEnabled.GetValueOrDefault().ToString() : null ?? "null",
                UpdateResponseTime.HasValue ? UpdateResponseTime.GetValueOrDefault().ToString() : null ?? "null");
        }

        /// <summary>
        /// Registered at runtime by Start with the service it reports to; OnReceive uses that
        /// service for every intent.
        /// </summary>
        [BroadcastReceiver(Enabled = true, Exported = true)]
        public class BroadcastReceiver : global::Android.Content.BroadcastReceiver
        {
            private ZebraDataWedgeScanningService scanningService;
            private ILoggerService logger;

            /// <summary>
            /// Log lines from the receiver carry a prefix naming it.
            /// </summary>
            public BroadcastReceiver() => logger = new PrefixLoggerProxy(nameof(ZebraDataWedgeScanningService) + ".BroadcastReceiver");

            public bool IsRunning { get; internal set; }

            /// <summary>
            /// Listens for scan events, command results and notifications; IsRunning is set only
            /// after registration succeeds.
            /// </summary>
            public void Start(ZebraDataWedgeScanningService css)
            {
                scanningService = css;
                var intentFilter = new IntentFilter();
                intentFilter.AddAction("device.scanner.EVENT");
                intentFilter.AddAction("com.symbol.datawedge.api.RESULT_ACTION");
                intentFilter.AddAction("com.symbol.datawedge.api.NOTIFICATION_ACTION");
                intentFilter.AddCategory("android.intent.category.DEFAULT");
                global::Android.App.Application.Context.RegisterReceiver(this, intentFilter);
                IsRunning = true;
            }

            /// <summary>
            /// If UnregisterReceiver throws, IsRunning stays true.
            /// </summary>
            public void Stop()
            {
                global::Android.App.Application.Context.UnregisterReceiver(this);
                IsRunning = false;
            }

            /// <summary>
            /// Routes each intent by order of checks: scan event, notification, command result
            /// (RESULT_INFO and COMMAND both present), and otherwise query answers for the active
            /// profile or the profile list. Every intent first marks the service as having heard
            /// from DataWedge.
            /// </summary>
            public override void OnReceive(global::Android.Content.Context context, Intent intent)
            {
                scanningService.ResponseReceived = true;
                scanningService.DumpIntent(intent, nameof(OnReceive));
                if (intent.Action == "device.scanner.EVENT")
                {
                    // Barcode handling moves to a thread-pool task so OnReceive returns quickly.
                    Task.Run(() => scanningService.ReadBarcode(intent));
                }
                else if (intent.Action == "com.symbol.datawedge.api.NOTIFICATION_ACTION" &&
                         intent.HasExtra("com.symbol.datawedge.api.NOTIFICATION"))
                {
                    Bundle extra = intent.GetBundleExtra("com.symbol.datawedge.api.NOTIFICATION");
                    string notificationType = extra.GetString("NOTIFICATION_TYPE");
                    string profileName = extra.GetString("PROFILE_NAME");
                    if (notificationType == null)
                    {
                        logger.Debug("Received notification without NOTIFICATION_TYPE", Array.Empty<object>());
                        return;
                    }

                    // SCANNER_STATUS maps WAITING and SCANNING to enabled and DISABLED to
                    // disabled, recorded for the profile named in the notification; IDLE records
                    // nothing and an unknown status is logged.
                    switch (notificationType)
                    {
                        case "SCANNER_STATUS":
                            string str = extra.GetString("STATUS");
                            bool? enable1 = new bool?();
                            switch (str)
                            {
                                case "WAITING":
                                case "SCANNING":
                                    enable1 = new bool?(true);
                                    break;
                                case "DISABLED":
                                    enable1 = new bool?(false);
                                    break;
                                case "IDLE":
                                    break;
                                default:
                                    logger.Error("Unable to parse SCANNER_STATUS, the value is '{0}'",
                                        new object[1] { str });
                                    break;
                            }

                            if (!enable1.HasValue)
                                break;
                            scanningService.UpdateDictWithProfile(profileName, new bool?(), enable1);
                            break;
                        // A switch to another profile makes it active through ChangeActiveProfile;
                        // a switch to the current one just re-runs the next configuration step.
                        case "PROFILE_SWITCH":
                            string profileName1 = scanningService.ActiveProfile?.Name;
                            if (profileName != profileName1)
                            {
                                logger.Debug(
                                    "PROFILE_SWITCH to {0} (Enabled: {1}) from profile: {2}",
                                    profileName,
                                    extra.GetBoolean("PROFILE_ENABLED"),
                                    profileName1 ?? string.Empty);
                                scanningService.ChangeActiveProfile(profileName);
                                break;
                            }

                            logger.Debug(
                                "PROFILE_SWITCH resulted in the same profile {0} (Enabled: {1})",
                                profileName,
                                extra.GetBoolean("PROFILE_ENABLED"));
                            scanningService.ActionCorrectPropertiesIfNeeded();
                            break;
                        // Configuration updates are only logged.
                        case "CONFIGURATION_UPDATE":
                            scanningService.DumpIntent(intent, "Result of CONFIGURATION_UPDATE");
                            break;
                    }
                }
                else if (intent.HasExtra("RESULT_INFO") && intent.HasExtra("COMMAND"))
                {
                    string identifier = intent.GetStringExtra("COMMAND_IDENTIFIER");
                    string profileName;
                    string resultCode;
                    // flag is true only when RESULT is "FAILURE"; on success both out values are
                    // empty strings.
                    bool flag = CheckIntentForFailure(intent, out resultCode, out profileName);
                    // On success the profile name from CheckIntentForFailure is always empty, so
                    // the name remembered by ActionTryAssociateApp is used and the profile is
                    // marked non-default. On failure LogAssociateFailure runs before the
                    // remembered name is cleared, because OPERATION_NOT_ALLOWED may still read it.
                    if (identifier == "TRY_ASSOCIATE_APP")
                    {
                        if (flag)
                        {
                            LogAssociateFailure(resultCode, identifier, profileName);
                            scanningService.LastProfileNameToTryAssociateApp = string.Empty;
                            return;
                        }

                        if (string.IsNullOrEmpty(profileName))
                            profileName = scanningService.LastProfileNameToTryAssociateApp;
                        scanningService.UpdateDictWithProfile(profileName, new bool?(false));
                        return;
                    }

                    switch (identifier)
                    {
                        // All four profile-configuration identifiers are treated alike: the
                        // profile is marked updated, which stamps UpdateResponseTime.
                        case "UPDATE_CUSTOM_PROFILE_INTENT":
                        case "UPDATE_CUSTOM_PROFILE_BARCODE":
                        case "CREATE_NEW_PROFILE_INTENT":
                        case "CREATE_NEW_PROFILE_BARCODE":
                            scanningService.UpdateDictWithProfile(profileName, new bool?(), new bool?(), new bool?(true));
                            break;
                        // Results of other commands are only logged when they failed.
                        default:
                            if (flag)
                            {
                                LogError(identifier, resultCode);
                                break;
                            }

                            break;
                    }
                }
                else
                {
                    // An empty active-profile name is logged together with the whole intent. A
                    // different name becomes active; the current name only re-runs the next
                    // configuration step.
                    if (intent.HasExtra("com.symbol.datawedge.api.RESULT_GET_ACTIVE_PROFILE"))
                    {
                        string profileName2 =
                            intent.Extras.GetString("com.symbol.datawedge.api.RESULT_GET_ACTIVE_PROFILE");
                        if (string.IsNullOrEmpty(profileName2))
                        {
                            LogError(
                                "com.symbol.datawedge.api.RESULT_GET_ACTIVE_PROFILE",
                                "Empty PROFILE_NAME");
                            scanningService.DumpIntent(intent, "Result of GetActiveProfile");
                        }
                        else
                        {
                            logger.Debug("Received Active profile: {0}", new object[1]
                            {
                                profileName2
                            });
                            if (profileName2 != scanningService.ActiveProfile?.Name)
                                scanningService.ChangeActiveProfile(profileName2);
                            else
                                scanningService.ActionCorrectPropertiesIfNeeded();
                        }

                        return;
                    }

                    // Any other intent without a profile list is ignored.
                    if (!intent.HasExtra("com.symbol.datawedge.api.RESULT_GET_PROFILES_LIST"))
                        return;
                    foreach (string extra in intent.GetStringArrayExtra(
                                 "com.symbol.datawedge.api.RESULT_GET_PROFILES_LIST"))
                        scanningService.AddProfile(extra);
                }
            }

            /// <summary>
            /// APP_ALREADY_ASSOCIATED counts as a successful association (non-default);
            /// OPERATION_NOT_ALLOWED marks the profile as default, using the remembered name when
            /// the result names none; other codes are only logged.
            /// </summary>
            private void LogAssociateFailure(string result, string command, string profileName)
            {
                switch (result)
                {
                    case "APP_ALREADY_ASSOCIATED":
                        scanningService.UpdateDictWithProfile(
                            profileName,
                            new bool?(false));
                        break;
                    case "OPERATION_NOT_ALLOWED":
                        if (string.IsNullOrEmpty(profileName))
                            profileName = scanningService.LastProfileNameToTryAssociateApp;
                        scanningService.UpdateDictWithProfile(
                            profileName,
                            new bool?(true));
                        break;
                    default:
                        LogError(command, result);
                        break;
                }
            }

            /// <summary>
            /// Logs a failed command with its DataWedge result code.
            /// </summary>
            private void LogError(string command, string resultCode) => logger.Error(
                "Command {0} resulted in ERROR: {1}",
                new object[2]
                {
                    command,
                    resultCode
                });

            /// <summary>
            /// Reports failure only when RESULT is "FAILURE", then reads the result code and
            /// profile name from RESULT_INFO with empty-string defaults; the caller has already
            /// checked that RESULT_INFO is present.
            /// </summary>
            private bool CheckIntentForFailure(Intent intent, out string resultCode, out string profileName)
            {
                string stringExtra = intent.GetStringExtra("RESULT");
                if (stringExtra == "FAILURE")
                {
                    Bundle extra = intent.GetBundleExtra("RESULT_INFO");
                    resultCode = extra.GetString("RESULT_CODE", string.Empty);
                    profileName = extra.GetString("PROFILE_NAME", string.Empty);
                    return true;
                }

                resultCode = string.Empty;
                profileName = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Names for DataWedge intent actions, extras, notification values and result codes. The
        /// service's methods write the same strings as literals, so a change to one of these
        /// strings needs a matching change there.
        /// </summary>
        public static class API
        {
            private const string DWAPI = "com.symbol.datawedge.api.";
            public const string ACTION_SOFTSCANTRIGGER = "com.symbol.datawedge.api.ACTION_SOFTSCANTRIGGER";
            public const string ACTION_SCANNERINPUTPLUGIN = "com.symbol.datawedge.api.ACTION_SCANNERINPUTPLUGIN";
            public const string ACTION_ENUMERATESCANNERS = "com.symbol.datawedge.api.ACTION_ENUMERATESCANNERS";
            public const string ACTION_SETDEFAULTPROFILE = "com.symbol.datawedge.api.ACTION_SETDEFAULTPROFILE";
            public const string ACTION_RESETDEFAULTPROFILE = "com.symbol.datawedge.api.ACTION_RESETDEFAULTPROFILE";
            public const string ACTION_SWITCHTOPROFILE = "com.symbol.datawedge.api.ACTION_SWITCHTOPROFILE";
            public const string EXTRA_PARAMETER = "com.symbol.datawedge.api.EXTRA_PARAMETER";
            public const string EXTRA_PROFILENAME = "com.symbol.datawedge.api.EXTRA_PROFILENAME";
            public const string ACTION_ENUMERATEDLIST = "com.symbol.datawedge.api.ACTION_ENUMERATEDSCANNERLIST";
            public const string KEY_ENUMERATEDSCANNERLIST = "DWAPI_KEY_ENUMERATEDSCANNERLIST";
            public const string EXTRA_VALUE_ENABLE_PLUGIN = "ENABLE_PLUGIN";
            public const string EXTRA_VALUE_DISABLE_PLUGIN = "DISABLE_PLUGIN";
            public const string EXTRA_PARAMETER_PROFILE_NAME = "PROFILE_NAME";
            public const string EXTRA_PARAMETER_PROFILE_ENABLED = "PROFILE_ENABLED";
            public const string EXTRA_PARAMETER_CONFIG_MODE = "CONFIG_MODE";
            public const string EXTRA_PARAMETER_PLUGIN_CONFIG = "PLUGIN_CONFIG";
            public const string ACTION_DATAWEDGE_FROM_6_2 = "com.symbol.datawedge.api.ACTION";
            public const string EXTRA_GET_ACTIVE_PROFILE = "com.symbol.datawedge.api.GET_ACTIVE_PROFILE";
            public const string EXTRA_GET_PROFILES_LIST = "com.symbol.datawedge.api.GET_PROFILES_LIST";
            public const string EXTRA_DELETE_PROFILE = "com.symbol.datawedge.api.DELETE_PROFILE";
            public const string EXTRA_CLONE_PROFILE = "com.symbol.datawedge.api.CLONE_PROFILE";
            public const string EXTRA_RENAME_PROFILE = "com.symbol.datawedge.api.RENAME_PROFILE";
            public const string EXTRA_ENABLE_DATAWEDGE = "com.symbol.datawedge.api.ENABLE_DATAWEDGE";
            public const string EXTRA_EMPTY = "";
            public const string ACTION_RESULT_DATAWEDGE_FROM_6_2 = "com.symbol.datawedge.api.RESULT_ACTION";
            public const string EXTRA_RESULT_GET_ACTIVE_PROFILE = "com.symbol.datawedge.api.RESULT_GET_ACTIVE_PROFILE";
            public const string EXTRA_RESULT_GET_PROFILE_LIST = "com.symbol.datawedge.api.RESULT_GET_PROFILES_LIST";
            public const string EXTRA_SOFTSCANTRIGGER_FROM_6_3 = "com.symbol.datawedge.api.SOFT_SCAN_TRIGGER";
            public const string EXTRA_SCANNERINPUTPLUGIN_FROM_6_3 = "com.symbol.datawedge.api.SCANNER_INPUT_PLUGIN";
            public const string EXTRA_ENUMERATESCANNERS_FROM_6_3 = "com.symbol.datawedge.api.ENUMERATE_SCANNERS";
            public const string EXTRA_SETDEFAULTPROFILE_FROM_6_3 = "com.symbol.datawedge.api.SET_DEFAULT_PROFILE";
            public const string EXTRA_RESETDEFAULTPROFILE_FROM_6_3 = "com.symbol.datawedge.api.RESET_DEFAULT_PROFILE";
            public const string EXTRA_SWITCHTOPROFILE_FROM_6_3 = "com.symbol.datawedge.api.SWITCH_TO_PROFILE";
            public const string EXTRA_GET_VERSION_INFO = "com.symbol.datawedge.api.GET_VERSION_INFO";
            public const string EXTRA_REGISTER_NOTIFICATION = "com.symbol.datawedge.api.REGISTER_FOR_NOTIFICATION";
            public const string EXTRA_UNREGISTER_NOTIFICATION = "com.symbol.datawedge.api.UNREGISTER_FOR_NOTIFICATION";
            public const string EXTRA_CREATE_PROFILE = "com.symbol.datawedge.api.CREATE_PROFILE";
            public const string EXTRA_SET_CONFIG = "com.symbol.datawedge.api.SET_CONFIG";
            public const string EXTRA_RESTORE_CONFIG = "com.symbol.datawedge.api.RESTORE_CONFIG";
            public const string ACTION_RESULT_NOTIFICATION = "com.symbol.datawedge.api.NOTIFICATION_ACTION";
            public const string EXTRA_RESULT_GET_VERSION_INFO = "com.symbol.datawedge.api.RESULT_GET_VERSION_INFO";
            public const string EXTRA_RESULT_NOTIFICATION = "com.symbol.datawedge.api.NOTIFICATION";
            public const string EXTRA_RESULT_ENUMERATE_SCANNERS = "com.symbol.datawedge.api.RESULT_ENUMERATE_SCANNERS";
            public const string EXTRA_KEY_APPLICATION_NAME = "com.symbol.datawedge.api.APPLICATION_NAME";
            public const string EXTRA_KEY_NOTIFICATION_TYPE = "com.symbol.datawedge.api.NOTIFICATION_TYPE";
            public const string EXTRA_RESULT_NOTIFICATION_TYPE = "NOTIFICATION_TYPE";
            public const string EXTRA_KEY_VALUE_SCANNER_STATUS = "SCANNER_STATUS";
            public const string EXTRA_KEY_VALUE_SCANNER_STATUS_WAITING = "WAITING";
            public const string EXTRA_KEY_VALUE_SCANNER_STATUS_SCANNING = "SCANNING";
            public const string EXTRA_KEY_VALUE_SCANNER_STATUS_DISABLED = "DISABLED";
            public const string EXTRA_KEY_VALUE_SCANNER_STATUS_IDLE = "IDLE";
            public const string EXTRA_KEY_VALUE_PROFILE_SWITCH = "PROFILE_SWITCH";
            public const string EXTRA_KEY_VALUE_CONFIGURATION_UPDATE = "CONFIGURATION_UPDATE";
            public const string EXTRA_KEY_VALUE_NOTIFICATION_STATUS = "STATUS";
            public const string EXTRA_KEY_VALUE_NOTIFICATION_PROFILE_NAME = "PROFILE_NAME";
            public const string EXTRA_GET_DATAWEDGE_STATUS = "com.symbol.datawedge.api.GET_DATAWEDGE_STATUS";
            public const string EXTRA_RESULT_GET_DATAWEDGE_STATUS = "com.symbol.datawedge.api.RESULT_GET_DATAWEDGE_STATUS";
            public const string EXTRA_SEND_RESULT = "SEND_RESULT";
            public const string EXTRA_COMMAND_IDENTIFIER = "COMMAND_IDENTIFIER";
            public const string EXTRA_GET_CONFIG = "com.symbol.datawedge.api.GET_CONFIG";
            public const string EXTRA_GET_DISABLED_APP_LIST = "com.symbol.datawedge.api.GET_DISABLED_APP_LIST";
            public const string EXTRA_SET_DISABLED_APP_LIST = "com.symbol.datawedge.api.SET_DISABLED_APP_LIST";
            public const string EXTRA_SWITCH_SCANNER = "com.symbol.datawedge.api.SWITCH_SCANNER";
            public const string EXTRA_SWITCH_SCANNER_PARAMS = "com.symbol.datawedge.api.SWITCH_SCANNER_PARAMS";
            public const string EXTRA_RESULT = "RESULT";
            public const string EXTRA_RESULT_INFO = "RESULT_INFO";
            public const string EXTRA_RESULT_VALUE_FAILURE = "FAILURE";
            public const string EXTRA_COMMAND = "COMMAND";
            public const string EXTRA_RESULT_CODE = "RESULT_CODE";
            public const string EXTRA_RESULT_CODE_APP_ALREADY_ASSOCIATED = "APP_ALREADY_ASSOCIATED";
            public const string EXTRA_RESULT_CODE_DATAWEDGE_DISABLED = "DATAWEDGE_DISABLED";
            public const string EXTRA_RESULT_CODE_OPERATION_NOT_ALOWED = "OPERATION_NOT_ALLOWED";
            public const string EXTRA_RESULT_CODE_PLUGIN_NOT_SUPPORTED = "PLUGIN_NOT_SUPPORTED";
            public const string EXTRA_RESULT_CODE_PROFILE_ALREADY_EXISTS = "PROFILE_ALREADY_EXISTS";
            public const string EXTRA_RESULT_CODE_PROFILE_ALREADY_SET = "PROFILE_ALREADY_SET";
            public const string EXTRA_RESULT_CODE_PROFILE_DISABLED = "PROFILE_DISABLED";
            public const string EXTRA_RESULT_CODE_PROFILE_NAME_EMPTY = "PROFILE_NAME_EMPTY";
            public const string EXTRA_RESULT_CODE_SCANNER_ALREADY_DISABLED = "SCANNER_ALREADY_DISABLED";
            public const string EXTRA_RESULT_CODE_SCANNER_ALREADY_ENABLED = "SCANNER_ALREADY_ENABLED";
            public const string EXTRA_RESULT_CODE_PROFILE_NOT_FOUND = "PROFILE_NOT_FOUND";
            public const string EXTRA_RESULT_GET_CONFIG = "com.symbol.datawedge.api.RESULT_GET_CONFIG";
            public const string EXTRA_RESULT_GET_DISABLED_APP_LIST = "com.symbol.datawedge.api.RESULT_GET_DISABLED_APP_LIST";
            public const string EXTRA_SET_REPORTING_OPTIONS = "com.symbol.datawedge.api.SET_REPORTING_OPTIONS";
            public const string EXTRA_SWITCH_SCANNER_EX = "com.symbol.datawedge.api.SWITCH_SCANNER_EX";
            public const string EXTRA_SCANNER_IDENTIFIER = "SCANNER_IDENTIFIER";
            public const string EXTRA_IMPORT_CONFIG = "com.symbol.datawedge.api.IMPORT_CONFIG";
            public const string EXTRA_SET_IGNORE_DISABLED_PROFILES = "com.symbol.datawedge.api.SET_IGNORE_DISABLED_PROFILES";
            public const string EXTRA_GET_IGNORE_DISABLED_PROFILES = "com.symbol.datawedge.api.GET_IGNORE_DISABLED_PROFILES";
            public const string EXTRA_SWITCH_SIMULSCAN_PARAMS = "com.symbol.datawedge.api.SWITCH_SIMULSCAN_PARAMS";
        }

        /// <summary>
        /// Names for the scan-event action, the scan extras read by ReadBarcode and the command
        /// identifiers the receiver switches on; the service code writes these as literals too.
        /// </summary>
        public static class Resources
        {
            public const int SAFE_DELAY = 1000;
            public const string COMMAND_SET_SCANNER_PLUGIN_ENABLED = "COMMAND_SET_SCANNER_PLUGIN_ENABLED";
            public const string COMMAND_SET_SCANNER_PLUGIN_DISABLED = "COMMAND_SET_SCANNER_PLUGIN_DISABLED";
            public const string DEVICE_SCANNER_EVENT = "device.scanner.EVENT";
            public const string DATAWEDGE_SCAN_INTENT_SOURCE = "com.symbol.datawedge.source";
            public const string DATAWEDGE_SCAN_INTENT_LABELTYPE = "com.symbol.datawedge.label_type";
            public const string DATAWEDGE_SCAN_INTENT_DATA = "com.symbol.datawedge.data_string";
            public const string COMMAND_UPDATE_CUSTOM_PROFILE_INTENT = "UPDATE_CUSTOM_PROFILE_INTENT";
            public const string COMMAND_UPDATE_CUSTOM_PROFILE_BARCODE = "UPDATE_CUSTOM_PROFILE_BARCODE";
            public const string COMMAND_CREATE_NEW_PROFILE_INTENT = "CREATE_NEW_PROFILE_INTENT";
            public const string COMMAND_CREATE_NEW_PROFILE_BARCODE = "CREATE_NEW_PROFILE_BARCODE";
            public const string COMMAND_TRY_ASSOCIATE_APP = "TRY_ASSOCIATE_APP";
        }
    }
}
