/*
 * Drives the login screen: it holds the company, server, username and password fields, and enables
 * the login command only when all four are filled and no attempt is running. The fields can also
 * be filled from an encrypted setup barcode. Login validates and completes the server address,
 * checks the app and server versions, and authenticates, with an optional force logout of another
 * device. It then opens the connection and loads company, user and custom page configuration,
 * preferring cached copies when the server has nothing newer. Finally it restores the user's
 * working location or location group, saves settings and moves to the main page. Subscriptions
 * made on navigation route focus, entry-complete, password-confirm and scan events back into these
 * methods, and the loggingIn flag blocks a second attempt through CanLogin until it is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using MisaVio.Common;
using BrisaRex;
using BrisaRex.ConfigurationObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// View model for the login page. ViewModelBase supplies the navigation, dialog, configuration,
    /// data communication and logging services and the event aggregator used throughout, plus
    /// helpers such as ShowAlertDialog and NavigateToNewPage.
    /// </summary>
    public class LoginPageViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// True while a login attempt is in progress. CanLogin returns false while it is set, so
        /// the bound login button is disabled and a second tap cannot start a parallel attempt.
        /// </summary>
        private bool loggingIn;
        private string company;
        private string server;
        private string username;
        private string password;
        /// <summary>
        /// Id of the input that last reported focus or entry completion, using the same 0 to 3
        /// numbering as SetControlFocus, or -1 after a control reports losing focus.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Set once a setup barcode has filled the fields, so that OnNavigatedTo stops overwriting
        /// them with the stored application settings.
        /// </summary>
        private bool settingsScanned;
        private readonly ILocalDBService localDBService;

        #endregion

        /// <summary>
        /// Chooses HTTPS or HTTP when the server is set. It defaults to true and is replaced by the
        /// stored setting or a scanned barcode; being a plain auto property, it raises no change
        /// notification, so writers announce it themselves.
        /// </summary>
        public bool UseSecureConnection { get; set; } = true;

        public LoginPageViewModel(INavigationService navigationService, IDialogService dialogService, IPageDialogService pageDialogService, 
                IDataCommunicationService dataCommunicationService, IConfigurationService configurationService, ILocalDBService localDBService, ILoggingService loggingService,
                IEventAggregator eventAggregator) 
                : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // Every other service goes to the base class; the local database service is kept here
            // for the cached configuration, custom page and working location lookups.
            this.localDBService = localDBService;

            BarcodeScannerCommand = new DelegateCommand(ShowBarcodeScannerSettings);
            ShowServerControlsCommand = new DelegateCommand(ToggleServerControlsVisibility);
            // CanLogin is the command's can-execute check; the four field setters and the changes
            // of loggingIn in this class are followed by RaiseCanExecuteChanged so the button
            // re-queries it.
            LoginCommand = new DelegateCommand(Login, CanLogin);

            this.enableResizeContentForInputUI = true;
        }

        #region Properties

        public DelegateCommand ShowServerControlsCommand { get; private set; }

        public DelegateCommand BarcodeScannerCommand { get; private set; }

        /// <summary>
        /// Toolbar label naming the action opposite to the current ShowServerControls state; it is
        /// set together with that flag and announced by hand because its setter raises nothing.
        /// </summary>
        public string ServerSettingToolbarText { get; private set; }

        /// <summary>
        /// Whether the company and server inputs are visible. It also gates CameraScannerEnabled
        /// and decides whether SetControlFocus considers the company and server fields at all.
        /// </summary>
        public bool ShowServerControls { get; private set; }

        /// <summary>
        /// Offers camera scanning only when the base class reports it available and the server
        /// inputs are visible. Example: a scanner is available but the settings are hidden, so this
        /// returns false.
        /// </summary>
        public bool CameraScannerEnabled
        {
            get
            {
                return base.CameraScannerEnabled && ShowServerControls;
            }
        }

        public DelegateCommand LoginCommand { get; private set; }

        /// <summary>
        /// The four credential setters store the value and re-run CanLogin but raise no
        /// PropertyChanged, so code that changes them for the view, such as BarcodeScanned, raises
        /// the notifications itself.
        /// </summary>
        public string Company 
        {
            get
            {
                return this.company;
            }
            set
            {
                this.company = value;

                this.LoginCommand.RaiseCanExecuteChanged();
            }
        }

        public string Server 
        {
            get
            {
                return this.server;
            }
            set
            {
                this.server = value;

                this.LoginCommand.RaiseCanExecuteChanged();
            }
        }

        public string Username 
        {
            get
            { 
                return this.username;
            }
            set
            {
                this.username = value;

                this.LoginCommand.RaiseCanExecuteChanged();
            }
        }

        public string Password 
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;

                this.LoginCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// When true, the entered username is written to the saved settings on login and survives a
        /// rejected authentication. OnNavigatedTo turns it on whenever a saved username is loaded.
        /// </summary>
        public bool SaveUser { get; set; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Allows login only when no attempt is running and company, server, username and password
        /// are all non-blank. Example: a server of only spaces keeps the command disabled.
        /// </summary>
        private bool CanLogin()
        {
            if (this.loggingIn)
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(this.company) && !string.IsNullOrWhiteSpace(this.server) && !string.IsNullOrWhiteSpace(this.username) && !string.IsNullOrWhiteSpace(this.password))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Flips the visibility of the server inputs and its toolbar label, then notifies the view
        /// of both and of CameraScannerEnabled, which depends on ShowServerControls.
        /// </summary>
        private void ToggleServerControlsVisibility()
        {
            if (this.ShowServerControls)
            {
                this.ShowServerControls = false;

                ServerSettingToolbarText = "Show Server Settings";
            }
            else
            {
                this.ShowServerControls = true;

                ServerSettingToolbarText = "Hide Server Settings";
            }

            RaisePropertyChanged("ShowServerControls");
            RaisePropertyChanged("ServerSettingToolbarText");
            RaisePropertyChanged("CameraScannerEnabled");
        }

        /// <summary>
        /// Opens the scanner settings page; it is async void so it can serve directly as a
        /// DelegateCommand action.
        /// </summary>
        private async void ShowBarcodeScannerSettings()
        {
            await NavigateToNewPage("ScannerSettingsPage", null);
        }

        /// <summary>
        /// Handles a scanned setup barcode: the payload is decrypted, parsed as JSON into
        /// VALNETIASetupData and copied into the fields. The work is posted to the UI thread
        /// because it updates bound properties and may show a dialog.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData scanData)
        {
            Device.BeginInvokeOnMainThread(async () => {

                try
                {
                    // Any exception from decryption or JSON parsing lands in the catch below and
                    // becomes the invalid barcode alert; a payload that parses to null is ignored
                    // with no message.
                    var decryptedValue = SecurityCommon.DecryptValue(scanData.BarcodeData);

                    var data = JsonConvert.DeserializeObject<VALNETIASetupData>(decryptedValue);

                    if (data != null) 
                    {
                        this.Company = data.Company;
                        this.Server = data.Server;
                        this.UseSecureConnection = data.UseHTTPS;

                        // Username and password are optional in the barcode; blank values keep
                        // whatever the user has already typed.
                        if (!string.IsNullOrWhiteSpace(data.Username)) 
                        {
                            this.Username = data.Username;
                        }
                        if (!string.IsNullOrWhiteSpace(data.Password)) 
                        {
                          this.Password = data.Password;
                        }

                        // The setters raise no PropertyChanged, so the view is told about all five
                        // fields here, including UseSecureConnection, which is a plain auto
                        // property.
                        RaisePropertyChanged("Company");
                        RaisePropertyChanged("Server");
                        RaisePropertyChanged("UseSecureConnection");
                        RaisePropertyChanged("Username");
                        RaisePropertyChanged("Password");

                        // This keeps the next OnNavigatedTo from replacing the scanned values with
                        // stored settings; focus then moves to the first field that is still
                        // empty.
                        this.settingsScanned = true;

                        SetControlFocus();
                    }
                }
                catch
                {
                    await ShowAlertDialog("Error", "Invalid Barcode Scanned!", "OK"); 
                }
            });
        }

        /// <summary>
        /// Checks a host:port string and returns a validity flag with the title and message for an
        /// alert. The host must be non-empty and either resolve through DNS or be an IP address
        /// with four dot-separated parts; the port must parse to 0 through 65535. Login guarantees
        /// a colon before calling, so index 1 of the split exists.
        /// </summary>
        private (bool valid, string errorTitle, string errorMessage) ValidateServerAndPort(string hostAndPort)
        {
            bool valid = true;
            bool serverValid = true;
            string title = "";
            string message = "";

            //Split the host name and port number
            var hostName = hostAndPort.Split(":")[0];

            // An input such as ':8080' yields an empty host and fails here.
            if (hostName.Length == 0)
            {
                serverValid = false;
            }
            else
            {
                //Test if a valid IP address was entered
                if (!System.Net.IPAddress.TryParse(hostName, out System.Net.IPAddress ipaddress))
                {
                    //It was not a valid IP and because an port number is being used we need to validate the host name
                    try
                    {
                        // A blocking DNS lookup on the calling thread; any resolution error marks
                        // the server invalid. Example: 'wh01' is accepted only if it resolves.
                        System.Net.Dns.GetHostEntry(hostName);
                    }
                    catch
                    {
                        serverValid = false;
                    }
                }
                else
                {
                    //It was a valid IP address so finally validate the IP doesn't have too few
                    if (hostName.Split(".").Length < 4)
                    {
                        serverValid = false;
                    }
                }
                
            }

            // Only the host error is reported when both parts are bad, because the port is checked
            // only after the host passes.
            if (!serverValid)
            {
                valid = false;
                title = "Invalid Server";
                message = "Specified server is invalid: " + hostName;
            }
            else
            {
                //Get the port number
                var port = hostAndPort.Split(":")[1];

                //Validate the port by attempting to convert to an int
                if (!int.TryParse(port, out int portNum) || portNum < 0 || portNum > 65535)
                {
                    // Example: 'wh01:99999' or 'wh01:abc' fails here with the port text in the
                    // message, while 'wh01:443' passes.
                    valid = false;
                    title = "Invalid Port";
                    message = "Specified port is invalid: " + port;
                }
            }

            return (valid, title, message);
        }

        /// <summary>
        /// Runs one full login attempt. It is async void because it is the command action and is
        /// also called directly from ControlEntryComplete and PasswordConfirmResult. The status
        /// dialog opened first receives progress text through DeviceStatusMessageEvent and is
        /// dismissed through CloseStatusDialogEvent.
        /// </summary>
        private async void Login()
        {
            ShowDialog("StatusDialog", null);

            // This disables the login command for the rest of the attempt; the flag is cleared at
            // the end of the method or on the branches that return early.
            loggingIn = true;
            this.LoginCommand.RaiseCanExecuteChanged();

            if (!string.IsNullOrWhiteSpace(this.Server))
            {
                //If the user didn't enter a port number then assume the default port of 8080
                if (!this.Server.Contains(":"))
                {
                    // Example: 'wh01' becomes 'wh01:8080', so ValidateServerAndPort and the
                    // IndexOf below can rely on a colon. The change goes through the setter, so
                    // CanLogin is re-run but the view is not notified.
                    this.Server += ":8080";
                }

                //Validate the host name and port specified
                var (valid, title, message) = ValidateServerAndPort(this.Server);

                // A bad address stops the attempt before anything is stored or sent; the flag is
                // cleared and the status dialog closed so the user can correct the address.
                if (!valid)
                {
                    await ShowAlertDialog(title, message, "OK");
                    loggingIn = false;
                    this.LoginCommand.RaiseCanExecuteChanged();

                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    return;
                }

                //Update environment
                ApplicationCommon.CurrentEnvironment = this.Server.Substring(0, this.Server.IndexOf(":"));

                // CurrentEnvironment was just set to the host part, for example 'wh01' from
                // 'wh01:8080'. The data service is then pointed at host and port with the chosen
                // scheme.
                await this.dataCommunicationService.SetServer(this.Server, this.UseSecureConnection, false);
            }

            // These values go into the in-memory settings now; they are persisted by the
            // SaveApplicationSettings call near the end of a successful login.
            this.configurationService.AppSettings.Company = this.Company;
            this.configurationService.AppSettings.Server = this.Server;
            this.configurationService.AppSettings.UseSecureConnection = this.UseSecureConnection;

            // The username is stored for the next launch only when SaveUser is set; otherwise any
            // saved name is cleared.
            if (SaveUser)
            {
                this.configurationService.AppSettings.SavedUsername = username;
            }
            else
            {
                this.configurationService.AppSettings.SavedUsername = "";
            }

            CompanySettings localCompanySettings;
            AccountSettings localAccountSettings;

            // Everything from here on runs inside one try, so an exception from any service call
            // closes the status dialog, is logged at Error level and is shown as a login failure.
            try
            {
                //Set company
                ApplicationCommon.CurrentCompany = this.company;

                //Set current user
                ApplicationCommon.CurrentUser = this.username;

                //Set data service company and username
                this.dataCommunicationService.Company = this.company;
                // The data service receives the company and user before any of the requests that
                // follow use them.
                this.dataCommunicationService.Username = this.username;

                //Load previously selected printer if available
                if (this.configurationService.AppSettings.UserSelectedPrinters.TryGetValue(ApplicationCommon.CurrentUser, out var userSelectedPrinter))
                {
                    // Restores the printer this user chose earlier, keyed by username in the saved
                    // settings; no entry leaves SelectedPrinter unchanged.
                    ApplicationCommon.SelectedPrinter = userSelectedPrinter;
                }

                //Demo Mode
                if (this.Username.Equals("demo") && this.Password.Equals("demo"))
                {

                    // The demo/demo credentials skip the version checks, authentication,
                    // connection and configuration loading; the attempt ends here with company and
                    // user set and no navigation from this method.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    this.loggingIn = false;
                    this.LoginCommand.RaiseCanExecuteChanged();

                    return;
                }
                else
                {
                    // When the data service already holds an authenticated session, the version
                    // checks and authentication are skipped and the flow goes straight to
                    // connecting.
                    if (!this.dataCommunicationService.Authenticated)
                    {
                        //Send check for client version
                        eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
                        {
                            Message = "Validating mobile application version against server."
                        });

                        // The app version is checked before any credentials are sent. A null
                        // result, an error result and an invalid version each stop the attempt
                        // with their own alert.
                        var validateClientVersionResult = await this.dataCommunicationService.ValidateApplicationVersionAsync(ApplicationCommon.CurrentAppVerison);

                        if (validateClientVersionResult != null)
                        {
                            if (!validateClientVersionResult.Error)
                            {
                                // Error is false but IsValid is false: the server rejected this
                                // app version, and its ErrorMessage is shown to the user.
                                if (!validateClientVersionResult.IsValid)
                                {
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    loggingIn = false;
                                    this.LoginCommand.RaiseCanExecuteChanged();

                                    await ShowAlertDialog("Invalid Client Version", validateClientVersionResult.ErrorMessage, "OK");

                                    return;
                                }
                            }
                            else
                            {
                                // The server answered with an error; ShowErrorDialog receives the
                                // whole response object for its details.
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                loggingIn = false;
                                this.LoginCommand.RaiseCanExecuteChanged();

                                await ShowErrorDialog("Request Error", "", validateClientVersionResult);

                                return;
                            }
                        }
                        else
                        {
                            // No response at all is reported separately from an error response.
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            loggingIn = false;
                            this.LoginCommand.RaiseCanExecuteChanged();

                            await ShowAlertDialog("Request Error", "No response received when attempting to validate mobile application version compatibility with ObviRix Mobile Warehouse server.", "OK");

                            return;
                        }

                        // AuthenticateUser shows its own dialogs and clears loggingIn on the
                        // failures it handles, so a false result simply ends this method. It also
                        // returns false after handing off to the admin password dialog, whose
                        // outcome restarts Login through PasswordConfirmResult.
                        if (!await AuthenticateUser())
                        {
                            return;
                        }

                        //Check that the server and the sales system integration have matching major and minor versions
                        var serverVersionsResponse = await this.dataCommunicationService.GetCurrentServerVersions();

                        // Compares only the first two numeric segments of the server and sales
                        // system integration versions. Example: '3.2.1' and '3.2.7' match, while
                        // '3.1.0' and '3.2.0' do not. A failed version request also logs out,
                        // because the session is already authenticated at this point.
                        if (!serverVersionsResponse.Error)
                        {
                            // Segments that are not integers are dropped, so '3.2-beta' yields
                            // only [3].
                            var serverVersionNumbers = new List<int>();
                            var salesSystemIntegrationVersionNumbers = new List<int>();

                            foreach (var versionSegment in serverVersionsResponse.ServerVersion.Split('.'))
                            {
                                if (int.TryParse(versionSegment, out int segmentNumber))
                                {
                                    serverVersionNumbers.Add(segmentNumber);
                                }
                            }

                            foreach (var versionSegment in serverVersionsResponse.SalesSystemIntegrationVersion.Split('.'))
                            {
                                if (int.TryParse(versionSegment, out int segmentNumber))
                                {
                                    salesSystemIntegrationVersionNumbers.Add(segmentNumber);
                                }
                            }

                            // If either version has fewer than two numeric segments, the
                            // comparison is skipped and login continues.
                            if (serverVersionNumbers.Count > 1 && salesSystemIntegrationVersionNumbers.Count > 1)
                            {
                                bool versionsMatch = serverVersionNumbers[0] == salesSystemIntegrationVersionNumbers[0] && serverVersionNumbers[1] == salesSystemIntegrationVersionNumbers[1];

                                if (!versionsMatch)
                                {
                                    // The authenticated session is logged out before the mismatch
                                    // is reported, so a later attempt must authenticate again.
                                    await this.dataCommunicationService.Logout();

                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    loggingIn = false;
                                    this.LoginCommand.RaiseCanExecuteChanged();

                                    await ShowAlertDialog("Application Compatibility Error", "Your system is out of sync, please work with your administrators to update to the most recent version.", "OK");

                                    return;
                                }
                            }
                        }
                        else
                        {
                            await this.dataCommunicationService.Logout();

                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            loggingIn = false;
                            this.LoginCommand.RaiseCanExecuteChanged();

                            await ShowErrorDialog("Request Error", "Request error occured when retrieving server version information.", serverVersionsResponse);

                            return;
                        }
                    }
                }

                // Reached after a successful authentication or when the service was already
                // authenticated.
                this.loggingService.LogEvent("LoginPageViewModel", "Logged in as user " + this.Username);

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
                {
                    Message = "Establishing connection to server"
                });

                // A false result from StartConnection is reported as a timeout in the else branch
                // at the end of this block.
                if (await this.dataCommunicationService.StartConnection(configurationService.UserConfiguration, ApplicationCommon.CurrentAppVerison, configurationService.AppSettings.DeviceID))
                {
                    eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
                    {
                        Message = "Checking for existing configuration data"
                    });

                    // The cached company configuration is keyed by company, and the user
                    // configuration by company and current user; null means nothing was cached.
                    localCompanySettings = this.localDBService.GetCompanyConfiguration(company);
                    localAccountSettings = this.localDBService.GetUserConfigurationData(company, ApplicationCommon.CurrentUser);

                    // Company configuration: with a cache, a newer server version replaces and
                    // re-caches it, and a failed download falls back to the cache. Without a
                    // cache, a failed download ends the attempt.
                    if (localCompanySettings != null)
                    {
                        //check for update
                        if (await this.dataCommunicationService.CheckForNewCompanyConfigurationAsync(localCompanySettings.CurrentVersion))
                        {
                            //get new config
                            var newCompanySetting = await this.dataCommunicationService.GetCompanyConfiguration();

                            if (newCompanySetting == null)
                            {
                                await ShowAlertDialog("Request Failed", "Failed to retrieve the new version of the company configuration, " + this.dataCommunicationService.LastHTTPErrorMessage + ". Cached company configuration will be used.", "OK");

                                // The cached copy is used after a failed download; the stored
                                // cache is not rewritten.
                                this.configurationService.CompanyConfiguration = localCompanySettings;
                            }
                            else
                            {
                                this.configurationService.CompanyConfiguration = newCompanySetting;

                                // The newer copy is used now and saved as the cache for the next
                                // login.
                                this.localDBService.SaveCompanyConfiguration(company, newCompanySetting);
                            }
                        }
                        else
                        {
                            //no update so cache
                            if (!string.IsNullOrWhiteSpace(dataCommunicationService.LastHTTPErrorMessage)) 
                            {
                               // A non-blank LastHTTPErrorMessage after a negative check means the
                               // check itself failed rather than finding no update, so the user is
                               // told that the cache will be used.
                               await ShowAlertDialog("Request Failed", "Failed to check for a new version of the company configuration, " + this.dataCommunicationService.LastHTTPErrorMessage + ". Cached company configuration will be used.", "OK"); 
                            }

                            this.configurationService.CompanyConfiguration = localCompanySettings;
                        }
                    }
                    else
                    {
                        //get new config
                        var newCompanySetting = await this.dataCommunicationService.GetCompanyConfiguration();

                        // Without a cached copy there is nothing to fall back on, so the attempt
                        // stops; the status dialog closes after the alert.
                        if (newCompanySetting == null)
                        {
                            await ShowAlertDialog("Request Failed", "Failed to retrieve the company configuration, " + this.dataCommunicationService.LastHTTPErrorMessage + ".", "OK");

                            loggingIn = false;
                            this.LoginCommand.RaiseCanExecuteChanged();
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                            return;
                        }
                        else
                        {
                            this.configurationService.CompanyConfiguration = newCompanySetting;

                            this.localDBService.SaveCompanyConfiguration(company, newCompanySetting);
                        }
                    }

                    // The user configuration follows the same cache and refresh rules as the
                    // company configuration above and is stored per company through
                    // SaveUserConfiguration.
                    if (localAccountSettings != null)
                    {
                        //check for update
                        if (await this.dataCommunicationService.CheckForNewUserConfigurationAsync(localAccountSettings.CurrentVersion))
                        {
                            //get new config
                            var newUserSetting = await this.dataCommunicationService.GetUserConfiguration();

                            if (newUserSetting == null)
                            {
                                await ShowAlertDialog("Request Failed", "Failed to retrieve the new version of the user configuration, " + this.dataCommunicationService.LastHTTPErrorMessage + ". Cached user configuration will be used.", "OK");

                                this.configurationService.UserConfiguration = localAccountSettings;
                            }
                            else
                            {
                                this.configurationService.UserConfiguration = newUserSetting;

                                this.localDBService.SaveUserConfiguration(company, newUserSetting);
                            }
                        }
                        else
                        {
                            //no update so cache
                            if (!string.IsNullOrWhiteSpace(dataCommunicationService.LastHTTPErrorMessage)) 
                            {
                                await ShowAlertDialog("Request Failed", "Failed to check for a new version of the user configuration, " + this.dataCommunicationService.LastHTTPErrorMessage + ". Cached user configuration will be used.", "OK");
                            }

                            this.configurationService.UserConfiguration = localAccountSettings;
                            
                        }
                    }
                    else
                    {
                        //get new config
                        var newUserSetting = await this.dataCommunicationService.GetUserConfiguration();

                        // As in the company case, having no cached user configuration and no
                        // download ends the attempt.
                        if (newUserSetting == null)
                        {
                            await ShowAlertDialog("Request Failed", "Failed to retrieve the user configuration, " + this.dataCommunicationService.LastHTTPErrorMessage + ".", "OK");

                            loggingIn = false;
                            this.LoginCommand.RaiseCanExecuteChanged();
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                            return;
                        }
                        else
                        {
                            this.configurationService.UserConfiguration = newUserSetting;
                            this.localDBService.SaveUserConfiguration(company, newUserSetting);
                        }
                    }

                    //clear cache if it exists
                    this.configurationService.CustomPages.Clear();

                    //Check for custom pages
                    var customPagesResult = await this.dataCommunicationService.GetCurrentCustomPageVersionsAsync();

                    // customPagesResult maps page name to version. A server page comes from the
                    // local database when its stored version is at least the server's; otherwise
                    // it is downloaded, added to CustomPages and saved. Local layouts whose names
                    // the server no longer lists are deleted. Example: local 1.0 against server
                    // 1.5 downloads, while local 2.0 against server 1.5 uses the local copy.
                    var customPageLayouts = this.localDBService.GetCustomPageLayouts();

                    // A null result leaves CustomPages empty and the local layouts untouched; the
                    // alert appears only when the service recorded an HTTP error.
                    if (customPagesResult != null)
                    {
                        if (customPagesResult.Count > 0)
                        {
                            foreach (KeyValuePair<string, double> pair in customPagesResult)
                            {
                                // Names are matched with case-sensitive Equals against the stored
                                // layouts.
                                var inDb = customPageLayouts.FirstOrDefault(x => x.Name.Equals(pair.Key));

                                //if it's in the database
                                if (inDb != null)
                                {
                                    //check the version
                                    if (inDb.Version < pair.Value)
                                    {
                                        //get the custom page defintion
                                        var resultNew = await this.dataCommunicationService.GetCustomPageDefinition(pair.Key);

                                        if (resultNew != null)
                                        {
                                            this.configurationService.CustomPages.Add(resultNew);

                                            //update the database
                                            this.localDBService.SaveCustomPageLayout(resultNew);
                                        }
                                        else
                                        {
                                            // A failed download only alerts; the page is missing
                                            // from CustomPages for this session, and the older
                                            // local copy stays in the database.
                                            await ShowAlertDialog("Request Failed", "Failed to retrieve custom page " + pair.Key + ", " + this.dataCommunicationService.LastHTTPErrorMessage, "OK");                                            }
                                    }
                                    else
                                    {
                                        this.configurationService.CustomPages.Add(inDb);
                                    }
                                }
                                else
                                {
                                    var resultNew = await this.dataCommunicationService.GetCustomPageDefinition(pair.Key);

                                    if (resultNew != null)
                                    {
                                        this.configurationService.CustomPages.Add(resultNew);

                                        //update the database
                                        this.localDBService.SaveCustomPageLayout(resultNew);
                                    }
                                    else
                                    {
                                        await ShowAlertDialog("Request Failed", "Failed to retrieve custom page " + pair.Key + ", " + this.dataCommunicationService.LastHTTPErrorMessage, "OK");
                                    }
                                }
                            }

                            //remove all that are not current
                            foreach (var cp in customPageLayouts)
                            {
                                // Cached layouts that are no longer listed by the server are
                                // removed after the server list has been processed.
                                if (!customPagesResult.ContainsKey(cp.Name))
                                {
                                    this.localDBService.DeleteCustomPageLayout(cp.Name);
                                }
                            }
                        }
                        else
                        {
                            // An empty server list deletes every cached layout.
                            if (customPageLayouts.Count > 0)
                            {
                                foreach(var cp in customPageLayouts)
                                {
                                    this.localDBService.DeleteCustomPageLayout(cp.Name);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(dataCommunicationService.LastHTTPErrorMessage)) 
                        {
                            await ShowAlertDialog("Request Failed", "Failed to check for a new versions of the custom pages, " + this.dataCommunicationService.LastHTTPErrorMessage, "OK");
                        }
                    }

                    // if the application/user configurations retrieved successfully
                    if (configurationService.CompanyConfiguration != null && configurationService.UserConfiguration != null)
                    {
                        //Get the list of available inventory status
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            // Inventory statuses are loaded only when the company's sales system
                            // configuration enables them; failures alert but do not stop the
                            // login.
                            var inventoryStatusResult = await dataCommunicationService.GetInventoryStatusListAsync();

                            if (inventoryStatusResult != null)
                            {
                                if (!inventoryStatusResult.Error)
                                {
                                    ApplicationCommon.InventoryStatuses = inventoryStatusResult.InventoryStatuses;
                                }
                                else
                                {
                                    await ShowErrorDialog("Load Error", "Error occured when retrieving available inventory statuses. Unable to retrieve default inventory item status, auto picking via fast scan will not function.", inventoryStatusResult);

                                    await ShowAlertDialog("Login Failure", "Unable to load Inventory Status", "OK");
                                }
                            }
                            else
                            {
                                await ShowAlertDialog("Login Failure", "Unable to load Inventory Status", "OK");
                            }
                        }

                        //Check that atleast one location/location group was provided to the user
                        if (configurationService.UserConfiguration.AvailableLocations.Count == 0 && configurationService.UserConfiguration.AvailableLocationGroups.Count == 0)
                        {
                            // A user with neither locations nor location groups cannot continue,
                            // and the attempt ends here.
                            await ShowAlertDialog("Invalid User Configuration", "No available locations or locations groups have been configured for this user. At least one available location or location group must be configured for this user.", "OK");

                            this.loggingIn = false;
                            this.LoginCommand.RaiseCanExecuteChanged();

                            return;
                        }

                        //Check if single location or locations groups to make a decision as to where to send this.user
                        if (configurationService.UserConfiguration.AvailableLocations.Count > 0)
                        {
                            //Check local database for previously selected location for this user

                            var workingLocation = localDBService.GetUserWorkingLocation(company, username);

                            //if we had no previous choice
                            if (workingLocation == null)
                            {
                                //Check if there's only one option
                                if (configurationService.UserConfiguration.AvailableLocations.Count == 1)
                                {
                                    //Set working location to the only option
                                    ApplicationCommon.WorkingLocation = configurationService.UserConfiguration.AvailableLocations.First();

                                    // A single available location is chosen and stored
                                    // automatically; with several, nulls are stored, so no
                                    // location is preselected.
                                    localDBService.SaveWorkingLocationSettings(company, username, ApplicationCommon.WorkingLocation, null, null);
                                }
                                else
                                {
                                    localDBService.SaveWorkingLocationSettings(company, username, null, null, null);
                                }
                            }
                            else
                            {
                                //Chcek that the saved selection is still in the list of available locations
                                if (configurationService.UserConfiguration.AvailableLocations.Any(x => x.InternalID == workingLocation.InternalID && x.LocationName.Equals(workingLocation.LocationName)))
                                {
                                    //Set working location
                                    ApplicationCommon.WorkingLocation = configurationService.UserConfiguration.AvailableLocations.FirstOrDefault(x => x.InternalID == workingLocation.InternalID && x.LocationName.Equals(workingLocation.LocationName));

                                    // A remembered location is restored only if an available
                                    // location still matches both its InternalID and LocationName;
                                    // otherwise the stored choice is replaced with nulls.
                                    localDBService.SaveWorkingLocationSettings(company, username, ApplicationCommon.WorkingLocation, null, null);
                                }
                                else
                                {
                                    localDBService.SaveWorkingLocationSettings(company, username, null, null, null);
                                }
                            }

                        }
                        else if(configurationService.UserConfiguration.AvailableLocationGroups.Count > 0)
                        {
                            // Reached only when the user has groups but no plain locations,
                            // because the locations branch above takes precedence when both exist.
                            var workingLocationGroup = localDBService.GetUserWorkingLocationGroup(company, username);

                            // The stored default location is used below as the group's default
                            // location.
                            var defaultLocation = localDBService.GetUserDefaultLocation(company, username);

                            if (workingLocationGroup == null)
                            {
                                //if there's only one location/locationgroup
                                if (configurationService.UserConfiguration.AvailableLocationGroups.Count == 1)
                                {
                                    ApplicationCommon.WorkingLocationGroup = configurationService.UserConfiguration.AvailableLocationGroups.First();

                                    // With exactly one group and no stored group, the stored
                                    // default location is applied as it was stored, which may be
                                    // null.
                                    ApplicationCommon.DefaultLocationGroupLocation = defaultLocation;

                                    localDBService.SaveWorkingLocationSettings(company, username, null, ApplicationCommon.WorkingLocationGroup, ApplicationCommon.DefaultLocationGroupLocation);
                                }
                                else
                                {
                                    localDBService.SaveWorkingLocationSettings(company, username, null, null, null);
                                }
                            }
                            else
                            {
                                //Chcek that the saved selection is still in the list of available locations
                                if (configurationService.UserConfiguration.AvailableLocationGroups.Any(x => x.Name.Equals(workingLocationGroup.Name)))
                                {
                                    //Set working location
                                    ApplicationCommon.WorkingLocationGroup = configurationService.UserConfiguration.AvailableLocationGroups.FirstOrDefault(x => x.Name.Equals(workingLocationGroup.Name));

                                    // For a restored group, the default location is set only when
                                    // the group's Locations still contain a match by InternalID
                                    // and LocationName; otherwise DefaultLocationGroupLocation
                                    // keeps its current value.
                                    if (defaultLocation != null && ApplicationCommon.WorkingLocationGroup.Locations.Any(x => x.InternalID == defaultLocation.InternalID && x.LocationName.Equals(defaultLocation.LocationName)))
                                    {
                                        ApplicationCommon.DefaultLocationGroupLocation = defaultLocation;
                                    }

                                    localDBService.SaveWorkingLocationSettings(company, username, null, ApplicationCommon.WorkingLocationGroup, ApplicationCommon.DefaultLocationGroupLocation);
                                }
                                else
                                {
                                    localDBService.SaveWorkingLocationSettings(company, username, null, null, null);
                                }
                            }
                        }

                        // Reports the chosen working group or location to the server, either of
                        // which may be null. An error or a missing response alerts but does not
                        // block navigation.
                        var settingsSendResult = await dataCommunicationService.SendUserMobileAppSettings(ApplicationCommon.WorkingLocationGroup, ApplicationCommon.WorkingLocation);

                        if (settingsSendResult != null)
                        {
                            if (settingsSendResult.Error)
                            {
                                await ShowErrorDialog("Send Failed", "Error occurred when sending user mobile application settings.", settingsSendResult);  
                            }
                        }
                        else
                        {
                            await ShowAlertDialog("Send Failed", "No response received from server when sending user mobile application settings.", "OK");
                        }

                        //Store last username that successfully logged in?
                        this.configurationService.AppSettings.LastUsername = this.username;
                        // Persists the settings changed during this attempt, including company,
                        // server, saved username and LastUsername.
                        this.configurationService.SaveApplicationSettings();

                        // The status dialog is closed before navigating; the '../' prefix makes
                        // Prism remove the login page from the stack as the main page is pushed.
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        //Navigate to Main Menu
                        await NavigateToNewPage("../MainPage", null);
                    }
                }
                else
                {
                    // StartConnection returned false, which is reported as a timeout.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    await ShowAlertDialog("Login Failure", "Attempt to connect to server timed out.", "OK");
                }
            }
            catch (Exception e)
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                this.loggingService.LogEvent("LoginPageViewModel", "Exception occured while attempting to log in to server, " + e.Message, (int)System.Diagnostics.TraceLevel.Error);

                await ShowAlertDialog("Login Failure", "Failed to login to the server!" + Environment.NewLine + e.Message, "OK");
            }

            // Common exit of the method, reached after navigation, after a connection timeout,
            // after a caught exception and when the configuration branch is skipped.
            this.loggingIn = false;
            this.LoginCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Sends the credentials and device id, and returns true only when the user may proceed: a
        /// normal success, or a confirmed force logout without an admin password. Failures it
        /// handles show their own message, clear loggingIn and close the status dialog, so the
        /// caller only needs to stop.
        /// </summary>
        private async Task<bool> AuthenticateUser() 
        {
            bool taskError = false;
            bool result = false;

            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
            {
                Message = "Authenticating user"
            });

            //Login to the server
            var task =  this.dataCommunicationService.AuthenticateUserAsync(this.Username, this.password, this.configurationService.AppSettings.DeviceID);

            // The task is kept apart from its await so that, if awaiting throws, task.Exception
            // can be logged alongside the caught exception.
            MobileLoginResponseMessage loginResponseMessage;

            try
            {
                loginResponseMessage = await task;
            }
            catch (Exception e) 
            {
                this.loggingService.LogEvent("LoginPageViewModel.AuthenticateUser", "Exception occured during task execution of sending authenticate user request. caught exception: " + e.Message + " task exception: " + task.Exception?.Message, (int)System.Diagnostics.TraceLevel.Warning);
                // taskError marks a request that threw; the null branch later skips the 'no
                // response' alert because the exception was already logged.
                taskError = true;
                loginResponseMessage = null;
            }


            if (loginResponseMessage != null)
            {
                if (!loginResponseMessage.Error)
                {
                    //Check if force logout needs to be done
                    //This happens when the user is already logged in on another device and no work is in progress by that user
                    if (loginResponseMessage.AllowForceLogout)
                    {
                        //Check if another device is already logged in with this user
                        if (loginResponseMessage.UserAlreadyLoggedIn)
                        {
                            // The flow continues only when the user accepts this prompt; declining
                            // clears the flag, closes the status dialog and returns false.
                            if (await ShowAlertDialog("Force Logout", "This mobile user is already considered logged in on another device. Do you wish to force the logout of the user on the other device. Doing this will cause any unsaved or submitted work on the other device to be lost.", "Yes", "No"))
                            {
                                //Check if the force logout need to validate admin password
                                if (string.IsNullOrEmpty(loginResponseMessage.ForceLogoutAdminPassword))
                                {
                                    //Send force logout
                                    task = this.dataCommunicationService.ForceUserLogoutAsync(this.Username, this.password, this.configurationService.AppSettings.DeviceID);
                                    // Without an admin password, the force logout is sent directly
                                    // with the same credentials, and success makes this method
                                    // return true so Login carries on.
                                    try
                                    {
                                        loginResponseMessage = await task;
                                    }
                                    catch (Exception e)
                                    {
                                        this.loggingService.LogEvent("LoginPageViewModel.AuthenticateUser", "Exception occured during task execution of sending force user logout request. caught exception: " + e.Message + " task exception: " + task.Exception?.Message, (int)System.Diagnostics.TraceLevel.Warning);
                                        taskError = true;
                                        loginResponseMessage = null;
                                    }


                                    if (loginResponseMessage != null)
                                    {
                                        if (!loginResponseMessage.Error)
                                        {
                                            result = true;
                                        }
                                        else
                                        {
                                            loggingIn = false;
                                            this.LoginCommand.RaiseCanExecuteChanged();

                                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                            await ShowErrorDialog("Request Error", "Error occurred while forcing user logout.", loginResponseMessage);
                                        }

                                    }
                                    else
                                    {
                                        loggingIn = false;
                                        this.LoginCommand.RaiseCanExecuteChanged();

                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                        if (!taskError)
                                        {
                                            await ShowAlertDialog("Request Error", "No response received from the server when sending a force user logout message.", "OK");
                                        }
                                    }
                                }
                                else
                                {
                                    //Show a dialog to confirm the password
                                    var dialogParams = new DialogParameters();

                                    // The attempt pauses here: the flag is cleared, the status
                                    // dialog is closed and the method returns false. The decrypted
                                    // admin password goes to PasswordConfirmDialog as
                                    // CorrectPassword, and the result comes back through
                                    // DialogClosed or PasswordConfirmResultEvent to
                                    // PasswordConfirmResult.
                                    loggingIn = false;
                                    this.LoginCommand.RaiseCanExecuteChanged();

                                    //Store password to validate against in parameters
                                    dialogParams.Add("CorrectPassword", SecurityCommon.DecryptValue(loginResponseMessage.ForceLogoutAdminPassword));

                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                    ShowDialog("PasswordConfirmDialog", dialogParams);
                                }
                            }
                            else
                            {
                                loggingIn = false;
                                this.LoginCommand.RaiseCanExecuteChanged();

                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            }
                        }
                    }
                    else
                    {
                        // This response does not allow a force logout, so authentication counts as
                        // successful.
                        result = true;
                    }
                    
                }
                else
                {
                    // A rejected login clears the password, and also the username unless SaveUser
                    // is set. The backing fields are written directly, so CanLogin is not re-run
                    // and PropertyChanged is raised by hand.
                    loggingIn = false;
                    this.LoginCommand.RaiseCanExecuteChanged();

                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    await ShowErrorDialog("Login Failure", "Failed to login to the server.", loginResponseMessage);

                    if (!SaveUser)
                    {
                        username = "";
                        RaisePropertyChanged("Username");
                    }

                    password = "";
                    RaisePropertyChanged("Password");
                }
            }
            else
            {
                loggingIn = false;
                this.LoginCommand.RaiseCanExecuteChanged();

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (!taskError)
                {
                    await ShowAlertDialog("Login Failure", "No response received from server when authenticating user.", "OK");
                }
            }

            return result;
        }

        /// <summary>
        /// Continues a login that paused for the admin password check. When the password was
        /// validated, it sends the force logout and, on success, runs Login again from the start;
        /// failures and an invalid password clear loggingIn and alert.
        /// </summary>
        private async void PasswordConfirmResult(bool result)
        {
            bool taskError = false;

            if (result)
            {
                //Send force logout
                var task = this.dataCommunicationService.ForceUserLogoutAsync(this.Username, this.password, this.configurationService.AppSettings.DeviceID);

                MobileLoginResponseMessage loginResponseMessage;

                try
                {
                    loginResponseMessage = await task;
                }
                catch (Exception e)
                {
                    this.loggingService.LogEvent("LoginPageViewModel.PasswordConfirmResult", "Exception occured during task execution of sending force user logout request. caught exception: " + e.Message + " task exception: " + task.Exception?.Message, (int)System.Diagnostics.TraceLevel.Warning);
                    taskError = true;
                    loginResponseMessage = null;
                }

                if (loginResponseMessage != null)
                {
                    if (!loginResponseMessage.Error)
                    {
                        //If it was successful then process the login
                        Login();
                    }
                    else
                    {
                        loggingIn = false;
                        this.LoginCommand.RaiseCanExecuteChanged();

                        await ShowErrorDialog("Request Error", "Error occurred while forcing user logout.", loginResponseMessage);
                    }

                }
                else
                {
                    loggingIn = false;
                    this.LoginCommand.RaiseCanExecuteChanged();

                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from the server when sending a force user logout message.", "OK");
                    }
                }
            }
            else
            {
                loggingIn = false;
                this.LoginCommand.RaiseCanExecuteChanged();

                await ShowAlertDialog("Invalid Password", "Password provided is not valid, force logout of mobile user on other device failed.", "OK");
            }
        }

        /// <summary>
        /// Routes dialog results back into this view model: a PasswordValidated value from the
        /// password dialog continues the force logout, and a ScanComplete camera result is handled
        /// like a hardware scan. After a camera scan, focus moves to the first empty field even
        /// when no scan data came back.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.TryGetValue("PasswordValidated", out bool passwordValudated))
            {
                PasswordConfirmResult(passwordValudated);
            }

            //if it's a camera scan
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var scanResults = GetCameraScanResults(result);

                if (scanResults != null)
                {

                    BarcodeScanned(scanResults);
                }

                SetControlFocus();
            }
        }

        /// <summary>
        /// Tracks which input holds focus from ControlFocusEvent; any loss of focus sets -1,
        /// whichever control lost it.
        /// </summary>
        private void ControlFocused((int controlId, bool hasFocus) eventData)
        {
            if (eventData.hasFocus)
            {
                controlWithFocus = eventData.controlId;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Called when the user finishes an entry. Focus moves to the next empty field, and when
        /// none is left the login starts without the button being pressed; this direct call
        /// bypasses the command, so CanLogin is not consulted here.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            controlWithFocus = controlID;

            if (!SetControlFocus())
            {
                //All controls have a value so attempt to login                
                Login();
            }
        }

        //Set the focus to the next control that has no value
        public bool SetControlFocus() 
        {
            // Checks the fields in the order company, server, username, password and requests
            // focus for the first blank one, using ids 0 to 3; company and server count only while
            // ShowServerControls is true. It returns false when no field needed focus. Example:
            // with the server inputs hidden and the username blank, it publishes (2, true).
            var controlFocused = false;

            if (ShowServerControls && string.IsNullOrWhiteSpace(company))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));

                controlFocused = true;
            }
            if (!controlFocused && ShowServerControls && string.IsNullOrWhiteSpace(server))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                controlFocused = true;
            }
            if (!controlFocused && string.IsNullOrWhiteSpace(username))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));

                controlFocused = true;
            }
            if (!controlFocused && string.IsNullOrWhiteSpace(password))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));

                controlFocused = true;
            }

            return controlFocused;
        }

        /// <summary>
        /// Re-announces CameraScannerEnabled so the view re-reads it once the scanner module
        /// reports that it has loaded.
        /// </summary>
        private void ScannerModuleLoaded() 
        {
            RaisePropertyChanged("CameraScannerEnabled");
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            //Clear username and password so they're not plainly visible
            this.username = "";
            this.password = "";

            // The fields were written directly, bypassing the setters, so the view is told here.
            RaisePropertyChanged("Username");
            RaisePropertyChanged("Password");
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // ignoreNavigatedTo is an inherited one-shot flag: when set, this navigation is
            // skipped entirely and the flag is reset.
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;
                return;
            }

            base.OnNavigatedTo(parameters);

            //Event subscriptions
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // Subscriptions are made only on navigations carrying ForwardNav or BackNav, and
                // their tokens are queued on ApplicationCommon.ViewModelEventSubscriptionTokens
                // instead of being kept in this class.
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<PasswordConfirmResultEvent>().Subscribe(PasswordConfirmResult));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ScannerModuleLoadedEvent>().Subscribe(ScannerModuleLoaded));

                if (!CameraScannerEnabled)
                {
                    // Hardware scan events are subscribed only when the camera scanner is not
                    // offered at this moment; camera scans reach BarcodeScanned through
                    // DialogClosed instead.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
            }

            if (!string.IsNullOrWhiteSpace(configurationService.ApplicationSettingLoadError)) {
                // A non-blank load error means default settings are in use; the user is warned,
                // but the page still loads.
                await ShowAlertDialog("Failed To Load Settings", "Failed to load application settings from the device, default application setting values will be used.", "OK");
            } 

            if (configurationService.AppSettings != null)
            {
                // Stored settings fill the fields only until a barcode has been scanned. The
                // backing fields are set directly, so each one is announced individually.
                if (!settingsScanned) 
                {
                    this.company = this.configurationService.AppSettings.Company;
                    RaisePropertyChanged("Company");

                    this.server = this.configurationService.AppSettings.Server;
                    RaisePropertyChanged("Server");

                    this.UseSecureConnection = this.configurationService.AppSettings.UseSecureConnection;
                    RaisePropertyChanged("UseSecureConnection");

                    this.username = this.configurationService.AppSettings.SavedUsername;
                    RaisePropertyChanged("Username");

                    //If we had previously save a username, default this control to true
                    if (!string.IsNullOrWhiteSpace(this.Username)) 
                    {
                        this.SaveUser = true;
                    } else {
                     this.SaveUser = false;
                    }
                    RaisePropertyChanged("SaveUser");
                } 

                // The server inputs are forced open while company or server is still blank,
                // including after a scan; otherwise ShowServerControls is left as it is.
                if (string.IsNullOrWhiteSpace(Company) || string.IsNullOrWhiteSpace(Server) )
                {
                    this.ShowServerControls = true;

                    this.ServerSettingToolbarText = "Hide Server Settings";
                }
                else
                {
                    this.ServerSettingToolbarText = "Show Server Settings";
                }
            }
            else
            {
                // Without application settings, the server inputs are always shown.
                this.ShowServerControls = true;

                this.ServerSettingToolbarText = "Hide Server Settings";
            }

            // These auto properties raise nothing themselves, so the visibility, the label and
            // CameraScannerEnabled are announced after either branch.
            RaisePropertyChanged("ShowServerControls");
            RaisePropertyChanged("ServerSettingToolbarText");
            RaisePropertyChanged("CameraScannerEnabled");
        }

        #endregion
    }
}
