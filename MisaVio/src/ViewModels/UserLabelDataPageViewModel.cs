/*
 * Gathers user-entered prompt values for each label before a print runs. Initialize reads the
 * prompt names and print event data from the navigation parameters and builds one row per
 * inventory number, inventory item, transaction or license plate entry. EnterData sends the prompt
 * names to a dialog for the selected rows, and DialogClosed writes the returned values into every
 * selected row. Next moves to the first row still missing a value, or offers to print. Print
 * copies each row's values onto the matching print data entry and navigates back with an
 * ExecutePrint flag. The prompts and printEventData fields are set only in Initialize, which must
 * run before EnterData or Print.
 */
using MisaVio.DataObjects;
using MisaVio.Models;
using MelnoVan.DataObjects;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// View model for the user label data page.
    /// </summary>
    public class UserLabelDataPageViewModel : ViewModelBase, IInitialize
    {
        // constructor
        public UserLabelDataPageViewModel(INavigationService navigationService, IDialogService dialogService, IPageDialogService pageDialogService)
            : base(null, navigationService, null, dialogService, pageDialogService)
        {
            // Rows are added in Initialize only. The selection is typed as object, but
            // DialogClosed and Next treat each entry as a UserLabelDataCollectionViewModel.
            DataToPrint = new ObservableCollection<UserLabelDataCollectionViewModel>();
            SelectedDataToPrint = new ObservableCollection<object>();

            NextCommand = new DelegateCommand(Next);
            ClearSelectedCommand = new DelegateCommand(ClearSelected);
            SelectAllCommand = new DelegateCommand(SelectAll);
            EnterDataCommand = new DelegateCommand(EnterData);
            PrintCommand = new DelegateCommand(Print);
        }

        #region Properties
        public ObservableCollection<UserLabelDataCollectionViewModel> DataToPrint { get; private set; }
        public ObservableCollection<object> SelectedDataToPrint { get; private set; }
        public DelegateCommand NextCommand { get; private set; }
        public DelegateCommand ClearSelectedCommand { get; private set; }
        public DelegateCommand SelectAllCommand { get; private set; }
        public DelegateCommand EnterDataCommand { get; private set; }
        public DelegateCommand PrintCommand { get; private set; }

        /// <summary>
        /// Given to every row's constructor and to the dialog. It stays null when the navigation
        /// parameters carry no UserPrompts.
        /// </summary>
        private IEnumerable<string> prompts;
        /// <summary>
        /// Print writes UserPromptData into the entries of these same event objects.
        /// </summary>
        private IEnumerable<RequestPrintEventData> printEventData;
        #endregion

        #region Methods
        /// <summary>
        /// Handles the "Next" button being pressed.
        /// Selects the next entry still missing user data, or offers to execute the print.
        /// </summary>
        private async void Next()
        {
            // Clearing first and breaking on the first match leaves at most one row selected. For
            // example, with rows A (all filled), B (one null) and C (one null), only B is selected
            // and the dialog opens for B alone.
            SelectedDataToPrint.Clear();
            foreach (UserLabelDataCollectionViewModel model in DataToPrint)
            {
                // if no data has been provided for the prompts, then add the model to the "data to print into collection"
                if (model.UserData.Values.Any(x => x == null))
                {
                    SelectedDataToPrint.Add(model);
                    break;
                }
            }
            // This is false when every row is filled or DataToPrint is empty, and in both cases
            // the alert is shown.
            if(SelectedDataToPrint.Count > 0)
            {
                // The dialog's answer comes back through DialogClosed, which fills the selected
                // row and clears the selection.
                EnterData();
            }
            else if (await ShowAlertDialog("All Data Provided", "All required user data has been provided. Do you wish to execute the print now?",
                "Yes", "No"))
            {
                Print();
            }
        }

        /// <summary>
        /// Handles the "Clear Selected" button being pressed.
        /// </summary>
        private void ClearSelected()
        {
            SelectedDataToPrint.Clear();
        }

        /// <summary>
        /// Handles the "Select All" button being pressed.
        /// </summary>
        private void SelectAll()
        {
            foreach(UserLabelDataCollectionViewModel model in DataToPrint)
            {
                // A row that is already selected is not added a second time.
                if (!SelectedDataToPrint.Contains(model))
                {
                    SelectedDataToPrint.Add(model);
                }
            }
        }

        /// <summary>
        /// Handles the "Enter Data" button being pressed
        /// </summary>
        private void EnterData()
        {
            // if there are any items selected for providing user data
            if(SelectedDataToPrint.Count > 0)
            {
                // The dialog gets only the prompt names, not the rows. DialogClosed then applies
                // the one result to every selected row, so selecting several rows gives them
                // identical values.
                IDialogParameters parameters = new DialogParameters();
                parameters.Add("UserPrompts", prompts);
                ShowDialog("UserLabelDataDialog", parameters);
            }
        }
        /// <summary>
        /// Handles the "Print" button being pressed.
        /// Executes the print.
        /// </summary>
        private async void Print()
        {
            // parameters for indicating the print should be executed by the previous page
            INavigationParameters parameters = new NavigationParameters();
            // Only this flag goes into the parameters. User data is written into the print event
            // entries received in Initialize.
            parameters.Add("ExecutePrint", true);

            // For each row, the event entries are searched in order. The first entry with a match
            // gets the row's UserData, and break ends the search for that row.
            foreach (UserLabelDataCollectionViewModel dataModel in DataToPrint)
            {
                // add any data ot the print event data for sending to the print service
                foreach (RequestPrintEventData printData in printEventData)
                {
                    // The branch order decides the match. A row with a number is matched only
                    // against inventory number data. A row with an item but no number is matched
                    // against item data. Other rows are matched against transaction data, then
                    // license plate data.
                    if (dataModel.HasNumber && printData.InventoryNumberData != null)
                    {
                        // Both the item name and the number must be equal. A row with Item "X" and
                        // Number 5 matches only an entry with ItemName "X" and Number 5.
                        InventoryNumberPrintData data = printData.InventoryNumberData.FirstOrDefault(
                            x => x.ItemName == dataModel.Item && x.Number == dataModel.Number);
                        if(data == null)
                        {
                            // No match in this event, so the search goes on to the next event
                            // entry.
                            continue;
                        }
                        data.UserPromptData = dataModel.UserData;
                        break;
                    }
                    else if (!dataModel.HasNumber && dataModel.HasItem && printData.InventoryItemData != null)
                    {
                        // Matching is by name only, so the first entry with that name in this
                        // event receives the data.
                        InventoryItemPrintData data = printData.InventoryItemData.FirstOrDefault(x => x.Name == dataModel.Item);
                        if (data == null)
                        {
                            continue;
                        }
                        data.UserPromptData = dataModel.UserData;
                        break;
                    }
                    else if (dataModel.HasTransaction && printData.TransactionData != null)
                    {
                        // Matching is by transaction number alone.
                        TransactionPrintData data = printData.TransactionData
                            .FirstOrDefault(x => x.TransactionNumber == dataModel.Transaction);
                        if (data == null)
                        {
                            continue;
                        }
                        data.UserPromptData = dataModel.UserData;
                        break;
                    }
                    else if (dataModel.HasLicensePlate && printData.LicensePlateData != null)
                    {
                        LicensePlatePrintData data = printData.LicensePlateData
                            .FirstOrDefault(x => x.LicensePlateNumber == dataModel.LicensePlate);
                        // With no match there is no break, so the loop moves on to the next event,
                        // just as the continue does in the other branches.
                        if (data != null)
                        {
                            data.UserPromptData = dataModel.UserData;
                            break;
                        }
                    }
                }
            }
            // go back to the page that initiated the print
            await NavigateToPreviousPage(parameters);
        }

        /// <summary>
        /// For getting the user data entered from the user label data dialog.
        /// </summary>
        /// <param name="result"></param>
        protected override void DialogClosed(IDialogResult result)
        {
            IParameters parameters = result.Parameters;
            // When the dialog closes without UserPrompts, the rows stay unchanged and the
            // selection is kept.
            if(parameters.TryGetValue("UserPrompts", out Dictionary<string,string> results))
            {
                foreach(UserLabelDataCollectionViewModel model in SelectedDataToPrint)
                {
                    model.UpdateUserData(results);
                }
                // Clearing the selection here lets Next and EnterData start fresh on the following
                // round.
                SelectedDataToPrint.Clear();
            }
        }

        /// <summary>
        /// Gets the parameters to set up the page.
        /// </summary>
        /// <param name="parameters"></param>
        public void Initialize(INavigationParameters parameters)
        {
            (parameters).TryGetValue("UserPrompts", out prompts);

            // If there is no PrintData, no rows are built and printEventData stays null.
            if ((parameters).TryGetValue("PrintData", out printEventData))
            {
                foreach (RequestPrintEventData data in printEventData)
                {
                    // Within one event, only the first non-empty list among inventory numbers,
                    // inventory items and transactions produces rows. For example, an event with
                    // both number and item data yields only number rows. License plates are
                    // checked separately below.
                    if (data.InventoryNumberData != null && data.InventoryNumberData.Any())
                    {
                        foreach (InventoryNumberPrintData printData in data.InventoryNumberData)
                        {
                            // Rows built from number data carry both Item and Number, the pair
                            // that Print matches on.
                            UserLabelDataCollectionViewModel model = new UserLabelDataCollectionViewModel(prompts)
                            {
                                Item = printData.ItemName,
                                Number = printData.Number
                            };
                            DataToPrint.Add(model);
                        }
                    }
                    else if (data.InventoryItemData != null && data.InventoryItemData.Any())
                    {
                        foreach (InventoryItemPrintData printData in data.InventoryItemData)
                        {
                            // These rows have Item but no Number. Print relies on that to send
                            // them to item data instead of number data.
                            UserLabelDataCollectionViewModel model = new UserLabelDataCollectionViewModel(prompts)
                            {
                                Item = printData.Name
                            };
                            DataToPrint.Add(model);
                        }
                    }
                    else if (data.TransactionData != null && data.TransactionData.Any())
                    {
                        foreach (TransactionPrintData printData in data.TransactionData)
                        {
                            UserLabelDataCollectionViewModel model = new UserLabelDataCollectionViewModel(prompts)
                            {
                                Transaction = printData.TransactionNumber
                            };
                            DataToPrint.Add(model);
                        }
                    }
                    // This is not part of the chain above, so one event can add both transaction
                    // rows and license plate rows.
                    if (data.LicensePlateData != null && data.LicensePlateData.Any())
                    {
                        foreach (LicensePlatePrintData printData in data.LicensePlateData)
                        {
                            UserLabelDataCollectionViewModel model = new UserLabelDataCollectionViewModel(prompts)
                            {
                                LicensePlate = printData.LicensePlateNumber
                            };
                            DataToPrint.Add(model);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
