/*
 * Lets the user choose a label template, a copy count and a printer, then returns the chosen
 * template and count to the previous page. The constructor shows the current printer's name, or
 * its address when the name is blank. Initialize lists the eligible templates from the company
 * printing configuration. The print command is enabled only when printer, label and count are all
 * present. OnNavigatedTo refreshes the printer after PrinterSetupPage reports a selection, or
 * offers to open that page when no printer is set.
 */
using BrisaRex.DataObjects;
using Prism.Commands;
using Prism.Navigation;
using System.Linq;
using MisaVio.Common;
using Prism.Common;

namespace MisaVio.ViewModels
{
    public class BatchLabelPrintPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Only the navigation and configuration services reach the base; every other base
        /// dependency is passed as null.
        /// </summary>
        public BatchLabelPrintPageViewModel(Prism.Navigation.INavigationService navigationService, MisaVio.Services.IConfigurationService configurationService):
            base(null, navigationService, configurationService, null, null, null, null)
        {
            this.AvailableLabels = new System.Collections.ObjectModel.ObservableCollection<string>();

            // The displayed printer falls back to the address when the name is blank; with no
            // printer at all, it stays null and printing is disabled.
            if (ApplicationCommon.SelectedPrinter != null)
            {
                if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                {
                    this.SelectedPrinter = ApplicationCommon.SelectedPrinter.Name;
                }
                else
                {
                    this.SelectedPrinter = ApplicationCommon.SelectedPrinter.Address;
                }
            }
            
            this.ChangePrinterCommand = new DelegateCommand(ChangePrinter);
            this.PrintCommand = new DelegateCommand(Print, CanExecutePrintCommand);
        }

        #region Fields

        private string selectedPrinter;
        /// <summary>
        /// Zero stands for an unset or unparsable count.
        /// </summary>
        private int numberOfCopies;

        #endregion

        #region Properties

        public string SelectedPrinter { get; private set; }
        public System.Collections.ObjectModel.ObservableCollection<string> AvailableLabels { get; private set; }
        /// <summary>
        /// Backed by the selectedPrinter field; print also needs a printer to be set.
        /// </summary>
        public string SelectedLabel
        {
            get { return this.selectedPrinter; }
            set
            {
                this.selectedPrinter = value;
                this.PrintCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Text that fails to parse becomes 0 and is shown as an empty field, e.g. "abc" clears the
        /// entry and "3" stores 3; a parsed "0" also displays as empty.
        /// </summary>
        public string NumberOfCopies
        {
            get 
            {
                if (this.numberOfCopies == 0)
                {
                    return "";
                }

                return this.numberOfCopies.ToString(); 
            }
            set 
            {
                if (!int.TryParse(value, out this.numberOfCopies))
                {
                    this.numberOfCopies = 0;
                    this.RaisePropertyChanged(nameof(this.NumberOfCopies));
                }

                this.PrintCommand.RaiseCanExecuteChanged();
            }
        }

        public DelegateCommand ChangePrinterCommand { get; private set; }
        public DelegateCommand PrintCommand { get; private set; }

        #endregion

        #region Private methods

        private bool CanExecutePrintCommand()
        {
            // The count is checked through its string form, so a stored 0 counts as missing.
            if (string.IsNullOrWhiteSpace(this.SelectedPrinter) || string.IsNullOrWhiteSpace(this.SelectedLabel) || string.IsNullOrWhiteSpace(NumberOfCopies))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Overritten methods

        public void Initialize(INavigationParameters parameters)
        {
            foreach (LabelTemplate template in this.configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.Values)
            {    
                //only show batch label prints. Other prints are not filterable
                if (template.DataObjectMetaData.Any(x => x.ObjectName == "item"))
                {
                    // A template qualifies only when some metadata object is named "item" and none
                    // of its metadata objects has PrintAll set.
                    if (template.DataObjectMetaData.All(x => x.PrintAll == false))
                    {
                        this.AvailableLabels.Add(template.TemplateName);
                    }
                }
            }
        }

        private async void ChangePrinter()
        {
            await NavigateToNewPage("PrinterSetupPage", null);
        }

        private async void Print()
        {
            NavigationParameters navParams = new NavigationParameters();

            // When the label name is not found, the template key is left out and only the count is
            // returned.
            if (this.configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue
                (this.SelectedLabel, out var labelTemplate))
            {
                navParams.Add("SelectedLabelTemplate", labelTemplate);
            }

            // The count goes back as the parsed int rather than the entry text.
            navParams.Add("NumberOfLabels", this.numberOfCopies);
           
            await NavigateToPreviousPage(navParams);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // A false "PrinterSelected" changes nothing; only a missing flag leads to the
            // no-printer prompt below.
            if (parameters.TryGetValue("PrinterSelected", out bool printerSelected))
            {
                /// If a selection was made on the other page set it to the name
                /// or address if the name is not set.
                if (printerSelected)
                {
                    if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                    {
                        this.SelectedPrinter = ApplicationCommon.SelectedPrinter.Name;
                    }
                    else
                    {
                        this.SelectedPrinter = ApplicationCommon.SelectedPrinter.Address;
                    }

                    this.RaisePropertyChanged(nameof(this.SelectedPrinter));
                    this.PrintCommand.RaiseCanExecuteChanged();
                }
            }
            else
            {
                /// If no printer was sent and none had been selected they will be asked if they would like to
                /// to discover printers.
                if (string.IsNullOrWhiteSpace(this.SelectedPrinter))
                {
                    if (await ShowAlertDialog("No Selected Printer", "No printer is selected for printing. Do you want to discovery available printers to use for printing?", "Yes", "No"))
                    {
                        await NavigateToNewPage("PrinterSetupPage", null);
                    }
                }
            }
        }

        #endregion
    }
}
