/*
 * Support page with one command that writes a local support zip file and another that opens the
 * advanced logging page. Creating the zip needs external storage permission. The command disables
 * itself and creates the zip at once if permission was already granted. Otherwise it publishes a
 * permission request and waits for PermissionResult, which stores the answer and re-enables the
 * command. The PermissionRequestResultEvent subscription is held only while this page is shown.
 */
using MisaVio.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System.IO;

namespace MisaVio.ViewModels
{
    public class SupportPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IFileIOService fileIOService;

        /// <summary>
        /// Stored answer from the last PermissionResult. It starts false, so the first press always
        /// requests permission.
        /// </summary>
        private bool externalStoragePermission = false;

        private bool canExecuteCreateSupportZipCommand = true;

        /// <summary>
        /// Only the navigation, page dialog, event aggregator and logging services are passed to
        /// the base; the others are null.
        /// </summary>
        public SupportPageViewModel(INavigationService navigationService, IFileIOService fileIOService, IPageDialogService pageDialogService, 
                                        IEventAggregator eventAggregator, ILoggingService loggingService) 
            : base(eventAggregator, navigationService, null, null, pageDialogService, null, loggingService)
        {
            this.fileIOService = fileIOService;
            CreateSupportZipCommand = new DelegateCommand(CheckExternalStoragePermission, CanExecuteCreateSupportZipCommand);
            AdvancedLoggingCommand = new DelegateCommand(ShowAdvancedLoggingPage);
        }

        public DelegateCommand CreateSupportZipCommand { get; private set; }

        public DelegateCommand AdvancedLoggingCommand { get; private set; }

        private bool CanExecuteCreateSupportZipCommand()
        {
            return canExecuteCreateSupportZipCommand;
        }

        //First, check if this app has permission to write to the device's external storage.
        private void CheckExternalStoragePermission()
        {
            // Disabled first so repeated taps can't start a second request while permission is
            // pending. It is re-enabled here only when permission is already known; otherwise
            // PermissionResult re-enables it.
            canExecuteCreateSupportZipCommand = false;
            CreateSupportZipCommand.RaiseCanExecuteChanged();
            if (externalStoragePermission)
            {
                //Has permission, go create the zip. Otherwise, request permission.
                CreateSupportZip();
                canExecuteCreateSupportZipCommand = true;
                CreateSupportZipCommand.RaiseCanExecuteChanged();
            }
            else
            {
                eventAggregator.GetEvent<Events.RequestPermissionEvent>().Publish(Events.RequestPermissionEvent.ExternalStorage);
            }
        }

        private async void CreateSupportZip()
        {
            // The file service writes the zip before the first await, so by the time control
            // returns to CheckExternalStoragePermission the zip has been created or has failed,
            // and only the alert is still pending.
            if (fileIOService.CreateSupportZip(out string supportFilePath, out string failureReason))
            {
                //Success. Tell the user.
                await pageDialogService.DisplayAlertAsync("Zip Creation Successful", "Support zip file " + Path.GetFileName(supportFilePath) + " successfully created. The path to the resulting support file is " + supportFilePath, "OK");
            }
            else
            {
                //Tell the user.
                await pageDialogService.DisplayAlertAsync("Zip Creation Failed", "Failed to create the local support zip file, " + failureReason + ".", "OK");
            }
        }

        //Permission request result received.
        private void PermissionResult(bool granted)
        {
            externalStoragePermission = granted;
            if (externalStoragePermission)
            {
                CreateSupportZip();
            }
            // The command is re-enabled whether or not permission was granted, so after a refusal
            // the user can press it again and be asked once more.
            canExecuteCreateSupportZipCommand = true;
            CreateSupportZipCommand.RaiseCanExecuteChanged();
        }

        //Advanced Logging button selected. Navigate to the page.
        private async void ShowAdvancedLoggingPage()
        {
            await NavigateToNewPage("AdvancedLoggingPage");
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Subscribed on Initialize and removed on every OnNavigatedFrom; OnNavigatedTo subscribes
            // again when the page is returned to.
            eventAggregator.GetEvent<Events.PermissionRequestResultEvent>().Subscribe(PermissionResult);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // The Contains check prevents a second subscription on the first arrival, because
            // Initialize has already subscribed.
            if (!eventAggregator.GetEvent<Events.PermissionRequestResultEvent>().Contains(PermissionResult))
            {
                eventAggregator.GetEvent<Events.PermissionRequestResultEvent>().Subscribe(PermissionResult);
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            //Unsubscribe from the event every time this page is navigated away from.
            eventAggregator.GetEvent<Events.PermissionRequestResultEvent>().Unsubscribe(PermissionResult);
        }
    }
}
