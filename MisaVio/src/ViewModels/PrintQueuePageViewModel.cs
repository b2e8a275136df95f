/*
 * Lists the current print jobs and opens a detail page for a picked job, or a printer setup page
 * by command. The constructor wraps each job from ApplicationCommon.CurrentPrintJobs in a
 * PrintJobModel once. Setting SelectedPrintJob navigates, leaving the page clears the selection,
 * and returning to it recomputes each job's status text.
 */
using System.Collections.ObjectModel;
using MisaVio.Common;
using MisaVio.Models;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    public class PrintQueuePageViewModel : ViewModelBase
    {
        private PrintJobModel selectedPrintJob;
        public PrintQueuePageViewModel(IEventAggregator eventAggregator, INavigationService navigationService, IDialogService dialogService, IPageDialogService pageDialogService) : base(eventAggregator, navigationService, null, dialogService, pageDialogService, null, null)
        {
            // The list is filled only here, so jobs added to ApplicationCommon.CurrentPrintJobs
            // later don't appear in this instance.
            PrintJobs = new ObservableCollection<PrintJobModel>();
            foreach (var job in ApplicationCommon.CurrentPrintJobs)
            {
                PrintJobs.Add(new PrintJobModel(job));
            }

            PrinterSetupCommand = new DelegateCommand(ShowPrinterSetup);
        }

        public DelegateCommand PrinterSetupCommand { get; private set; }
        public ObservableCollection<PrintJobModel> PrintJobs { get; private set; }

        public PrintJobModel SelectedPrintJob
        {
            get => selectedPrintJob;
            set
            {
                selectedPrintJob = value;
                // A null selection, such as a cleared list, only stores the value and does not
                // navigate.
                if (selectedPrintJob != null)
                {
                    NavigateToPrintJobPage();
                }
            }
        }

        private async void NavigateToPrintJobPage()
        {
            var navigationParams = new NavigationParameters
            {
                { "SelectedPrintJob", selectedPrintJob }
            };

            await NavigateToNewPage("PrintJobPage", navigationParams);
        }

        private async void ShowPrinterSetup()
        {
            await NavigateToNewPage("PrinterSetupPage", null);
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // The field is cleared directly rather than through the setter, so no navigation
            // starts; raising the change lets the bound list drop its selection and the same job
            // can be chosen again.
            selectedPrintJob = null;
            RaisePropertyChanged(nameof(SelectedPrintJob));
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            foreach (var job in PrintJobs)
            {
                var countPrinted = 0;
                // Sums LabelsPrinted over the job's data entries; for entries of 3 and 2 with 10
                // expected, the status becomes "5 out of 10 labels printed".
                foreach (var countData in job.PrintJob.JobData)
                {
                    countPrinted += countData.LabelsPrinted;
                }
                if (countPrinted == job.PrintJob.LabelsExpected)
                {
                    job.Status = "All Labels Printed";
                }
                else
                {
                    job.Status = countPrinted + " out of " + job.PrintJob.LabelsExpected + " labels printed";
                }
            }
        }
    }
}
