/*
 * Runs a dialog that asks for a series of label values one prompt at a time and hands the answers
 * back once the last one is given. OnDialogOpened records the prompt list and any print settings
 * and print data passed in, shows the first prompt and subscribes to barcode scans. Each OK or
 * scan stores the current answer in userPrompts and moves to the next unanswered prompt. Once none
 * remain, the dialog closes with the answers plus the print values it received, and OnDialogClosed
 * drops the scan subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Commands;
using Prism.Events;
using MisaVio.DataObjects;
using MisaVio.Events;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;
using Prism.Mvvm;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
  public class UserLabelDataDialogViewModel : BindableBase, IDialogAware
  {
    string printType;
    string currentPrompt;
    int numberOfCopies;
    LabelTemplate template;
    /// <summary>
    /// Maps each prompt text to its answer, with null marking a prompt that is still unanswered; a
    /// prompt listed twice on open makes Add throw.
    /// </summary>
    readonly Dictionary<string, string> userPrompts;
    IEnumerable<TransactionPrintData> transactionPrintData;
    IEnumerable<LicensePlatePrintData> licensePlatePrintData;
    IEnumerable<InventoryItemPrintData> inventoryItemPrintData;
    IEnumerable<InventoryNumberPrintData> inventoryNumberPrintData;
    IEnumerable<BinPrintData> binPrintData;
    IEnumerable<CustomPagePrintData> customPagePrintData;

    readonly IEventAggregator eventAggregator;

    public event Action<IDialogParameters> RequestClose;

    public UserLabelDataDialogViewModel(IEventAggregator eventAggregator)
    {
      this.eventAggregator = eventAggregator;
      userPrompts = new Dictionary<string, string>();

      OKCommand = new DelegateCommand(NextPrompt);
    }

    /// <summary>
    /// Gets or sets the user prompt.
    /// </summary>
    public string UserPrompt { get; private set; }

    /// <summary>
    /// Gets or sets the user typed data.
    /// </summary>
    public string UserData { get; set; }

    /// <summary>
    /// Gets the ok command.
    /// </summary>
    public DelegateCommand OKCommand { get; private set; }

    /// <summary>
    /// Prompts the user for the next piece of data.
    /// </summary>
    void NextPrompt()
    {
      // Retains a string value in case the key/value pair has a value of null.
      if (string.IsNullOrWhiteSpace(UserData))
      {
        userPrompts[currentPrompt] = "";
      }
      else
      {
        userPrompts[currentPrompt] = UserData;
      }

      // The current answer is stored before this check, so answering the last open prompt closes
      // the dialog. Example: with prompts Lot and Qty, the first OK fills Lot, and Qty is still
      // null, so it is shown next; the second OK fills Qty and the dialog closes.
      if (userPrompts.Values.Any(x => x == null))
      {
        foreach (var item in userPrompts)
        {
          if (item.Value == null)
          {
            currentPrompt = item.Key;
            break;
          }
        }

        UserPrompt = currentPrompt;
        // The entry is cleared for the next prompt, and both properties are raised by hand because
        // the auto-properties do not notify.
        UserData = "";

        RaisePropertyChanged("UserPrompt");
        RaisePropertyChanged("UserData");
      }
      else
      {
        // Print values received on open are passed back unchanged, each only if it was present;
        // numberOfCopies is left out when it is 0.
        var dlgParameters = new DialogParameters();
        dlgParameters.Add("UserPrompts", userPrompts);

        if (!string.IsNullOrWhiteSpace(printType))
        {
          dlgParameters.Add("PrintType", printType);
        }

        if (template != null)
        {
          dlgParameters.Add("LabelTemplateToPrint", template);
        }

        if (numberOfCopies != default)
        {
          dlgParameters.Add("NumberOfCopiesToPrint", numberOfCopies);
        }

        if (transactionPrintData != null)
        {
          dlgParameters.Add("SelectedOrderPrintData", transactionPrintData);
        }

        if (licensePlatePrintData != null)
        {
          dlgParameters.Add("SelectedLicensePlatePrintData", licensePlatePrintData);
        }

        if (inventoryItemPrintData != null)
        {
          dlgParameters.Add("SelectedInventoryItemPrintData", inventoryItemPrintData);
        }

        if (inventoryNumberPrintData != null)
        {
          dlgParameters.Add("SelectedInventoryNumberPrintData", inventoryNumberPrintData);
        }

        if (binPrintData != null)
        {
          dlgParameters.Add("SelectedBinPrintData", binPrintData);
        }

        if (customPagePrintData != null)
        {
          dlgParameters.Add("SelectedCustomPagePrintData", customPagePrintData);
        }

        RequestClose?.Invoke(dlgParameters);
      }
    }

    /// <summary>
    /// Barcode scan event handler.
    /// </summary>
    /// <param name="scanData">Barcode scan data.</param>
    void BarcodeScanned(BarcodeScanData scanData)
    {
      // A scan fills the current answer and advances at once, the same as pressing OK.
      UserData = scanData.BarcodeData;
      RaisePropertyChanged("UserData");

      NextPrompt();
    }

    #region IDialogAware Implementation

    public bool CanCloseDialog() => true;

    public void OnDialogClosed()
    {
      eventAggregator.GetEvent<BarcodeScanEvent>().Unsubscribe(BarcodeScanned);
    }

    public void OnDialogOpened(IDialogParameters parameters)
    {
      // A key absent from the parameters leaves the matching field at its default, and that
      // default decides whether NextPrompt passes the value back.
      parameters.TryGetValue("LabelTemplateToPrint", out template);

      if (parameters.ContainsKey("NumberOfCopiesToPrint"))
      {
        numberOfCopies = Convert.ToInt32(parameters["NumberOfCopiesToPrint"]);
      }

      parameters.TryGetValue("PrintType", out printType);

      parameters.TryGetValue("SelectedOrderPrintData", out transactionPrintData);
      parameters.TryGetValue("SelectedLicensePlatePrintData", out licensePlatePrintData);
      parameters.TryGetValue("SelectedInventoryItemPrintData", out inventoryItemPrintData);
      parameters.TryGetValue("SelectedInventoryNumberPrintData", out inventoryNumberPrintData);
      parameters.TryGetValue("SelectedBinPrintData", out binPrintData);
      parameters.TryGetValue("SelectedCustomPagePrintData", out customPagePrintData);

      if (parameters.TryGetValue("UserPrompts", out IEnumerable<string> prompts))
      {
        foreach (var prompt in prompts)
        {
          userPrompts.Add(prompt, null);
        }
      }

      // userPrompts is filled before the first prompt becomes current, so the first answer has a
      // key to be stored under.
      currentPrompt = prompts.FirstOrDefault();
      UserPrompt = currentPrompt;

      RaisePropertyChanged("UserPrompt");
      // Scans feed the dialog only between this subscription and the unsubscribe in
      // OnDialogClosed.
      eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned);
    }

    #endregion
  }
}
