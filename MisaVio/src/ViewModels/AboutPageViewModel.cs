/*
 * Fills four bound version strings: the mobile app version from applicationInfoService, and the
 * server, sales system integration and account values from one server request. InitializeAsync
 * runs on a thread-pool task and stores any failure text in the error field instead of showing it.
 * It then raises change notifications for all four properties. OnNavigatedTo later shows that
 * stored text in an alert and clears it, so an alert appears only if InitializeAsync has stored
 * text by the time OnNavigatedTo runs.
 */
using Prism.Navigation;
using Prism.Services.Dialogs;
using Prism.Services;
using System;
using System.Threading.Tasks;
using BrisaRex.Services;
using BrisaRex.ResponseMessageObjects;
using MisaVio.Services;

namespace MisaVio.ViewModels
{
    public class AboutPageViewModel : ViewModelBase, IInitializeAsync
    {
        /// <summary>
        /// Set by InitializeAsync and consumed by OnNavigatedTo; null or whitespace means there is
        /// nothing to show.
        /// </summary>
        private string error = null;
        private readonly IApplicationInfoService applicationInfoService = null;

        public AboutPageViewModel(
            INavigationService navigationService, 
            IConfigurationService configurationService, 
            IDialogService dialogService, 
            IPageDialogService pageDialogService, 
            IDataCommunicationService dataCommunicationService,
            IApplicationInfoService applicationInfoService,
            ILoggingService loggingService)
            : base(null, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.applicationInfoService = applicationInfoService;
        }

        #region Binded Properties
        public string MobileApplicationVersion { get; set; }

        public string ServerVersion { get; set; }

        public string SalesSystemIntegrationVersion { get; set; }

        public string SalesSystemAccountNumber { get; set; }
        #endregion

        // Public methods
        public Task InitializeAsync(INavigationParameters parameters)
        {
            // The properties are set here without notification, so the view sees them only after
            // the RaisePropertyChanged calls at the end.
            return Task.Run(async () =>
            {
                bool taskError = false;
                // The request starts before the local version is read, so both overlap; it is
                // awaited only inside the try below, so a fault surfaces there.
                Task<CurrentServerVersionsResponseMessage> serverVersionTask = dataCommunicationService.GetCurrentServerVersions();

                // Get version number of mobile application
                MobileApplicationVersion = applicationInfoService.GetVersionNumber();

                // Get version number of server application
                CurrentServerVersionsResponseMessage currentServerVersionsResponseMessage = null;
                try
                {
                    currentServerVersionsResponseMessage = await serverVersionTask;
                }
                catch (Exception ex)
                {
                    // Logs both the caught message and the task's own exception. taskError stops
                    // the no-response message below from being set, so a thrown request gives a
                    // log entry but no alert.
                    loggingService.LogEvent(nameof(AboutPageViewModel) + "." + nameof(InitializeAsync), "Exception occured during task execution of sending get current server verison request. caught exception: " + ex.Message + " task exception: " + serverVersionTask.Exception?.Message, (int)System.Diagnostics.TraceLevel.Error);
                    currentServerVersionsResponseMessage = null;
                    taskError = true;
                }
                // Three outcomes: a response with Error false fills the server fields; one with
                // Error true stores its ErrorMessage; a null response without an exception stores
                // a no-response message. In the failure cases the server fields keep their
                // previous values.
                if (currentServerVersionsResponseMessage != null)
                {
                    if (currentServerVersionsResponseMessage.Error == false)
                    {
                        ServerVersion = currentServerVersionsResponseMessage.ServerVersion;
                        SalesSystemIntegrationVersion = currentServerVersionsResponseMessage.SalesSystemIntegrationVersion;
                        SalesSystemAccountNumber = currentServerVersionsResponseMessage.SalesSystemAccountNumber;
                    } 
                    else
                    {
                        error = "Request error occured when retrieving server version information, " + currentServerVersionsResponseMessage.ErrorMessage + ".";
                    }
                }
                else if (taskError == false)
                {
                    error = "No response received from server when retrieving server version information.";
                }

                // Raised for all four even on failure, so the view still shows the mobile version.
                RaisePropertyChanged(nameof(MobileApplicationVersion));
                RaisePropertyChanged(nameof(ServerVersion)); 
                RaisePropertyChanged(nameof(SalesSystemIntegrationVersion));
                RaisePropertyChanged(nameof(SalesSystemAccountNumber));
            });
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Show error from initialize async if required
            if (!String.IsNullOrWhiteSpace(error))
            {
                await ShowAlertDialog("Request Error", error, "OK");
                // Cleared so that later returns to the page do not repeat the alert until
                // InitializeAsync stores a new message.
                error = "";
            }
        }

    }
}
