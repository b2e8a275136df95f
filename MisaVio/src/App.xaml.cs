/*
 * Bootstraps the Prism application and manages its lifetime. RegisterTypes fills the container
 * before OnInitialized runs. OnInitialized resolves the shared services, seeds the
 * ApplicationCommon state and the data communication service flags, subscribes to the
 * force-logout, error-report and support-file events, and opens the login page. OnSleep stops the
 * server connection. OnResume and network changes restart it, but only once InitialConnectAttempt
 * has been cleared. The forcedLogout field and ApplicationCommon.ApplicationRunning tie
 * ForceLogout to OnResume, so a logout that arrives while the app is asleep is shown when it
 * wakes.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Dialogs;
using MisaVio.Errors;
using MisaVio.Services;
using MisaVio.ViewModels;
using MisaVio.Views;
using BrisaRex.Events;
using BrisaRex.Services;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Unity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : PrismApplication
    {
        /// <summary>
        /// Set to true by ForceLogout when a force-logout event arrives while
        /// ApplicationCommon.ApplicationRunning is false. OnResume checks it and replays
        /// ForceLogout. It is cleared only when the alert is actually shown.
        /// </summary>
        private bool forcedLogout;

        /// <summary>
        /// Resolved in OnInitialized and null before that, so the event subscriptions depend on
        /// that resolution having run first.
        /// </summary>
        private IEventAggregator eventAggregator;
        /// <summary>
        /// Used by ForceLogout to show its alert. Set once in OnInitialized.
        /// </summary>
        private IPageDialogService pageDialgoService;
        /// <summary>
        /// Used only by GatherSupportFiles to build the local paths of the database, settings and
        /// exception log files.
        /// </summary>
        private IFileService fileService;

        /// <summary>
        /// Passes a null platform initializer, so only the registrations in RegisterTypes and
        /// Prism's own defaults are available.
        /// </summary>
        public App() : this(null) { }

        /// <summary>
        /// The initializer is handed to PrismApplication, which lets the caller add
        /// platform-specific registrations alongside those made in RegisterTypes.
        /// </summary>
        public App(IPlatformInitializer initializer) : base(initializer) { }

        /// <summary>
        /// Prism calls this after RegisterTypes, so every Resolve below finds its registration.
        /// Because the method is async void, the caller does not wait for the final navigation.
        /// </summary>
        protected override async void OnInitialized()
        {
            INavigationParameters startUpParams = new NavigationParameters();

            // Loads the XAML resources before any page is created by the navigation at the end of
            // this method.
            InitializeComponent();

            // Subscribed once for the app's lifetime. The handler starts or stops the server
            // connection whenever network access changes.
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;

            eventAggregator = Container.Resolve<IEventAggregator>();
            pageDialgoService = Container.Resolve<IPageDialogService>();
            fileService = Container.Resolve<IFileService>();

            // IDataCommunicationService is registered as a singleton, so the flags set on this
            // instance are the same ones later read in OnResume, OnSleep and the connectivity
            // handler.
            IDataCommunicationService dataCommService = Container.Resolve<IDataCommunicationService>();

            // The stored version is passed to StartConnection each time OnResume or the
            // connectivity handler reconnects.
            ApplicationCommon.CurrentAppVerison = Container.Resolve<IApplicationInfoService>().GetVersionNumber();
            ApplicationCommon.ApplicationRunning = true;
            // Starts the app-wide print job list empty on every launch.
            ApplicationCommon.CurrentPrintJobs = new List<PrintJob>();

            dataCommService.ApplicationRunning = true;
            // While this flag is true, both OnResume and Connectivity_ConnectivityChanged skip
            // reconnecting. This class only ever sets it to true, never back to false.
            dataCommService.InitialConnectAttempt = true;

            // Prism delivers these events on the publisher's thread by default, which is why
            // ForceLogout moves its UI work onto the main thread itself.
            if (eventAggregator != null)
            {
                eventAggregator.GetEvent<ForceLogoutEvent>().Subscribe(ForceLogout);
                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Subscribe(CreateAppCenterErrorEvent);
                eventAggregator.GetEvent<GatherSupportFilesEvent>().Subscribe(GatherSupportFiles);
            }

            // Passed to LoginPage's view model as a navigation parameter.
            startUpParams.Add("ForwardNav", true);

            // The path makes a NavigationPage the root with LoginPage inside it, so later pages
            // can be pushed on top. Both names must stay registered in RegisterTypes or this
            // navigation fails.
            await NavigationService.NavigateAsync("NavigationPage/LoginPage", startUpParams);
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Handle when your app starts
            AppCenter.Start("android={Your Android App secret here}",
                           typeof(Analytics), typeof(Crashes));

            // App Center calls this delegate when it sends a crash report. It is assigned after
            // Start, so every crash report carries the company and username attachments from
            // AddCrashData.
            Crashes.GetErrorAttachments = AddCrashData;

        }

        /// <summary>
        /// The services are resolved on every resume. They are singletons, so each call gets the
        /// same instances that OnInitialized configured.
        /// </summary>
        protected override async void OnResume()
        {
            IDataCommunicationService dataCommService = Container.Resolve<IDataCommunicationService>();
            IConfigurationService configService = Container.Resolve<IConfigurationService>();

            // Handle when your app resumes
            base.OnResume();

            // This must be set before the forced-logout check. ForceLogout shows its alert only
            // while ApplicationRunning is true; otherwise it would just set forcedLogout again and
            // the logout would never be shown.
            ApplicationCommon.ApplicationRunning = true;

            // A pending force logout takes priority, and no reconnect is attempted in that case.
            if (forcedLogout)
            {
                ForceLogout();
            }
            else if (dataCommService != null && !dataCommService.Connected && !dataCommService.InitialConnectAttempt && !string.IsNullOrWhiteSpace(ApplicationCommon.CurrentUser))
            {
                // Reached only when the service is disconnected, InitialConnectAttempt is false
                // and CurrentUser holds a non-blank name. For example, a resume before anyone has
                // logged in (CurrentUser null or whitespace) reconnects nothing.
                ApplicationCommon.ApplicationRunning = true;
                dataCommService.ApplicationRunning = true;

                // StartConnection reports success as a bool. The working location group and
                // location are sent only after a successful connect, so the server receives them
                // for the new session.
                if (await dataCommService.StartConnection(configService.UserConfiguration, ApplicationCommon.CurrentAppVerison, configService.AppSettings.DeviceID))
                {
                    await dataCommService.SendUserMobileAppSettings(ApplicationCommon.WorkingLocationGroup,
                                                                    ApplicationCommon.WorkingLocation);
                }
            }
        }

        /// <summary>
        /// OnSleep is the counterpart of OnResume. It tears the connection down so that OnResume
        /// can rebuild it.
        /// </summary>
        protected override void OnSleep()
        {
            IDataCommunicationService dataCommService = Container.Resolve<IDataCommunicationService>();
            
            // Handle when your app sleeps
            base.OnSleep();

            if(dataCommService != null)
            {
                // Marking the app as not running makes any ForceLogout that arrives during sleep
                // defer through forcedLogout instead of showing an alert.
                ApplicationCommon.ApplicationRunning = false;
                dataCommService.ApplicationRunning = false;
                dataCommService.StopConnection();
            }
        }

        /// <summary>
        /// Turns an error report into App Center data. Exactly one request attachment and one
        /// response attachment are always built: each if/else-if/else chain below adds one entry in
        /// every branch. The caught exception is then wrapped in an exception type that names the
        /// failing area.
        /// </summary>
        private void CreateAppCenterErrorEvent(AppCenterErrorData errorData)
        {
            List<ErrorAttachmentLog> errorLog = new List<ErrorAttachmentLog>();

            // This is an exact type test, so only a string value takes the plain-text path. Any
            // other non-null object is serialized to JSON.
            if(errorData.Request != null
               && errorData.Request.GetType() == typeof(string))
            {
                // A whitespace-only string such as "  " is stored as an empty Request.txt rather
                // than its original spaces.
                if (String.IsNullOrWhiteSpace(errorData.Request as string))
                {
                    errorLog.Add(ErrorAttachmentLog.AttachmentWithText("", "Request.txt"));
                }
                else
                {
                    errorLog.Add(ErrorAttachmentLog.AttachmentWithText(errorData.Request.ToString(), "Request.txt"));
                }
            }
            else if (errorData.Request == null)
            {
                // A null request still produces an attachment, recorded as the empty JSON object
                // "{}".
                errorLog.Add(ErrorAttachmentLog.AttachmentWithText("{}", "Request.json"));
            }
            else
            {
                // Example: an object with Id 5 becomes Request.json containing {"Id":5}, using
                // Newtonsoft's default serializer settings.
                errorLog.Add(ErrorAttachmentLog.AttachmentWithText(JsonConvert.SerializeObject(errorData.Request), "Request.json"));
            }

            // The response follows the same three rules as the request: a string goes to
            // Response.txt, null becomes "{}", and any other object is serialized to
            // Response.json.
            if(errorData.Response != null
               && errorData.Response.GetType() == typeof(string))
            {
                if (String.IsNullOrWhiteSpace(errorData.Response as string))
                {
                    errorLog.Add(ErrorAttachmentLog.AttachmentWithText("", "Response.txt"));
                }
                else
                {
                    errorLog.Add(ErrorAttachmentLog.AttachmentWithText(errorData.Response.ToString(), "Response.txt"));
                }
            }
            else if(errorData.Response == null)
            {
                errorLog.Add(ErrorAttachmentLog.AttachmentWithText("{}", "Response.json"));
            }
            else
            {
                errorLog.Add(ErrorAttachmentLog.AttachmentWithText(JsonConvert.SerializeObject(errorData.Response), "Response.json"));

            }

            // Each known area wraps CaughtException as the inner exception of its own exception
            // type, with an empty message. errorData.Message travels separately in the properties
            // dictionary under the key "Message". A RequestError value with no matching case logs
            // nothing, even though the attachments were built.
            switch (errorData.Error)
            {
                case AppCenterErrorData.RequestError.AssignedJobs:

                    AssignedJobsException assignedJobsException;

                    // When CaughtException is null, the wrapper is created with a null inner
                    // exception, so the event is still logged with its attachments and Message.
                    if (errorData.CaughtException != null)
                    {
                        assignedJobsException = new AssignedJobsException("", errorData.CaughtException);
                    }
                    else
                    {
                        assignedJobsException = new AssignedJobsException("", null);
                    }

                    // The same single-key dictionary and attachment array are passed in every
                    // case, so only the exception type differs between areas.
                    ApplicationCommon.LogAppCenterErrorEvent(assignedJobsException,
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.Configuration:

                    ConfigurationException configurationException;

                    if (errorData.CaughtException != null)
                    {
                        configurationException = new ConfigurationException("", errorData.CaughtException);
                    }
                    else
                    {
                        configurationException = new ConfigurationException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(configurationException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.Count:

                    CountException countException;

                    if (errorData.CaughtException != null)
                    {
                        countException = new CountException("", errorData.CaughtException);
                    }
                    else
                    {
                        countException = new CountException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(countException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.CustomPage:

                    CustomPageException customException;

                    if (errorData.CaughtException != null)
                    {
                        customException = new CustomPageException("", errorData.CaughtException);
                    }
                    else
                    {
                        customException = new CustomPageException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(customException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                // Default does no wrapping: the caught exception, null or not, goes to
                // LogAppCenterErrorEvent unchanged.
                case AppCenterErrorData.RequestError.Default:

                    ApplicationCommon.LogAppCenterErrorEvent(errorData.CaughtException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                // Inventory errors follow the same pattern, with InventoryException as the
                // wrapper.
                case AppCenterErrorData.RequestError.Inventory:

                    InventoryException inventoryException;

                    if (errorData.CaughtException != null)
                    {
                        inventoryException = new InventoryException("", errorData.CaughtException);
                    }
                    else
                    {
                        inventoryException = new InventoryException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(inventoryException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.LicensePlate:

                    LicensePlateException licenseException;

                    if (errorData.CaughtException != null)
                    {
                        licenseException = new LicensePlateException("", errorData.CaughtException);
                    }
                    else
                    {
                        licenseException = new LicensePlateException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(licenseException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                // Login failures are wrapped in LoginException, so App Center groups them apart
                // from the other areas.
                case AppCenterErrorData.RequestError.Login:

                    LoginException loginException;

                    if (errorData.CaughtException != null)
                    {
                        loginException = new LoginException("", errorData.CaughtException);
                    }
                    else
                    {
                        loginException = new LoginException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(loginException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.Lookup:

                    LookupException lookupException;

                    if (errorData.CaughtException != null)
                    {
                        lookupException = new LookupException("", errorData.CaughtException);
                    }
                    else
                    {
                        lookupException = new LookupException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(lookupException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                // Manufacture errors use ManufactureException, following the same pattern.
                case AppCenterErrorData.RequestError.Manufacture:

                    ManufactureException manufactureException;

                    if (errorData.CaughtException != null)
                    {
                        manufactureException = new ManufactureException("", errorData.CaughtException);
                    }
                    else
                    {
                        manufactureException = new ManufactureException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(manufactureException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());

                    break;

                case AppCenterErrorData.RequestError.Move:

                    MoveException moveException;

                    if (errorData.CaughtException != null)
                    {
                        moveException = new MoveException("", errorData.CaughtException);
                    }
                    else
                    {
                        moveException = new MoveException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(moveException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.Picking:

                    PickingException pickingException;

                    if (errorData.CaughtException != null)
                    {
                        pickingException = new PickingException("", errorData.CaughtException);
                    }
                    else
                    {
                        pickingException = new PickingException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(pickingException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.Receiving:

                    ReceivingException receivingException;

                    if (errorData.CaughtException != null)
                    {
                        receivingException = new ReceivingException("", errorData.CaughtException);
                    }
                    else
                    {
                        receivingException = new ReceivingException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(receivingException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());

                    break;

                // Resume errors are wrapped in ResumeException, following the same pattern.
                case AppCenterErrorData.RequestError.Resume:

                    ResumeException resumeException;

                    if (errorData.CaughtException != null)
                    {
                        resumeException = new ResumeException("", errorData.CaughtException);
                    }
                    else
                    {
                        resumeException = new ResumeException("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(resumeException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;

                case AppCenterErrorData.RequestError.Validation:

                    // The Validation case uses the ValidationError type as its wrapper but
                    // otherwise behaves like the other areas.
                    ValidationError validationException;

                    if (errorData.CaughtException != null)
                    {
                        validationException = new ValidationError("", errorData.CaughtException);
                    }
                    else
                    {
                        validationException = new ValidationError("", null);
                    }

                    ApplicationCommon.LogAppCenterErrorEvent(validationException, 
                                                             new Dictionary<string, string>() { { "Message", errorData.Message } },
                                                             errorLog.ToArray());
                    break;
            }
        }

        /// <summary>
        /// The report argument is not read here. Every crash report receives the same two text
        /// attachments, named "Company" and "Username" without file extensions, built from the
        /// current AppSettings.
        /// </summary>
        private ErrorAttachmentLog[] AddCrashData(ErrorReport report)
        {
            // Resolved at crash-report time, so the values reflect whatever the singleton
            // configuration holds at that moment.
            IConfigurationService configService = Container.Resolve<IConfigurationService>();
            List<ErrorAttachmentLog> crashLog = new List<ErrorAttachmentLog>();

            crashLog.Add(ErrorAttachmentLog.AttachmentWithText(configService.AppSettings.Company, "Company"));
            crashLog.Add(ErrorAttachmentLog.AttachmentWithText(configService.AppSettings.LastUsername, "Username"));

            return crashLog.ToArray();
        }

        /// <summary>
        /// Every change is logged. Only NetworkAccess.Internet can start a connection; any other
        /// state (None, Local, ConstrainedInternet or Unknown) stops it. Unlike OnResume, this
        /// handler does not check Connected or CurrentUser before calling StartConnection.
        /// </summary>
        private async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            IDataCommunicationService dataCommService = Container.Resolve<IDataCommunicationService>();
            IConfigurationService configService = Container.Resolve<IConfigurationService>();
            ILoggingService loggingService = Container.Resolve<ILoggingService>();

            loggingService.LogEvent("App", "Network connectivity changed, current state: " + e.NetworkAccess.ToString(), 0);

            if (dataCommService != null)
            {
                if (e.NetworkAccess == NetworkAccess.Internet)
                {
                    // While InitialConnectAttempt is still true, regaining internet access does
                    // nothing.
                    if (!dataCommService.InitialConnectAttempt)
                    {
                        if (await dataCommService.StartConnection(configService.UserConfiguration,
                                                                  ApplicationCommon.CurrentAppVerison,
                                                                  configService.AppSettings.DeviceID))
                        {
                            // As in OnResume, the user's location settings are sent again only
                            // after StartConnection succeeds.
                            await dataCommService.SendUserMobileAppSettings(ApplicationCommon.WorkingLocationGroup,
                                                                            ApplicationCommon.WorkingLocation);
                        }
                    }
                }
                else
                {
                    // This stop happens regardless of InitialConnectAttempt, so losing the network
                    // always drops the connection.
                    await dataCommService.StopConnection();
                }
            }
        }

        /// <summary>
        /// The body runs on the main thread because the event can be published from any thread and
        /// the alert and navigation touch the UI.
        /// </summary>
        private void ForceLogout()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if(ApplicationCommon.ApplicationRunning)
                {
                    // The flag is cleared before the alert is awaited, so a resume while the alert
                    // is open does not replay the logout.
                    forcedLogout = false;

                    await pageDialgoService.DisplayAlertAsync("Force Logout",
                                                              "You have been force logged out by your adminstrator. You will be taken back to the login page to attempt to log back in.", 
                                                              "OK");

                    // A relative path, so Prism navigates from the current page instead of
                    // rebuilding the root as the startup path "NavigationPage/LoginPage" does.
                    await NavigationService.NavigateAsync("LoginPage");
                }
                else
                {
                    // While the app is not running, the logout is only remembered. OnResume calls
                    // ForceLogout again once ApplicationRunning is true.
                    forcedLogout = true;
                }
            });
        }

        /// <summary>
        /// Collects the local files into a dictionary keyed by file name and sends them in a single
        /// call. The keys are distinct, so Add cannot collide.
        /// </summary>
        private async void GatherSupportFiles()
        {
            Dictionary<string, byte[]> fileList = new Dictionary<string, byte[]>();
            IDataCommunicationService dataCommService = Container.Resolve<IDataCommunicationService>();

            try
            {
                // File.ReadAllBytes throws if the database or settings file is missing. That
                // abandons the whole send, and the failure is only logged.
                fileList.Add("MisaVio.db", File.ReadAllBytes(fileService.GetLocalDatabasePath("MisaVio.db")));
                fileList.Add("Settings.xml", File.ReadAllBytes(fileService.GetLocalFilePath("Settings.xml")));
                
                // The exception log is optional: checking that it exists first keeps its absence
                // from aborting the send.
                if(File.Exists(fileService.GetLocalFilePath("MisaVioUnhandledException.log")))
                {
                    fileList.Add("MisaVioUnhandledException.log", File.ReadAllBytes(fileService.GetLocalFilePath("MisaVioUnhandledException.log")));
                }

                // Awaited inside the try, so failures from sending are logged by the same catch as
                // file-read failures.
                await dataCommService.SendSupportFiles(fileList);
            }
            catch(Exception ex)
            {
                // The logging service is resolved only on the failure path. If it resolves to
                // null, the error is not recorded anywhere.
                ILoggingService loggingService = Container.Resolve<ILoggingService>();

                if(loggingService != null)
                {
                    loggingService.LogEvent("App.GatherSupportFiles", "Exception occured attempting to gather support files, " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// Prism calls this before OnInitialized. The three singleton registrations mean every
        /// Resolve in this class returns one shared instance per service, which is what lets flags
        /// set at startup persist into OnResume, OnSleep and the handlers.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton(typeof(IConfigurationService), typeof(ConfigurationService));
            containerRegistry.RegisterSingleton(typeof(IDataCommunicationService), typeof(DataCommunicationService));
            containerRegistry.RegisterSingleton(typeof(ILoggingService), typeof(LoggingService));
            
            // Dialogs are registered under their view names for Prism's dialog service, and each
            // is paired with the view model Prism attaches to it.
            containerRegistry.RegisterDialog<StatusDialog, StatusDialogViewModel>();
            containerRegistry.RegisterDialog<OverCommitQuantityDialog, OverCommitQuantityDialogViewModel>();
            containerRegistry.RegisterDialog<SkipSuggestionDialog, SkipSuggestionDialogViewModel>();
            containerRegistry.RegisterDialog<PasswordConfirmDialog, PasswordConfirmDialogViewModel>();
            containerRegistry.RegisterDialog<ItemInventoryDetailDialog, ItemInventoryDetailDialogViewModel>();
            containerRegistry.RegisterDialog<ErrorDialog, ErrorDialogViewModel>();
            containerRegistry.RegisterDialog<CameraScannerDialog, CameraScannerDialogViewModel>();
            containerRegistry.RegisterDialog<ChangeScannerDialog, ChangeScannerDialogViewModel>();
            containerRegistry.RegisterDialog<UserLabelDataDialog, UserLabelDataDialogViewModel>();

            // Registering NavigationPage is what lets the startup path "NavigationPage/LoginPage"
            // resolve.
            containerRegistry.RegisterForNavigation<NavigationPage>();
            // Each page is registered under its class name, so the navigation strings used
            // elsewhere must match these names exactly. Renaming a page class changes its
            // navigation key.
            containerRegistry.RegisterForNavigation<MainPage, MainPageViewModel>();
            containerRegistry.RegisterForNavigation<LoginPage, LoginPageViewModel>();

            containerRegistry.RegisterForNavigation<ItemDetailPage, ItemDetailPageViewModel>();

            containerRegistry.RegisterForNavigation<OrderItemPickingPage, OrderItemPickingPageViewModel>();
            containerRegistry.RegisterForNavigation<ItemPickingPage, ItemPickingPageViewModel>();

            containerRegistry.RegisterForNavigation<CustomPage, CustomPageViewModel>();

            containerRegistry.RegisterForNavigation<RetrieveOrdersPage, RetrieveOrdersPageViewModel>();

            containerRegistry.RegisterForNavigation<ToteOrderSearchPage, ToteOrderSearchPageViewModel>();

            containerRegistry.RegisterForNavigation<ItemLookupPage, ItemLookupPageViewModel>();
            containerRegistry.RegisterForNavigation<ItemMovePage, ItemMovePageViewModel>();

            containerRegistry.RegisterForNavigation<OrderItemReceivingPage, OrderItemReceivingPageViewModel>();
            containerRegistry.RegisterForNavigation<ItemReceivingPage, ItemReceivingPageViewModel>();
            containerRegistry.RegisterForNavigation<MultiItemMovePage, MultiItemMovePageViewModel>();

            containerRegistry.RegisterForNavigation<InventoryCountSearchPage, InventoryCountSearchPageViewModel>();
            containerRegistry.RegisterForNavigation<InventoryCountBinPage, InventoryCountBinPageViewModel>();
            containerRegistry.RegisterForNavigation<InventoryCountItemPage, InventoryCountItemPageViewModel>();
            containerRegistry.RegisterForNavigation<ItemCountPage, ItemCountPageViewModel>();

            containerRegistry.RegisterForNavigation<PutawayLookupPage, PutawayLookupPageViewModel>();
            containerRegistry.RegisterForNavigation<PutawayItemPage, PutawayItemPageViewModel>();
            containerRegistry.RegisterForNavigation<ItemPutawayPage, ItemPutawayPageViewModel>();

            containerRegistry.RegisterForNavigation<PutAwaySettingsPage, PutAwaySettingsPageViewModel>();

            containerRegistry.RegisterForNavigation<ResumeSavedSessionPage, ResumeSavedSessionPageViewModel>();

            containerRegistry.RegisterForNavigation<LocationSettingsPage, LocationSettingsPageViewModel>();

            containerRegistry.RegisterForNavigation<BinLookupPage, BinLookupPageViewModel>();

            containerRegistry.RegisterForNavigation<ItemMoveLookupPage, ItemMoveLookupPageViewModel>();

            containerRegistry.RegisterForNavigation<PrinterSetupPage, PrinterSetupPageViewModel>();
            containerRegistry.RegisterForNavigation<PrintLabelPage, PrintLabelPageViewModel>();

            containerRegistry.RegisterForNavigation<PickingOrderSearchPage, PickingOrderSearchPageViewModel>();

            containerRegistry.RegisterForNavigation<ReceivingOrderSearchPage, ReceivingOrderSearchPageViewModel>();

            containerRegistry.RegisterForNavigation<ReceivingSettingsPage, ReceivingSettingsPageViewModel>();
            containerRegistry.RegisterForNavigation<PickingSettingsPage, PickingSettingsPageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateBuildPage, LicensePlateBuildPageViewModel>();
            containerRegistry.RegisterForNavigation<LicensePlateStatusPage, LicensePlateStatusPageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateMovePage, LicensePlateMovePageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateCombinePage, LicensePlateCombinePageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateSplitPage, LicensePlateSplitPageViewModel>();
            containerRegistry.RegisterForNavigation<LicensePlateSplitItemPage, LicensePlateSplitItemPageViewModel>();

            // SetPreferredBin has no "Page" suffix, so it is navigated to by that exact name.
            containerRegistry.RegisterForNavigation<SetPreferredBin, SetPreferredBinViewModel>();

            containerRegistry.RegisterForNavigation<InventoryStatusChangePage, InventoryStatusChangePageViewModel>();

            containerRegistry.RegisterForNavigation<AssignedJobsPage, AssignedJobsPageViewModel>();

            containerRegistry.RegisterForNavigation<AssignedPickTotePage, AssignedPickTotePageViewModel>();

            containerRegistry.RegisterForNavigation<ManufactureOrderSearchPage, ManufactureOrderSearchPageViewModel>();
            containerRegistry.RegisterForNavigation<WorkOrderStatusPage, WorkOrderStatusPageViewModel>();

            containerRegistry.RegisterForNavigation<WorkOrderIssuePage, WorkOrderIssuePageViewModel>();
            containerRegistry.RegisterForNavigation<WorkOrderIssueItemPage, WorkOrderIssueItemPageViewModel>();

            containerRegistry.RegisterForNavigation<WorkOrderCompletionPage, WorkOrderCompletionPageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateBuildItemPage, LicensePlateBuildItemPageViewModel>();
            containerRegistry.RegisterForNavigation<LicensePlateSearchPage, LicensePlateSearchPageViewModel>();

            containerRegistry.RegisterForNavigation<AboutPage, AboutPageViewModel>();
            containerRegistry.RegisterForNavigation<SupportPage, SupportPageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateBreakToBinPage, LicensePlateBreakToBinPageViewModel>();

            containerRegistry.RegisterForNavigation<LicensePlateEditPage, LicensePlateEditPageViewModel>(); 

            containerRegistry.RegisterForNavigation<ScannerSettingsPage, ScannerSettingsPageViewModel>();
            containerRegistry.RegisterForNavigation<LicensePlateSettingsPage, LicensePlateSettingsPageViewModel>();
            containerRegistry.RegisterForNavigation<ManufactureSettingsPage, ManufactureSettingsPageViewModel>();
            containerRegistry.RegisterForNavigation<BinSettingsPage, BinSettingsPageViewModel>();

            // The print queue and print job pages are registered here alongside the printer setup
            // and label pages above.
            containerRegistry.RegisterForNavigation<PrintQueuePage, PrintQueuePageViewModel>();
            containerRegistry.RegisterForNavigation<PrintJobPage, PrintJobPageViewModel>();

            containerRegistry.RegisterForNavigation<ConnectionStatusPage, ConnectionStatusPageViewModel>();

            containerRegistry.RegisterForNavigation<PickingOrderDataPage, PickingOrderDataPageViewModel>();

            containerRegistry.RegisterForNavigation<TransactionLookupPage, TransactionLookupPageViewModel>();
            containerRegistry.RegisterForNavigation<TransactionDetailPage, TransactionDetailPageViewModel>();

            containerRegistry.RegisterForNavigation<BatchLabelPrintPage, BatchLabelPrintPageViewModel>();

            containerRegistry.RegisterForNavigation<ScannerSymbologySettingsPage, ScannerSymbologySettingsPageViewModel>();

            containerRegistry.RegisterForNavigation<UserLabelDataPage, UserLabelDataPageViewModel>();

            containerRegistry.RegisterForNavigation<ScannerSymbologyListPage, ScannerSymbologyListPageViewModel>();
            // A page not registered here cannot be reached through NavigationService.
            containerRegistry.RegisterForNavigation<AdvancedLoggingPage, AdvancedLoggingPageViewModel>();
        }
    }
}
