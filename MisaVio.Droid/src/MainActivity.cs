/*
 * Hosts the Android side of a Prism-based Xamarin.Forms app. It starts the shared app, takes
 * services from the app's container, and passes device hardware and platform state to the shared
 * code over the event aggregator. OnCreate hooks exception logging, subscribes one handler per
 * request event, loads the app, then picks a hardware scanner and a printing service. OnResume and
 * OnPause attach and detach the scanner and printer event handlers and open or close the scanner,
 * so device events reach the app only while the activity is in the foreground. ScannerSelected,
 * UpdatePrinter and StartPrinterDiscovery swap the scanner, printing and discovery fields at run
 * time, and printer choices come from static ApplicationCommon state.
 */
using System;
using System.Threading.Tasks;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content.PM;
using Android.App;
using Android.Net.Wifi;
using Android.Telephony;

using ZXing.Mobile;
using ZXing.Net.Mobile;

using Xamarin.Forms;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit;

using Prism;
using Prism.Ioc;
using Prism.Events;
using Prism.Services;

using MidaDor;
using MidaDor.Symbology;
using MelnoVan;

using MisaVio.Common;
using MisaVio.Services;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Droid.Services;
using MisaVio.Droid.Services.Scanners;

using ZebraScanner;
using HoneywellScanner;
using DataLogicScanner;
using UnitechScanner;
using CognexScanner;

using ZebraLinkOSPrinting;
using RawTCPPrinting;

using Package = Android.Content.PM.Permission;

using Google.Android.Material.Snackbar;

namespace MisaVio.Droid
{
    /// <summary>
    /// ConfigurationChanges lists ScreenSize and Orientation, so Android does not recreate the
    /// activity on rotation. OnCreate, with its subscriptions and hardware setup, therefore runs
    /// once per activity instance and not on every turn of the device.
    /// </summary>
    [Activity(Label = "ObviRix Mobile Warehouse", Icon = "@drawable/app_icon",Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Current hardware scanner. It stays null when the camera is chosen or when no known maker
        /// or saved name matches, and most handlers check for null before use.
        /// </summary>
        IDeviceScanner scanner;
        /// <summary>
        /// Printer driver for the selected printer type. OnCreate sets it when a printer is already
        /// selected; otherwise UpdatePrinter creates it on first use, and UpdatePrinter also
        /// replaces it when the selected type changes.
        /// </summary>
        IPrintingService printingService;
        /// <summary>
        /// A new instance is created for each discovery run, and its handlers are detached again
        /// when it reports finish or error.
        /// </summary>
        IPrinterDiscoveryService printerDiscoveryService;

        /// <summary>
        /// Carries every request into this activity and every hardware result out of it; OnCreate
        /// resolves it from the app container.
        /// </summary>
        IEventAggregator eventAggregator;
        /// <summary>
        /// Supplies saved app settings (selected scanner, symbology, Bluetooth address) and the
        /// company configuration used by printing and barcode parsing.
        /// </summary>
        IConfigurationService configurationService;

        /// <summary>
        /// Used for the scanner log lines and the debug dump of each print payload and scan.
        /// </summary>
        ILoggingService loggingService;
        IPageDialogService pageDialogService;

        /// <summary>
        /// Both file services serve LogException, and OnCreate gives the IO service its external
        /// storage path.
        /// </summary>
        IFileIOService fileIOService;
        IFileService fileService;

        #region EXCEPTIONS
        /// <summary>
        /// Appends the function name and exception text to MisaVioUnhandledException.log, at the
        /// local file path that fileService returns. The three global handlers below share this
        /// method.
        /// </summary>
        private void LogException(string functionName, string exceptionText)
        {
            fileIOService.LogUnhandledException(fileService.GetLocalFilePath("MisaVioUnhandledException.log"), functionName, exceptionText);
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs the full ToString of the exception object, which keeps type, message and stack
            // trace; the two handlers below keep only the message.
            LogException("OnUnhandledException", e.ExceptionObject.ToString());
        }

        private void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Raised when a faulted Task whose exception was never observed is collected; only the
            // message is written.
            LogException("OnUnobservedTaskException", e.Exception.Message);
        }

        private void AndroidEnvironmentOnUnhandledException(object sender, RaiseThrowableEventArgs e)
        {
            // Covers exceptions that reach the Android runtime from managed code called by Java;
            // only the message is written.
            LogException("AndroidEnvironmentOnUnhandledException", e.Exception.Message);
        }
        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            // Three hooks are needed because managed domain exceptions, unobserved task faults and
            // exceptions raised through the Android runtime reach the app by different routes.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentOnUnhandledException;

            // The layouts must be assigned before base.OnCreate, because FormsAppCompatActivity
            // uses them when it builds the tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            // Xamarin.Forms and Xamarin.Essentials are initialised before the App object is built,
            // so the app's startup code can already use their APIs.
            Forms.Init(this, bundle);
            Platform.Init(this.Application);

            // AndroidInitializer adds the platform registrations to the Prism container. The
            // services below are resolved from that container and kept for the activity's
            // lifetime.
            var mainApp = new App(new AndroidInitializer());

            eventAggregator = mainApp.Container.Resolve<IEventAggregator>();
            configurationService = mainApp.Container.Resolve<IConfigurationService>();

            loggingService = mainApp.Container.Resolve<ILoggingService>();
            pageDialogService = mainApp.Container.Resolve<IPageDialogService>();

            fileIOService = mainApp.Container.Resolve<IFileIOService>();
            fileService = mainApp.Container.Resolve<IFileService>();

            // Passing null asks Android for the root of the app-specific external files directory,
            // and its absolute path is handed to the file IO service.
            fileIOService.ExternalFilePath = this.GetExternalFilesDir(null).AbsolutePath;

            //Setting up subscriptions
            eventAggregator.GetEvent<ScannerSelectEvent>().Subscribe(ScannerSelected);
            // These use Prism's default subscription, so each handler runs on the thread that
            // publishes the event. Handlers that touch the window or dialogs marshal to the UI
            // thread themselves.
            eventAggregator.GetEvent<RequestScannerConnectionStatusEvent>().Subscribe(GetScannerConnectionStatus);
            eventAggregator.GetEvent<UpdateSymbologySettingsEvent>().Subscribe(UpdateSymbologySettings);

            eventAggregator.GetEvent<StartPrinterDiscoveryEvent>().Subscribe(StartPrinterDiscovery);
            eventAggregator.GetEvent<RequestPrinterStatusEvent>().Subscribe(GetPrinterStatus);
            eventAggregator.GetEvent<RequestPrintEvent>().Subscribe(Print);

            eventAggregator.GetEvent<RequestPermissionEvent>().Subscribe(RequestAppPermission);

            eventAggregator.GetEvent<ToggleScreenSleepEvent>().Subscribe(ToggleScreenSleep);

            eventAggregator.GetEvent<GetDetailedConnectionStatusEvent>().Subscribe(GetDetaliedConnectionStatus);

            // The app is loaded before the scanner module so that pages and view models created
            // during loading are already subscribed when ScannerModuleLoadedEvent is published.
            LoadApplication(mainApp);

            // This only creates the scanner object. Handlers are attached and the scanner opened
            // in OnResume, which Android calls after OnCreate.
            LoadScannerModule();


            // Prepares ZXing camera barcode scanning for both its Forms views and
            // MobileBarcodeScanner.
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            MobileBarcodeScanner.Initialize(this.Application);

            // Creates the printing service only for an already selected printer, and unknown types
            // fall back to LinkOS as in UpdatePrinter. Event handlers are attached in OnResume,
            // not here. With no printer selected the field stays null until the first print or
            // status request.
            if (ApplicationCommon.SelectedPrinter != null)
            {
                switch (ApplicationCommon.SelectedPrinter.Type)
                {
                    case "LinkOS":
                        printingService = new ZebraLinkOSPrintingService();
                        break;
                    case "Raw TCP":
                        printingService = new RawTCPPrintingService();
                        break;
                    default:
                        printingService = new ZebraLinkOSPrintingService();
                        break;
                }
            }
        }

        /// <summary>
        /// Counterpart of OnPause: each resume adds one set of handlers to the current scanner and
        /// printing service, and each pause removes one, so pause and resume cycles keep a single
        /// set attached.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            if (scanner != null)
            {
                scanner.ScannerOpenEvent += ScannerOpenEvent;
                scanner.ScannerReadyEvent += ScannerReadyEvent;
                scanner.ScanEvent += ScanEvent;
                scanner.ScannerStatusEvent += ScannerStatusEvent;
                scanner.ScannerErrorEvent += ScannerErrorEvent;

                // Opening takes two steps: the scanner raises ScannerOpenEvent once its connection
                // is open, and the ScannerOpenEvent handler then calls StartScanner.
                scanner.OpenScanner();
            }

            if (printingService != null)
            {
                printingService.PrintingComplete += PrintingService_PrintingComplete;
                printingService.PrinterStatus += PrintingService_PrinterStatus;
                printingService.PrinterError += PrintingService_PrinterError;
            }
        }

        /// <summary>
        /// Releases the scanner while another activity is in front and stops forwarding printer
        /// events, so print results raised while paused are not published to the app.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            if (scanner != null)
            {
                scanner.ScannerOpenEvent -= ScannerOpenEvent;
                scanner.ScannerReadyEvent -= ScannerReadyEvent;
                scanner.ScanEvent -= ScanEvent;
                scanner.ScannerStatusEvent -= ScannerStatusEvent;
                scanner.ScannerErrorEvent -= ScannerErrorEvent;

                scanner.CloseScanner();
            }

            if (printingService != null)
            {
                printingService.PrintingComplete -= PrintingService_PrintingComplete;
                printingService.PrinterStatus -= PrintingService_PrinterStatus;
                printingService.PrinterError -= PrintingService_PrinterError;
            }
        }

        /// <summary>
        /// Request code 0 starts Bluetooth printer discovery once granted and does nothing on
        /// denial. Code 1 reports the storage permission outcome as PermissionRequestResultEvent.
        /// Every result, whatever its code, is also passed to ZXing so its own camera permission
        /// requests complete.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Package[] grantResults)
        {
            switch (requestCode)
            {
                case 0:
                    {
                        // Android delivers an empty array when a request is cancelled, so the
                        // length check comes before the first entry is read. Only the first result
                        // matters because each request asks for one permission.
                        if (grantResults.Length > 0 && grantResults[0] == Package.Granted)
                        {
                            // Same setup as StartPrinterDiscovery, with the connection type fixed
                            // to Bluetooth.
                            printerDiscoveryService = new ZebraPrinterDiscoveryService(this);
                            printerDiscoveryService.DiscoverFinished += PrinterDiscoveryService_DiscoverFinished;
                            printerDiscoveryService.DiscoveryError += PrinterDiscoveryService_DiscoveryError;
                            printerDiscoveryService.StartDiscovery(ApplicationCommon.PrinterConnectionType.Bluetooth);
                        }
                        break;
                    }

                case 1:
                    {
                        // Both outcomes are published, so a waiting subscriber always gets an
                        // answer for code 1.
                        if (grantResults.Length > 0 && grantResults[0] == Package.Granted)
                        {
                            eventAggregator.GetEvent<PermissionRequestResultEvent>().Publish(true);
                        }
                        else
                        {
                            eventAggregator.GetEvent<PermissionRequestResultEvent>().Publish(false);
                        }

                        break;
                    }
            }

            ZXing.Net.Mobile.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Handles permission requests from shared code. Only 1, write external storage, is known,
        /// and that number doubles as the Android request code, so the answer returns through case
        /// 1 of OnRequestPermissionsResult. Other numbers are ignored without a reply.
        /// </summary>
        private void RequestAppPermission(int permission)
        {
            switch (permission)
            {
                case 1: //Write external storage

                    // Below API 23 permissions are granted at install time, so success is reported
                    // at once. On API 23 and up, no result event is published at all if external
                    // storage is not mounted.
                    if ((int)Build.VERSION.SdkInt >= 23)    // Android Marshmallow 
                    {
                        if (global::Android.OS.Environment.ExternalStorageState.Equals(global::Android.OS.Environment.MediaMounted))
                        {
                            // If the permission is already granted, true is published straight
                            // away with no dialog. Otherwise the system dialog is shown, either
                            // directly or after the rationale snackbar.
                            if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Package.Granted)
                            {
                                //Request the write external storage permission to availabe read and written local files.
                                if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.WriteExternalStorage))
                                {
                                    // The rationale flag is true after the user has denied the
                                    // permission once. The snackbar stays until it is tapped, and
                                    // only its OK action sends the request.
                                    Snackbar
                                        .Make(FindViewById(Android.Resource.Id.Content), "This operation requires permission to write to the external storage.", Snackbar.LengthIndefinite)
                                        .SetAction("OK", (e) => { RequestPermissions(new string[] { Android.Manifest.Permission.WriteExternalStorage }, permission); })
                                        .Show();
                                }
                                else
                                {
                                    RequestPermissions(new string[] { Android.Manifest.Permission.WriteExternalStorage }, permission);
                                }

                            }
                            else
                            {
                                eventAggregator.GetEvent<PermissionRequestResultEvent>().Publish(true);
                            }
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<PermissionRequestResultEvent>().Publish(true);
                    }

                    break;
            }
        }

        /// <summary>
        /// Window flags must be changed on the UI thread, and this handler runs on whichever thread
        /// published ToggleScreenSleepEvent. true clears KeepScreenOn so the device may sleep
        /// again; false sets it.
        /// </summary>
        private void ToggleScreenSleep(bool canSleep)
        {
            if (canSleep)
            {
                this.RunOnUiThread(() =>
                {
                    this.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
                });
            }
            else
            {
                this.RunOnUiThread(() =>
                {
                    this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                });
            }
        }

        /// <summary>
        /// Builds a one-off snapshot of Wi-Fi and cellular state and publishes it as
        /// DetailedConnectionStatusEvent. Fields whose checks fail keep their defaults, so a
        /// snapshot is still published with no connectivity or with a missing system service.
        /// </summary>
        private void GetDetaliedConnectionStatus()
        {
            DetailedConnectionStatus detailedConnectionStatus = new DetailedConnectionStatus();

            WifiManager wifiManager = GetSystemService(Context.WifiService) as WifiManager;
            TelephonyManager telephonyManager = GetSystemService(Context.TelephonyService) as TelephonyManager;

            // Wi-Fi counts as active only when it is enabled and the supplicant has reached
            // Completed, meaning association and authentication are done; an enabled adapter alone
            // is not enough.
            if (wifiManager != null && wifiManager.IsWifiEnabled && wifiManager.ConnectionInfo != null && wifiManager.ConnectionInfo.SupplicantState == SupplicantState.Completed)
            {
                detailedConnectionStatus.ActiveWiFiConnection = true;

                // API 30 and up use the instance CalculateSignalLevel and MaxSignalLevel. Older
                // versions use the static form with 10 levels, which returns 0 to 9 and is
                // reported against a MaxRssiValue of 10, so the strongest signal reads 9 of 10.
                if ((int)Build.VERSION.SdkInt > 29)
                {
                    detailedConnectionStatus.WiFiRssi = wifiManager.CalculateSignalLevel(wifiManager.ConnectionInfo.Rssi);
                    detailedConnectionStatus.MaxRssiValue = wifiManager.MaxSignalLevel;
                }
                else
                {
                    detailedConnectionStatus.WiFiRssi = WifiManager.CalculateSignalLevel(wifiManager.ConnectionInfo.Rssi, 10);
                    detailedConnectionStatus.MaxRssiValue = 10;
                }
                    

                // WifiInfo.LinkSpeed is given in Mbps, hence the fixed unit string.
                detailedConnectionStatus.WiFiLinkSpeed = wifiManager.ConnectionInfo.LinkSpeed;
                detailedConnectionStatus.WiFiLinkSpeedUnit = "Mbps";
            }

            if (telephonyManager != null)
            {
                // TelephonyManager.SignalStrength is read only from API 28; older versions report
                // -1 to mark the level as unknown. On API 28 and up, a null SignalStrength leaves
                // the level at its default.
                if ((int)Build.VERSION.SdkInt >= 28)
                {
                    if (telephonyManager.SignalStrength != null)
                        detailedConnectionStatus.CellularSignalStrengthLevel = telephonyManager.SignalStrength.Level;
                }
                else
                    detailedConnectionStatus.CellularSignalStrengthLevel = -1;

                // Stores the Android data-state constant as an int. Disconnecting is tested only
                // on API 30 and up, and any other unlisted state becomes -1.
                switch (telephonyManager.DataState)
                {
                    case DataConnectionStatus.Connected:
                        detailedConnectionStatus.CellularDataState = (int)DataConnectionStatus.Connected;
                        break;
                    case DataConnectionStatus.Connecting:
                        detailedConnectionStatus.CellularDataState = (int)DataConnectionStatus.Connecting;
                        break;
                    case DataConnectionStatus.Disconnected:
                        detailedConnectionStatus.CellularDataState = (int)DataConnectionStatus.Disconnected;
                        break;
                    case DataConnectionStatus.Suspended:
                        detailedConnectionStatus.CellularDataState = (int)DataConnectionStatus.Suspended;
                        break;
                    default:
                        if((int)Build.VERSION.SdkInt > 29)
                        {
                            if (telephonyManager.DataState == DataConnectionStatus.Disconnecting)
                                detailedConnectionStatus.CellularDataState = (int)DataConnectionStatus.Disconnecting;
                            else
                                detailedConnectionStatus.CellularDataState = -1;
                        }
                        else
                            detailedConnectionStatus.CellularDataState = -1;

                        break;
                }

                // Any activity value other than None, including Dormant (link up but idle), marks
                // the cellular connection active. A value not listed here leaves both fields at
                // their defaults.
                switch (telephonyManager.DataActivity)
                {
                    case DataActivity.None:
                        detailedConnectionStatus.ActiveCellularConnection = false;
                        detailedConnectionStatus.CellularDataActivity = (int)DataActivity.None;
                        break;
                    case DataActivity.In:
                        detailedConnectionStatus.ActiveCellularConnection = true;
                        detailedConnectionStatus.CellularDataActivity = (int)DataActivity.In;
                        break;
                    case DataActivity.InOut:
                        detailedConnectionStatus.ActiveCellularConnection = true;
                        detailedConnectionStatus.CellularDataActivity = (int)DataActivity.InOut;
                        break;
                    case DataActivity.Out:
                        detailedConnectionStatus.ActiveCellularConnection = true;
                        detailedConnectionStatus.CellularDataActivity = (int)DataActivity.Out;
                        break;
                    case DataActivity.Dormant:
                        detailedConnectionStatus.ActiveCellularConnection = true;
                        detailedConnectionStatus.CellularDataActivity = (int)DataActivity.Dormant;
                        break;
                }
            }

            // Published on the thread that raised GetDetailedConnectionStatusEvent.
            eventAggregator.GetEvent<DetailedConnectionStatusEvent>().Publish(detailedConnectionStatus);
        }

        /// <summary>
        /// Handler for RequestPrintEvent, with two paths. A non-blank RawPrintString is sent
        /// unchanged; otherwise the label template is first filled from the attached data. The
        /// printer calls run inside Task.Run, off the publishing thread, and the outcome comes back
        /// through the printing service events, not from this method.
        /// </summary>
        private async void Print(RequestPrintEventData printEventData)
        {
            if (!string.IsNullOrWhiteSpace(printEventData.RawPrintString))
            {
                if (ApplicationCommon.SelectedPrinter != null)
                {
                    // Makes printingService match the selected printer's type before it is used.
                    UpdatePrinter();

                    await Task.Run(() =>
                    {
                        loggingService.LogDebugEvent(nameof(MainActivity), "Raw printing data to print -> " + printEventData.RawPrintString, VALNETIAStatusCommon.MessageType.DEBUG);

                        // SetPrinter is called for every job, so a change of the selected
                        // printer's address applies to the next print without rebuilding the
                        // service.
                        printingService.SetPrinter(ApplicationCommon.SelectedPrinter.Address, "");
                        printingService.Print(printEventData.RawPrintString, printEventData.NumberOfCopies, printEventData.ClosePrinterConnection, printEventData.JobDataNumber);
                    });
                }
                else
                {
                    // Without a selected printer the job is dropped: the status dialog is closed,
                    // an alert is shown, and no printing event is published for the job.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await pageDialogService.DisplayAlertAsync("No Printer Available", "No Printer Available to Print!", "OK");
                }
            }
            else
            {
                // The translator takes the template's label and the company's custom field
                // definitions. Each data set that is present is then supplied, and absent ones are
                // skipped.
                MelnoVan.PrintingTemplateTranslator printingTemplateTranslator = new MelnoVan.PrintingTemplateTranslator(printEventData.LabelTemplate.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields);

                if (printEventData.TransactionData != null)
                    printingTemplateTranslator.SetTransactionPrintData(printEventData.TransactionData);

                if (printEventData.LicensePlateData != null)
                    printingTemplateTranslator.SetLicensePlatePrintData(printEventData.LicensePlateData);

                if (printEventData.InventoryItemData != null)
                    printingTemplateTranslator.SetInventoryItemPrintData(printEventData.InventoryItemData);

                if (printEventData.InventoryNumberData != null)
                    printingTemplateTranslator.SetInventoryNumberPrintData(printEventData.InventoryNumberData);

                if (printEventData.BinData != null)
                    printingTemplateTranslator.SetBinPrintData(printEventData.BinData);

                if (printEventData.SubmitResultData != null)
                    printingTemplateTranslator.SetSubmitPrintData(printEventData.SubmitResultData);

                if(printEventData.CustomPageData != null)
                    printingTemplateTranslator.SetCustomPagePrintData(printEventData.CustomPageData);

                string label = null;

                // On false nothing is printed, and TranslateError supplies the alert text.
                // Translation runs before the printer check, so template errors are reported even
                // when no printer is selected.
                if (printingTemplateTranslator.ReplaceTemplateTags(out label))
                {
                    if (ApplicationCommon.SelectedPrinter != null)
                    {
                        // Stores the tag replacement data against this job entry, identified by
                        // JobDataNumber, before the label is sent.
                        if (printEventData.AssociatedPrintJob != null)
                            printEventData.AssociatedPrintJob.UpdateJobDataLabelData(printEventData.JobDataNumber, printingTemplateTranslator.LabelTagReplaceData);

                        UpdatePrinter();

                        // The filled label is logged and sent on the thread pool, the same way as
                        // on the raw path.
                        await Task.Run(() =>
                        {
                            loggingService.LogDebugEvent(nameof(MainActivity), "Raw printing data to print -> " + label, VALNETIAStatusCommon.MessageType.DEBUG);

                            printingService.SetPrinter(ApplicationCommon.SelectedPrinter.Address, "");
                            printingService.Print(label, printEventData.NumberOfCopies, printEventData.ClosePrinterConnection, printEventData.JobDataNumber);
                        });
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await pageDialogService.DisplayAlertAsync("No Printer Available", "No Printer Available to Print!", "OK");
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await pageDialogService.DisplayAlertAsync("Template Translate Error", printingTemplateTranslator.TranslateError, "OK");
                }
            }
        }

        /// <summary>
        /// Printing service events are republished as tuples, and JobDataNumber lets subscribers
        /// match each result to the job that asked for it. They are published on whatever thread
        /// the printing service raises them.
        /// </summary>
        private void PrintingService_PrintingComplete(object sender, PrintingCompleteEventArgs e)
        {
            eventAggregator.GetEvent<PrintingCompleteEvent>().Publish((e.JobDataNumber, e.PrintedLabels));
        }

        private void PrintingService_PrinterStatus(object sender, PrinterStatusEventArgs e)
        {
            eventAggregator.GetEvent<PrinterStatusEvent>().Publish(e.PrinterStatus);
        }

        private void PrintingService_PrinterError(object sender, PrinterErrorEventArgs e)
        {
            eventAggregator.GetEvent<PrintingErrorEvent>().Publish((e.PrintError, e.JobDataNumber, e.PrintedLabels));
        }

        /// <summary>
        /// Each call builds a fresh Zebra discovery service for the requested connection type, and
        /// discovered printers come back through PrinterDiscoveryFinishedEvent.
        /// </summary>
        private void StartPrinterDiscovery(ApplicationCommon.PrinterConnectionType printerConnectionType)
        {
            printerDiscoveryService = new ZebraPrinterDiscoveryService(this);
            printerDiscoveryService.DiscoverFinished += PrinterDiscoveryService_DiscoverFinished;
            printerDiscoveryService.DiscoveryError += PrinterDiscoveryService_DiscoveryError;
            
            printerDiscoveryService.StartDiscovery(printerConnectionType);
        }

        /// <summary>
        /// Handlers are removed first so this run reports only once. Finish and error publish the
        /// same event: an empty second value means success, while the error path sends ErrorMessage
        /// alongside whatever printers were found.
        /// </summary>
        private void PrinterDiscoveryService_DiscoverFinished(object sender, EventArgs e)
        {
            printerDiscoveryService.DiscoverFinished -= PrinterDiscoveryService_DiscoverFinished;
            printerDiscoveryService.DiscoveryError -= PrinterDiscoveryService_DiscoveryError;
            eventAggregator.GetEvent<PrinterDiscoveryFinishedEvent>().Publish((printerDiscoveryService.GetDiscoveredPrinters(),""));
        }

        private void PrinterDiscoveryService_DiscoveryError(object sender, EventArgs e)
        {
            printerDiscoveryService.DiscoverFinished -= PrinterDiscoveryService_DiscoverFinished;
            printerDiscoveryService.DiscoveryError -= PrinterDiscoveryService_DiscoveryError;
            eventAggregator.GetEvent<PrinterDiscoveryFinishedEvent>().Publish((printerDiscoveryService.GetDiscoveredPrinters(), printerDiscoveryService.ErrorMessage));
        }

        /// <summary>
        /// Queries the given address, not the selected printer's address. A selected printer is
        /// still required because its type picks the service. The status arrives later via
        /// PrinterStatusEvent, and nothing is published when no printer is selected.
        /// </summary>
        private async void GetPrinterStatus(string address)
        {
            if (ApplicationCommon.SelectedPrinter != null)
            {
                UpdatePrinter();

                await Task.Run(() =>
                {
                    printingService.SetPrinter(address, "");
                    printingService.GetPrinterStatus();
                });
            }
        }

        /// <summary>
        /// Keeps one printing service whose type matches SelectedPrinter.Type and reuses it when
        /// the type already matches. On a change, the old instance's handlers are removed before
        /// the new one is attached, so the old one stops forwarding events. Example: selected type
        /// Raw TCP with a LinkOS service in place detaches the LinkOS service, creates
        /// RawTCPPrintingService and attaches the three handlers.
        /// </summary>
        private void UpdatePrinter()
        {
            if (ApplicationCommon.SelectedPrinter != null)
            {
                switch (ApplicationCommon.SelectedPrinter.Type)
                {
                    // LinkOS shares its block with default, so any unrecognised type prints
                    // through LinkOS. Placing default before Raw TCP does not change matching,
                    // because C# checks every case label before falling to default.
                    case "LinkOS":
                    default:
                        {
                            if (printingService == null)
                            {
                                printingService = new ZebraLinkOSPrintingService();

                                printingService.PrintingComplete += PrintingService_PrintingComplete;
                                printingService.PrinterStatus += PrintingService_PrinterStatus;
                                printingService.PrinterError += PrintingService_PrinterError;
                            }
                            else
                            {
                                if (printingService.PrinterType != PrinterCommon.PrinterType.LinkOS)
                                {
                                    printingService.PrintingComplete -= PrintingService_PrintingComplete;
                                    printingService.PrinterStatus -= PrintingService_PrinterStatus;
                                    printingService.PrinterError -= PrintingService_PrinterError;

                                    printingService = new ZebraLinkOSPrintingService();

                                    printingService.PrintingComplete += PrintingService_PrintingComplete;
                                    printingService.PrinterStatus += PrintingService_PrinterStatus;
                                    printingService.PrinterError += PrintingService_PrinterError;
                                }
                            }

                            break;
                        }
                    case "Raw TCP":
                        {
                            if(printingService == null)
                            {
                                printingService = new RawTCPPrintingService();

                                printingService.PrintingComplete += PrintingService_PrintingComplete;
                                printingService.PrinterStatus += PrintingService_PrinterStatus;
                                printingService.PrinterError += PrintingService_PrinterError;
                            }
                            else
                            {
                                if (printingService.PrinterType != PrinterCommon.PrinterType.RawTCP)
                                {
                                    printingService.PrintingComplete -= PrintingService_PrintingComplete;
                                    printingService.PrinterStatus -= PrintingService_PrinterStatus;
                                    printingService.PrinterError -= PrintingService_PrinterError;

                                    printingService = new RawTCPPrintingService();

                                    printingService.PrintingComplete += PrintingService_PrintingComplete;
                                    printingService.PrinterStatus += PrintingService_PrinterStatus;
                                    printingService.PrinterError += PrintingService_PrinterError;
                                }
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// With no saved scanner, the device maker in Build.Manufacturer picks the scanner and the
        /// choice is saved, so later launches take the saved-name branch. Without a maker match the
        /// scanner stays null and nothing is saved, so detection repeats on each launch.
        /// ScannerModuleLoadedEvent is published in every case.
        /// </summary>
        private void LoadScannerModule()
        {
            if (string.IsNullOrWhiteSpace(configurationService.AppSettings.SelectedScanner))
            {
                // The checks run in order and the first match wins. Only the Panasonic test
                // ignores case; the others need the exact capitalisation shown.
                if (Build.Manufacturer.Contains("Zebra Technologies") || Build.Manufacturer.Contains("Motorola Solutions"))
                {
                    loggingService.LogEvent(nameof(MainActivity), "Creating Zebra device scanner");

                    configurationService.AppSettings.SelectedScanner = "Zebra";

                    scanner = new ZebraDataWedgeScanner();

                    configurationService.SaveApplicationSettings();
                }
                else if (Build.Manufacturer.ToLower().Contains("panasonic"))
                {
                    loggingService.LogEvent(nameof(MainActivity), "Creating Panasonic device scanner");

                    configurationService.AppSettings.SelectedScanner = "Panasonic";

                    scanner = new PanasonicDeviceScanner();

                    configurationService.SaveApplicationSettings();
                }
                else if (Build.Manufacturer.Contains("Honeywell"))
                {
                    loggingService.LogEvent(nameof(MainActivity), "Creating Honeywell device scanner");

                    configurationService.AppSettings.SelectedScanner = "Honeywell";

                    scanner = new HoneywellDeviceScanner();

                    configurationService.SaveApplicationSettings();
                }
                else if (Build.Manufacturer.Contains("Datalogic"))
                {
                    loggingService.LogEvent(nameof(MainActivity), "Creating Datalogic device scanner");

                    configurationService.AppSettings.SelectedScanner = "DataLogic";

                    // The Datalogic scanner is given the application context rather than the
                    // activity.
                    scanner = new DataLogicDeviceScanner(global::Android.App.Application.Context);

                    configurationService.SaveApplicationSettings();
                }
                else if (Build.Manufacturer.Contains("Unitech"))
                {
                    loggingService.LogEvent(nameof(MainActivity), "Creating Unitech device scanner");

                    configurationService.AppSettings.SelectedScanner = "Unitech";

                    scanner = new UnitechDeviceScanner();

                    configurationService.SaveApplicationSettings();
                }
            }
            else
            {
                // Saved names map to scanner classes. Camera only sets IsCameraScanner and leaves
                // the scanner null, and a name with no case, such as No Scanner, also leaves it
                // null.
                switch (configurationService.AppSettings.SelectedScanner)
                {
                    case "Camera":
                        {
                            ApplicationCommon.IsCameraScanner = true;

                            break;
                        }
                    case "Bluetooth":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating Bluetooth device scanner");

                            // The Bluetooth scanner is built from the device address stored in app
                            // settings.
                            scanner = new BluetoothDeviceScanner(configurationService.AppSettings.SelectedScannerDeviceAddress);

                            break;
                        }
                    case "Cognex":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating Cognex device scanner");

                            scanner = new CognexIntentScanner();

                            break;
                        }
                    case "DataLogic":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating DataLogic device scanner");

                            scanner = new DataLogicDeviceScanner(global::Android.App.Application.Context);

                            break;
                        }
                    case "Honeywell":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating Honeywell device scanner");

                            scanner = new HoneywellDeviceScanner();

                            break;
                        }
                    case "Panasonic":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating Panasonic device scanner");

                            scanner = new PanasonicDeviceScanner();

                            break;
                        }
                    case "Zebra":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating Zebra device scanner");

                            scanner = new ZebraDataWedgeScanner();

                            break;
                        }
                    case "Unitech":
                        {
                            loggingService.LogEvent(nameof(MainActivity), "Creating Unitech device scanner");

                            scanner = new UnitechDeviceScanner();

                            break;
                        }
                }
            }

            eventAggregator.GetEvent<ScannerModuleLoadedEvent>().Publish();
        }

        /// <summary>
        /// Switches scanners at run time on ScannerSelectEvent. The old scanner is fully released
        /// first (handlers removed, closed, cleared) so it can no longer raise events into the app.
        /// Unlike LoadScannerModule, it opens the new scanner at once instead of waiting for
        /// OnResume, and it saves nothing. The Bluetooth address and the name checked by
        /// ScannerReadyEvent come from AppSettings, so callers must update the settings for those
        /// to agree.
        /// </summary>
        private void ScannerSelected(string scannerName)
        {
            if (scanner != null)
            {
                scanner.ScannerOpenEvent -= ScannerOpenEvent;
                scanner.ScannerReadyEvent -= ScannerReadyEvent;
                scanner.ScanEvent -= ScanEvent;
                scanner.ScannerStatusEvent -= ScannerStatusEvent;
                scanner.ScannerErrorEvent -= ScannerErrorEvent;

                scanner.CloseScanner();

                scanner = null;
            }

            // Reset before the switch so that only the Camera case turns camera scanning back on.
            ApplicationCommon.IsCameraScanner = false;

            switch (scannerName)
            {
                case "Camera":
                    {
                        ApplicationCommon.IsCameraScanner = true;

                        break;
                    }
                case "Bluetooth":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating Bluetooth device scanner");

                        scanner = new BluetoothDeviceScanner(configurationService.AppSettings.SelectedScannerDeviceAddress);

                        break;
                    }
                case "Cognex":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating Cognex device scanner");

                        scanner = new CognexIntentScanner();

                        break;
                    }
                case "DataLogic":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating DataLogic device scanner");

                        scanner = new DataLogicDeviceScanner(global::Android.App.Application.Context);

                        break;
                    }
                case "Honeywell":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating Honeywell device scanner");

                        scanner = new HoneywellDeviceScanner();

                        break;
                    }
                case "Panasonic":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating Panasonic device scanner");

                        scanner = new PanasonicDeviceScanner();

                        break;
                    }
                case "Zebra":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating Zebra device scanner");

                        scanner = new ZebraDataWedgeScanner();

                        break;
                    }
                case "Unitech":
                    {
                        loggingService.LogEvent(nameof(MainActivity), "Creating Unitech device scanner");

                        scanner = new UnitechDeviceScanner();

                        break;
                    }
            }

            // Unknown names and Camera leave the scanner null, so nothing is opened.
            if (scanner != null)
            {
                scanner.ScannerOpenEvent += ScannerOpenEvent;
                scanner.ScannerReadyEvent += ScannerReadyEvent;
                scanner.ScanEvent += ScanEvent;
                scanner.ScannerStatusEvent += ScannerStatusEvent;
                scanner.ScannerErrorEvent += ScannerErrorEvent;

                scanner.OpenScanner();
            }
        }

        /// <summary>
        /// Replies only when a hardware scanner exists; with the camera or no scanner, no
        /// ScannerConnectionStatusEvent is published.
        /// </summary>
        private void GetScannerConnectionStatus()
        {
            if (scanner != null)
            {
                eventAggregator.GetEvent<ScannerConnectionStatusEvent>().Publish(scanner.GetConnectionStatus());
            }
        }

        /// <summary>
        /// Settings sent while no scanner exists are dropped and not kept for a later scanner.
        /// </summary>
        private void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
            if(scanner != null)
            {
                scanner.UpdateSymbologySettings(symbologySettings);               
            }
        }

        /// <summary>
        /// Second step of opening: once the scanner reports its connection open after OpenScanner
        /// in OnResume or ScannerSelected, it is started.
        /// </summary>
        private void ScannerOpenEvent(object sender, EventArgs e)
        {
            if (scanner != null)
            {
                loggingService.LogEvent(nameof(MainActivity), "Connection to scanner open, starting the scanner");

                scanner.StartScanner();
            }
        }

        /// <summary>
        /// Only a Honeywell selection gets the saved symbology settings re-applied each time the
        /// scanner reports ready; other scanners receive settings only through
        /// UpdateSymbologySettings. The check reads the saved setting, not the type of the scanner
        /// object.
        /// </summary>
        private void ScannerReadyEvent(object sender, EventArgs e)
        {
            if (configurationService.AppSettings.SelectedScanner == "Honeywell")
            {
                scanner.UpdateSymbologySettings(configurationService.AppSettings.SymbologySettings);
            }
        }

        /// <summary>
        /// Wraps each scan and publishes it as BarcodeScanEvent on the thread where the scanner
        /// raised it. MultiPartData is parsed only once the company configuration has loaded, using
        /// its GS1 00 expiration date format; otherwise it stays unset.
        /// </summary>
        private void ScanEvent(object sender, ScanDataEventArgs e)
        {
            BarcodeScanData barcodeScanData = new BarcodeScanData()
            {
                BarcodeData = e.BarcodeData,
                BarcodeFormat = e.BarcodeFormat
            };

            if (configurationService != null && configurationService.CompanyConfiguration != null)
            {
                barcodeScanData.MultiPartData = ApplicationCommon.ParseMultiPartBarcode(e.BarcodeData, configurationService.CompanyConfiguration.GeneralConfiguration.GS1Expiration00DateFormat);
            }

            loggingService.LogDebugEvent(nameof(MainActivity), "Got barcode scan data. Barcode Data - " + e.BarcodeData + " Bacode Format - " + e.BarcodeFormat, VALNETIAStatusCommon.MessageType.DEBUG);

            eventAggregator.GetEvent<BarcodeScanEvent>().Publish(barcodeScanData);
        }

        /// <summary>
        /// Errors are ignored when the saved choice is No Scanner. Otherwise they are logged and
        /// shown in an alert, which is run on the UI thread because this handler runs on the
        /// scanner's raising thread.
        /// </summary>
        private void ScannerErrorEvent(object sender, ScannerErrorEventArgs e)
        {
            if (configurationService.AppSettings.SelectedScanner != "No Scanner")
            {
                loggingService.LogEvent(nameof(MainActivity), "Scanner Error - " + e.ScannerError, VALNETIAStatusCommon.MessageType.ERROR);

                this.RunOnUiThread(async () => 
                {
                    await pageDialogService.DisplayAlertAsync("Scanner Error", "Scanner error occured, " + e.ScannerError, "OK");
                });
            }
        }

        /// <summary>
        /// Status changes are republished as ScannerConnectionStatusEvent, the same event
        /// GetScannerConnectionStatus answers with, but here on the UI thread. Nothing is sent when
        /// the saved choice is No Scanner.
        /// </summary>
        private void ScannerStatusEvent(object sender, ScannerStatusEventArgs e)
        {
            if (configurationService.AppSettings.SelectedScanner != "No Scanner")
            {
                loggingService.LogEvent(nameof(MainActivity), "Scanner Status - " + e.ScannerStatus);

                this.RunOnUiThread(() => 
                {
                    eventAggregator.GetEvent<ScannerConnectionStatusEvent>().Publish(e.ScannerStatus);
                });
            }
        }
    }
}
