/*
 * Builds a data-entry form at runtime from a CustomPageLayout handed over through Prism's
 * Initialize, with one grid row per row layout, and then gathers, checks and publishes what the
 * user enters. Three dictionaries keyed by view Id link the generated views back to their row
 * names, link lookup buttons to their rows, and hold the internal IDs that lookups return for
 * "select" entries. Values reach the controls from typing, from barcode scans sent through the
 * event aggregator or returned by the status dialog, from server lookups that may rewrite any row,
 * and from edit events that carry saved operation data. Submit and Add collect the grid through
 * GetPageControlData and publish the result as a dictionary keyed by row name. Print either hands
 * off to the view model or publishes a print list. Most handlers read pageLayout, and only
 * Initialize sets it.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using MisaVio.ViewModels;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoVan.DataObjects;
using MisaVio.Models;
using Switch = Xamarin.Forms.Switch;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomPage : ContentPage, IInitialize
    {
        /// <summary>
        /// Id of the entry, picker or date picker that has focus, kept up to date by
        /// Control_Focused. Guid.Empty means no target, and BarcodeScanned then shows an alert
        /// instead of placing the data. Switches and labels have no focus handlers, so they can
        /// never be the scan target.
        /// </summary>
        private Guid controlWithFocus = Guid.Empty;
        /// <summary>
        /// Set only in Initialize. Its row layouts give each generated control its name, control
        /// type, column type, required flag and lookup script.
        /// </summary>
        private CustomPageLayout pageLayout;
        /// <summary>
        /// Maps the Id of each generated input or label view to the Name of its row layout.
        /// Handlers only know a view or its Id, so every step from a view to its layout goes
        /// through this map. Lookup buttons are not in it.
        /// </summary>
        private readonly Dictionary<Guid, string> rowControls;
        /// <summary>
        /// Maps the Id of each "..." lookup button to the row name it serves, so
        /// LookupButton_Clicked can find the entry whose text it should send.
        /// </summary>
        private readonly Dictionary<Guid, string> lookupButtons;
        /// <summary>
        /// Holds one key for each entry whose column type is "select", starting at 0. ExecuteLookup
        /// overwrites the value with the returned ControlInternalID, and GetPageControlData copies
        /// it into SalesSystemInternalID. ClearControlData does not reset it, so after an Add the
        /// ID from the last lookup is kept.
        /// </summary>
        private readonly Dictionary<Guid, int> selectResults;

        private readonly IMessageService messageService;
        private readonly IEventAggregator eventAggregator;
        private readonly IDataCommunicationService dataCommunicationService;
        private readonly IDialogService dialogService;
        private readonly IConfigurationService configurationService;
        private readonly IPageDialogService pageDialogService;
        private readonly ILoggingService loggingService;


        /// <summary>
        /// Prism resolves the services. The dictionaries start empty and stay empty until
        /// Initialize runs CreateControls.
        /// </summary>
        public CustomPage(IEventAggregator eventAggregator, IDataCommunicationService dataCommunicationService, IConfigurationService configurationService,
        IDialogService dialogService, IPageDialogService pageDialogService, IMessageService messageService, ILoggingService loggingService)
        {

            // Must come first, because SubmitButton, AddButton and ControlGrid are created by the
            // XAML loader and are null before it runs.
            InitializeComponent();

            SubmitButton.Clicked += SubmitButton_Clicked;
            AddButton.Clicked += AddButton_Clicked;

            this.eventAggregator = eventAggregator;
            this.dataCommunicationService = dataCommunicationService;
            this.configurationService = configurationService;
            this.dialogService = dialogService;
            this.pageDialogService = pageDialogService;
            this.messageService = messageService;
            this.loggingService = loggingService;

            rowControls = new Dictionary<Guid, string>();
            lookupButtons = new Dictionary<Guid, string>();
            selectResults = new Dictionary<Guid, int>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // On camera-scanner devices the page does not listen to BarcodeScanEvent. The Contains
            // checks stop a second subscription when OnAppearing runs again on the same page
            // instance, which would otherwise place each scan twice.
            if (!ApplicationCommon.IsCameraScanner)
            {
                if (!eventAggregator.GetEvent<BarcodeScanEvent>().Contains(BarcodeScanned))
                {
                    eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned);
                }
            }

            // Edit events are accepted whatever the scanner mode, so saved operation data can
            // refill the form.
            if (!eventAggregator.GetEvent<EditCustomPageOperationEvent>().Contains(EditOperation))
            {
                eventAggregator.GetEvent<EditCustomPageOperationEvent>().Subscribe(EditOperation);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Mirrors OnAppearing, so that a page which is no longer shown stops taking scans and
            // edit events meant for the visible page.
            if (!ApplicationCommon.IsCameraScanner)
            {
                eventAggregator.GetEvent<BarcodeScanEvent>().Unsubscribe(BarcodeScanned);
            }

            eventAggregator.GetEvent<EditCustomPageOperationEvent>().Unsubscribe(EditOperation);
        }

        /// <summary>
        /// Code 0 is the only one recognised, and it adds a secondary "Print" toolbar item bound to
        /// InvokePrintCommand. Any other code is ignored. Initialize calls this once, and only when
        /// the layout has print labels.
        /// </summary>
        private void CreateMenuItems(IEnumerable<int> menuItems)
        {
            foreach (int menuItem in menuItems)
            {
                if (menuItem == 0) //Print
                {
                    this.ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
                }
            }
        }

        /// <summary>
        /// Refills controls from a saved operation whose ControlData is keyed by row name. Rows
        /// that are missing from that dictionary keep their current values, and label rows are
        /// never touched. Date text goes through DateTime.Parse and switch text through
        /// Convert.ToBoolean, so the saved strings must be in the forms GetPageControlData writes,
        /// such as "True"/"False".
        /// </summary>
        private void EditOperation(CustomPageOperationModel operationModel)
        {
            foreach (var rowControl in rowControls)
            {
                // The dictionary holds only Ids, so the view itself is found again among the grid
                // children.
                var pageControl = ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(rowControl.Key));
                var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(rowControl.Value));
                CustomPageControlData controlData;

                if (operationModel.ControlData.TryGetValue(rowControl.Value, out controlData))
                {
                    if (rowLayout.ControlType == "Entry")
                    {
                        (pageControl as Entry).Text = controlData.ControlData;
                    }
                    else if (rowLayout.ControlType == "Picker")
                    {
                        (pageControl as Picker).SelectedItem = controlData.ControlData;
                    }
                    else if (rowLayout.ControlType == "DatePicker")
                    {
                        (pageControl as DatePicker).Date = DateTime.Parse(controlData.ControlData);
                    }
                    else if (rowLayout.ControlType == "Switch")
                    {
                        (pageControl as Switch).IsToggled = Convert.ToBoolean(controlData.ControlData);
                    }
                }
            }
        }

        /// <summary>
        /// Fired by the operation-history toolbar button, which exists only in multi-operation
        /// mode. It expects BindingContext to be a CustomPageViewModel.
        /// </summary>
        private void InvokeHideShowOperationListCommand()
        {
            var vm = this.BindingContext as CustomPageViewModel;
            vm.ShowOperationListCommand.Execute();
        }

        private void InvokePrintCommand()
        {
            // In multi-operation mode the view model prints its list of operations. Otherwise the
            // current grid values are turned into print data here.
            if (this.pageLayout.IsMultiOperation)
            {
                var vm = this.BindingContext as CustomPageViewModel;
                vm.PrintCommand.Execute();
            }
            else
            {
                // Each input row becomes one label/name/value entry. Label rows have no case and
                // are skipped, and a picker with nothing selected is left out.
                var printDataList = new List<CustomPagePrintData>();

                foreach (var rowControl in rowControls)
                {
                    var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(rowControl.Value));

                    switch (rowLayout.ControlType)
                    {
                        case "Entry":

                            // The type pattern skips the row when the view is not found or is not
                            // of the type its layout names.
                            if (ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(rowControl.Key)) is Entry entryBox)
                            {
                                printDataList.Add(new CustomPagePrintData
                                {
                                    ControlData = entryBox.Text,
                                    ControlLabel = rowLayout.LabelText,
                                    ControlName = rowLayout.Name
                                });
                            }

                            break;
                        case "Picker":

                            if (ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(rowControl.Key)) is Picker pickerBox)
                            {
                                if (pickerBox.SelectedItem != null)
                                {
                                    printDataList.Add(new CustomPagePrintData
                                    {
                                        ControlData = pickerBox.SelectedItem.ToString(),
                                        ControlLabel = rowLayout.LabelText,
                                        ControlName = rowLayout.Name
                                    });
                                }
                            }

                            break;
                        case "DatePicker":

                            if (ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(rowControl.Key)) is DatePicker datePickerBox)
                            {
                                // Printed dates use the device's short date format, unlike the
                                // fixed MM/dd/yyyy form that GetPageControlData submits.
                                printDataList.Add(new CustomPagePrintData
                                {
                                    ControlData = datePickerBox.Date.ToShortDateString(),
                                    ControlLabel = rowLayout.LabelText,
                                    ControlName = rowLayout.Name
                                });
                            }

                            break;
                        case "Switch":

                            if (ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(rowControl.Key)) is Switch switchControl)
                            {
                                printDataList.Add(new CustomPagePrintData
                                {
                                    ControlData = switchControl.IsToggled.ToString(),
                                    ControlLabel = rowLayout.LabelText,
                                    ControlName = rowLayout.Name
                                });
                            }

                            break;
                    }

                }

                // The list is published even when it is empty, for example on a layout that has
                // only label rows.
                eventAggregator.GetEvent<AvailableCustomPagePrintDataEvent>().Publish(printDataList);
            }
        }

        private async void SubmitButton_Clicked(object sender, EventArgs e)
        {
            // In single-operation mode the view model's operation list is cleared first, so the
            // submission carries only this form. If a check fails, nothing is published, but the
            // list stays cleared.
            if (!this.pageLayout.IsMultiOperation)
            {
                var vm = this.BindingContext as CustomPageViewModel;
                vm.OperationModels.Clear();

                var pageData = await GetPageControlData();

                if (pageData != null)
                {
                    // The page data goes out before the submit signal. Both are skipped when
                    // GetPageControlData returns null.
                    eventAggregator.GetEvent<PassCustomPageDataEvent>().Publish(pageData);
                    eventAggregator.GetEvent<SubmitCustomPageDataEvent>().Publish();
                }
            }
            else
            {
                // In multi-operation mode nothing is read from the grid here; only the submit
                // signal is sent.
                eventAggregator.GetEvent<SubmitCustomPageDataEvent>().Publish();
            }
        }

        private async void AddButton_Clicked(object sender, EventArgs e)
        {
            // Add works the same way in both modes: it collects and publishes the page data but
            // never sends the submit signal.
            var pageData = await GetPageControlData();

            if (pageData != null)
            {
                messageService.Show("Operation Created");
                eventAggregator.GetEvent<PassCustomPageDataEvent>().Publish(pageData);

                // Only after a passed operation, so a failed check keeps what was typed. It clears
                // only entries and switches; pickers and date pickers keep their values.
                ClearControlData();
            }
        }

        /// <summary>
        /// Resolves the button to its row name, then searches rowControls for the entry with that
        /// name and sends its text to the lookup. Unlike EntryBox_Completed, it runs no numeric or
        /// date check first. The break stops the search at the first match.
        /// </summary>
        private void LookupButton_Clicked(object sender, EventArgs e)
        {
            if (lookupButtons.TryGetValue((sender as Button).Id, out string controlName))
            {
                var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(controlName));

                if (rowLayout != null)
                {
                    foreach (var control in rowControls)
                    {
                        if (control.Value.Equals(controlName))
                        {
                            var pageControl = ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(control.Key));

                            if (pageControl != null)
                            {
                                ExecuteLookup(rowLayout, (pageControl as Entry).Text);
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void Control_Focused(object sender, FocusEventArgs e)
        {
            // One handler serves both Focused and Unfocused, and IsFocused tells them apart.
            // Leaving a field resets the target to Guid.Empty, so a scan that arrives after the
            // user taps away is turned down.
            if (e.IsFocused)
            {
                controlWithFocus = (sender as View).Id;
            }
            else
            {
                controlWithFocus = Guid.Empty;
            }
        }

        /// <summary>
        /// Attached only to entries that have a lookup script, and only when Return/Completed
        /// fires. A failed check shows an alert and skips the lookup. For example, "12a" in a
        /// numeric column fails Double.TryParse, so no request is sent.
        /// </summary>
        private async void EntryBox_Completed(object sender, EventArgs e)
        {
            if (rowControls.TryGetValue((sender as View).Id, out string controlName))
            {
                var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(controlName));

                if ((rowLayout != null) && (rowLayout.ControlType == "Entry"))
                {
                    // Other column types, including "select", are not checked before the lookup.
                    if (rowLayout.SalesSystemColumnType.Equals("numeric"))
                    {
                        if (!Double.TryParse((sender as Entry).Text, out _))
                        {
                            await DisplayAlert("Validation Error", "A valid numeric value must be provided.", "OK");
                            return;
                        }
                    }
                    else if (rowLayout.SalesSystemColumnType.Equals("date"))
                    {
                        if (!DateTime.TryParse((sender as Entry).Text, out _))
                        {
                            await DisplayAlert("Validation Error", "A valid date must be provided.", "OK");
                            return;
                        }
                    }

                    if (!String.IsNullOrWhiteSpace(rowLayout.LookupScriptName))
                    {
                        ExecuteLookup(rowLayout, (sender as Entry).Text);
                    }
                }
            }
        }

        /// <summary>
        /// Places a scan into the focused control. Entry: the scan goes through the same
        /// numeric/date checks as typed text, replaces the text, and can start a lookup. Picker:
        /// the scan is selected only if it matches an existing item exactly, otherwise it is
        /// dropped without a message. DatePicker: the date is set only when the scan parses. Each
        /// success unfocuses the control, which clears controlWithFocus, so a further scan needs
        /// the field to be focused again.
        /// </summary>
        private async void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (controlWithFocus != Guid.Empty)
            {
                var control = ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(controlWithFocus));

                if (control != null)
                {
                    // The focused view can only be an entry, picker or date picker, because those
                    // are the only controls given focus handlers in CreateControls.
                    if (rowControls.TryGetValue((control as View).Id, out string controlName))
                    {
                        var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(controlName));

                        if (rowLayout != null)
                        {
                            switch (rowLayout.ControlType)
                            {
                                case "Entry":
                                    if (rowLayout.SalesSystemColumnType.Equals("numeric"))
                                    {
                                        if (!Double.TryParse(barcodeScanData.BarcodeData, out _))
                                        {
                                            await DisplayAlert("Validation Error", "A valid numeric value must be provided.", "OK");
                                            return;
                                        }
                                    }
                                    else if (rowLayout.SalesSystemColumnType.Equals("date"))
                                    {
                                        if (!DateTime.TryParse(barcodeScanData.BarcodeData, out _))
                                        {
                                            await DisplayAlert("Validation Error", "A valid date must be provided.", "OK");
                                            return;
                                        }
                                    }

                                    (control as Entry).Text = barcodeScanData.BarcodeData;
                                    // The text is set before the lookup, so a later manual lookup
                                    // or a submit sees the scanned value.
                                    control.Unfocus();

                                    if (!String.IsNullOrWhiteSpace(rowLayout.LookupScriptName))
                                    {
                                        ExecuteLookup(rowLayout, (control as Entry).Text);
                                    }

                                    break;
                                case "Picker":
                                    // The match is an exact string compare against the item list.
                                    // After a lookup has rebuilt the list, only the new items can
                                    // match.
                                    if ((control as Picker).Items.Contains(barcodeScanData.BarcodeData))
                                    {
                                        (control as Picker).SelectedItem = barcodeScanData.BarcodeData;
                                        control.Unfocus();
                                    }

                                    break;
                                case "DatePicker":
                                    if (DateTime.TryParse(barcodeScanData.BarcodeData, out var dateValue))
                                    {
                                        (control as DatePicker).Date = dateValue;
                                        control.Unfocus();
                                    }

                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // The alert is sent to the main thread, because dialogs have to be shown from the
                // UI thread.
                Device.BeginInvokeOnMainThread(async () => await pageDialogService.DisplayAlertAsync("Invalid Barcode Scan", "Entry, picker, or date picker field must have focus to receive barcode scan data.", "OK"));
            }
        }

        private void ClearControlData()
        {
            // Only views listed in rowControls are considered, so lookup buttons and row captions
            // are left alone. Label rows keep their text, and selectResults keeps its IDs.
            foreach (var pageControl in ControlGrid.Children)
            {
                if (rowControls.TryGetValue(pageControl.Id, out string controlName))
                {
                    var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(controlName));

                    if (rowLayout != null)
                    {
                        if (rowLayout.ControlType == "Entry")
                        {
                            (pageControl as Entry).Text = "";
                        }
                        else if (rowLayout.ControlType == "Switch")
                        {
                            (pageControl as Switch).IsToggled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the grid children in the order they were added, maps each one to its row layout,
        /// checks it and adds a value under the row name. The first failure shows an alert, focuses
        /// the control that failed and returns null, and both callers treat null as publish
        /// nothing. Row names must be unique, because Dictionary.Add throws on a duplicate key.
        /// Label rows have no branch and add nothing.
        /// </summary>
        private async Task<Dictionary<string, CustomPageControlData>> GetPageControlData()
        {
            var returnDictionary = new Dictionary<string, CustomPageControlData>();

            foreach (var pageControl in ControlGrid.Children)
            {
                if (rowControls.TryGetValue(pageControl.Id, out string controlName))
                {
                    var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(controlName));

                    if (rowLayout != null)
                    {
                        if (rowLayout.ControlType == "Entry")
                        {
                            // The required check comes before any type check. Whitespace-only text
                            // counts as missing.
                            if (rowLayout.IsRequired && String.IsNullOrWhiteSpace((pageControl as Entry).Text))
                            {
                                await DisplayAlert("Validation Error", "A value must be provided.", "OK");
                                pageControl.Focus();
                                return null;
                            }

                            CustomPageControlData controlData = null;

                            // A blank optional entry skips the type checks. In a date column it
                            // then adds no key, while in any other column its text, possibly empty
                            // or whitespace, is still added below.
                            if (!String.IsNullOrWhiteSpace((pageControl as Entry).Text))
                            {
                                if (rowLayout.SalesSystemColumnType.Equals("numeric"))
                                {
                                    // Numeric text is checked but stored as typed. For example, "
                                    // 12.5" passes TryParse and is kept with its space.
                                    if (!Double.TryParse((pageControl as Entry).Text, out _))
                                    {
                                        await DisplayAlert("Validation Error", "A valid numeric value must be provided.", "OK");
                                        pageControl.Focus();
                                        return null;
                                    }
                                }
                                else if (rowLayout.SalesSystemColumnType.Equals("date"))
                                {
                                    // Any text that DateTime.TryParse accepts is rewritten into
                                    // the fixed month/day/four-digit-year form, so the receiver
                                    // gets one date format.
                                    if (DateTime.TryParse((pageControl as Entry).Text, out var dateValue))
                                    {
                                        controlData = new CustomPageControlData { ControlData = dateValue.ToString("MM/dd/yyyy") };
                                        returnDictionary.Add(rowLayout.Name, controlData);
                                    }
                                    else
                                    {
                                        await DisplayAlert("Validation Error", "A valid date must be provided.", "OK");
                                        pageControl.Focus();
                                        return null;
                                    }
                                }
                            }

                            // Non-date columns, including numeric and select, store the raw text.
                            // For date columns the value was already added above, or not at all if
                            // the entry was blank.
                            if (!rowLayout.SalesSystemColumnType.Equals("date"))
                            {
                                controlData = new CustomPageControlData { ControlData = (pageControl as Entry).Text };
                                returnDictionary.Add(rowLayout.Name, controlData);
                            }

                            // Only select columns have a selectResults key. The value is 0 until a
                            // lookup has set an internal ID.
                            if ((controlData != null) && selectResults.ContainsKey(pageControl.Id))
                            {
                                controlData.SalesSystemInternalID = selectResults[pageControl.Id];
                            }
                        }
                        else if (rowLayout.ControlType == "Picker")
                        {
                            // With no selection, the ?. gives null, which counts as blank, so a
                            // required picker fails.
                            if (rowLayout.IsRequired && String.IsNullOrWhiteSpace((pageControl as Picker).SelectedItem?.ToString()))
                            {
                                await DisplayAlert("Validation Error", "A value must be provided.", "OK");
                                pageControl.Focus();
                                return null;
                            }

                            // An optional picker with nothing selected adds no key at all.
                            if ((pageControl as Picker).SelectedItem != null)
                            {
                                returnDictionary.Add(rowLayout.Name, new CustomPageControlData { ControlData = (pageControl as Picker).SelectedItem.ToString() });
                            }
                        }
                        else if (rowLayout.ControlType == "DatePicker")
                        {
                            // A DatePicker always has a date, so it always adds a value and is
                            // never checked for required. A Switch always adds "True" or "False".
                            returnDictionary.Add(rowLayout.Name, new CustomPageControlData { ControlData = (pageControl as DatePicker).Date.ToString("MM/dd/yyyy") });
                        }
                        else if (rowLayout.ControlType == "Switch")
                        {
                            returnDictionary.Add(rowLayout.Name, new CustomPageControlData { ControlData = (pageControl as Switch).IsToggled.ToString() });
                        }
                    }
                }
            }

            return returnDictionary;
        }

        /// <summary>
        /// Sends a lookup request for one row and applies the server's response to any rows it
        /// names. There are three paths: connected with internet sends the request; internet
        /// without a server connection may offer to reconnect and then retry; no internet only
        /// shows an alert. Callers don't await it, so the handler that started it has already
        /// returned by the time controls are updated.
        /// </summary>
        private async void ExecuteLookup(CustomPageRowLayout sourceRowLayout, string controlValue)
        {
            var taskError = false;

            // A null entry text is sent as an empty string.
            if (controlValue == null)
            {
                controlValue = "";
            }

            Task<DataLookupResponseMessage> lookupTask;

            if (dataCommunicationService.Connected && Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                // The status dialog stays open while the request runs. Its close callback,
                // DialogClosed, routes any scan that the dialog returns to BarcodeScanned.
                dialogService.ShowDialog("StatusDialog", DialogClosed);

                lookupTask = dataCommunicationService.ExecuteCustomPageDataLookup(sourceRowLayout.LookupScriptName, pageLayout.Name, sourceRowLayout.Name, controlValue);

                DataLookupResponseMessage responseMessage = null;

                try
                {
                    responseMessage = await lookupTask;
                }
                catch(Exception te)
                {
                    // The failure is logged, and taskError then prevents the "No response" alert,
                    // so an exception gives the user no message.
                    loggingService.LogEvent("CustomPage.ExecuteLookup", "Exception occured during task execution of sending custom page data lookup request. caught exception: " + te.Message + " task exception: " + lookupTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                }

                // The dialog is closed whether the request succeeded, returned null or threw, so
                // it is not left on screen.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        // For each row, the first update aimed at its name is applied according to
                        // its control type. Updates can reach any row, not only the one that
                        // started the lookup. For example, a lookup on one entry can fill a label
                        // and a picker elsewhere on the form.
                        foreach (var rowControl in rowControls)
                        {
                            var updateControl = responseMessage.UpdateControlList.FirstOrDefault(x => x.DestinationControl.Equals(rowControl.Value));

                            if (updateControl != null)
                            {
                                var rowLayout = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(updateControl.DestinationControl));

                                if (rowLayout != null)
                                {
                                    var pageControl = ControlGrid.Children.FirstOrDefault(x => x.Id.Equals(rowControl.Key));

                                    switch (rowLayout.ControlType)
                                    {
                                        case "Entry":
                                            (pageControl as Entry).Text = updateControl.ControlData;

                                            // Only select entries have a key here, so the internal
                                            // ID is recorded just for them and is later submitted
                                            // with the text.
                                            if (selectResults.ContainsKey(pageControl.Id))
                                            {
                                                selectResults[pageControl.Id] = updateControl.ControlInternalID;
                                            }

                                            break;
                                        case "Label":
                                            (pageControl as Label).Text = updateControl.ControlData;
                                            break;
                                        case "Picker":

                                            // The item list is rebuilt only when the server sends
                                            // one. The selection is set after the rebuild, so it
                                            // is matched against the new items.
                                            if (updateControl.ControlDataList != null)
                                            {
                                                (pageControl as Picker).Items.Clear();

                                                foreach (var data in updateControl.ControlDataList)
                                                {
                                                    (pageControl as Picker).Items.Add(data);
                                                }
                                            }

                                            if (!String.IsNullOrWhiteSpace(updateControl.ControlData))
                                            {
                                                (pageControl as Picker).SelectedItem = updateControl.ControlData;
                                            }

                                            break;
                                        case "DatePicker":
                                            if (DateTime.TryParse(updateControl.ControlData, out var dateValue))
                                            {
                                                (pageControl as DatePicker).Date = dateValue;
                                            }

                                            break;
                                        case "Switch":
                                            (pageControl as Switch).IsToggled = Convert.ToBoolean(updateControl.ControlData);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A server-side error leaves every control unchanged and reports the error
                        // code and message.
                        await DisplayAlert("Submit Error", "Error occured while executing the lookup." + Environment.NewLine + "Error Code: " + responseMessage.ErrorCode.ToString() + Environment.NewLine + "Error Message: " + responseMessage.ErrorMessage, "OK");
                    }
                }
                else if (!taskError)
                {
                    await DisplayAlert("Lookup Error", "No response received from server for the lookup request.", "OK");
                }
            }
            else if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                // The user is asked whether to reconnect. Device information is sent first, and
                // the connection is started only if that call returns true. Each step is awaited
                // inside its own try, so a failure is logged rather than thrown.
                if (dataCommunicationService.ConnectionClosed)
                {
                    if (await DisplayAlert("Server Connection Status", "Connection with ObviRix Mobile server has been lost. The connection must be restarted to reconnect with the server. Do you want to restart the connection now?", "Yes", "No"))
                    {
                        Task<bool> sendDeviceInfoTask = dataCommunicationService.SendDeviceInformation(ApplicationCommon.CurrentAppVerison, configurationService.AppSettings.DeviceID);
                        try
                        {
                            if (await sendDeviceInfoTask)
                            {
                                var startConnectionTask = dataCommunicationService.StartConnection(configurationService.UserConfiguration, ApplicationCommon.CurrentAppVerison, configurationService.AppSettings.DeviceID);
                                try 
                                {
                                    await startConnectionTask;
                                }
                                catch (Exception e)
                                {
                                    loggingService.LogEvent("CustomPage.ExecuteLookup", "Exception occured during task execution of starting server connection. caught exception: " + e.Message + " task exception: " + startConnectionTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            loggingService.LogEvent("CustomPage.ExecuteLookup", "Exception occured during task execution of sending device information request. caught exception: " + e.Message + " task exception: " + sendDeviceInfoTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        }

                        // The lookup is retried only if the reconnect worked. The retry starts
                        // ExecuteLookup from the top, so the status dialog shows again. If it did
                        // not work, no further message is shown.
                        if (dataCommunicationService.Connected)
                        {
                            ExecuteLookup(sourceRowLayout, controlValue);
                        }
                    }
                }
                else if(!dataCommunicationService.Connected)
                {
                    await DisplayAlert("Server Connection Status", "Connection with ObviRix Mobile server has been lost. You will be notified when a connection is reestablished.", "OK");
                }
            }
            else
            {
                await DisplayAlert("Network Connection Status", "Network connection is currently unavailable", "OK");
            }
        }

        /// <summary>
        /// Adds one auto-height row per row layout to a grid with three columns: a caption in
        /// column 0 and the control spanning columns 1–2, or, with no caption, the control spanning
        /// from column 0. Entries with a lookup script give up column 2 (or columns 1–2) to a "..."
        /// button. A row of unknown type hits continue before the index is increased, so the next
        /// row reuses the index and the RowDefinition already added stays empty.
        /// </summary>
        private void CreateControls()
        {
            var controlRowIndex = 0;

            if (this.pageLayout.IsMultiOperation)
            {
                // The toolbar button invokes the handler through Clicked rather than Command,
                // which is null.
                var showOperationButton = new ToolbarItem { IconImageSource = "operation_history.png", Order = ToolbarItemOrder.Primary, Command = null };
                showOperationButton.Clicked += (sender, e) => InvokeHideShowOperationListCommand();
                this.ToolbarItems.Add(showOperationButton);
            }

            foreach (var rowLayout in pageLayout.RowLayouts)
            {
                Label displayLabel = null;

                ControlGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });

                switch (rowLayout.ControlType)
                {
                    case "Entry":

                        var entryBox = new Entry();
                        entryBox.Focused += Control_Focused;
                        entryBox.Unfocused += Control_Focused;

                        // Numeric columns get a numeric keyboard. Select columns get a
                        // selectResults key starting at 0. Any other column type, such as date,
                        // uses the default keyboard.
                        switch (rowLayout.SalesSystemColumnType)
                        {
                            case "numeric":
                                entryBox.Keyboard = Keyboard.Numeric;
                                break;
                            case "select":
                                selectResults.Add(entryBox.Id, 0);
                                break;
                        }

                        if (!String.IsNullOrWhiteSpace(rowLayout.LookupScriptName))
                        {
                            // Pressing Return only starts a lookup on entries that have a script.
                            // On other entries Completed has no handler.
                            entryBox.Completed += EntryBox_Completed;
                        }

                        rowControls.Add(entryBox.Id, rowLayout.Name);

                        if (!String.IsNullOrWhiteSpace(rowLayout.LabelText))
                        {
                            displayLabel = new Label();
                            displayLabel.Text = rowLayout.LabelText;
                            displayLabel.VerticalTextAlignment = TextAlignment.Center;

                            // Only the entry branch colours the caption red for required rows.
                            // Required pickers have plain captions but are still checked on
                            // submit.
                            if (rowLayout.IsRequired)
                            {
                                displayLabel.TextColor = Color.Red;
                            }

                            ControlGrid.Children.Add(displayLabel, 0, controlRowIndex);
                            ControlGrid.Children.Add(entryBox, 1, controlRowIndex);


                            if (!String.IsNullOrWhiteSpace(rowLayout.LookupScriptName))
                            {
                                var lookupButton = new Button { Text = "..." };
                                lookupButton.Clicked += LookupButton_Clicked;
                                lookupButtons.Add(lookupButton.Id, rowLayout.Name);
                                ControlGrid.Children.Add(lookupButton, 2, controlRowIndex);
                            }
                            else
                            {
                                Grid.SetColumnSpan(entryBox, 2);
                            }
                        }
                        else
                        {
                            ControlGrid.Children.Add(entryBox, 0, controlRowIndex);

                            if (!String.IsNullOrWhiteSpace(rowLayout.LookupScriptName))
                            {
                                var lookupButton = new Button { Text = "..." };
                                lookupButton.Clicked += LookupButton_Clicked;
                                lookupButtons.Add(lookupButton.Id, rowLayout.Name);
                                ControlGrid.Children.Add(lookupButton, 1, controlRowIndex);
                                Grid.SetColumnSpan(lookupButton, 2);
                            }
                            else
                            {
                                Grid.SetColumnSpan(entryBox, 3);
                            }
                        }

                        break;
                    case "Switch":

                        var switchControl = new Switch();
                        switchControl.HorizontalOptions = LayoutOptions.Start;
                        rowControls.Add(switchControl.Id, rowLayout.Name);

                        if (!String.IsNullOrWhiteSpace(rowLayout.LabelText))
                        {
                            displayLabel = new Label();
                            displayLabel.Text = rowLayout.LabelText;
                            displayLabel.VerticalTextAlignment = TextAlignment.Center;
                            ControlGrid.Children.Add(displayLabel, 0, controlRowIndex);
                            ControlGrid.Children.Add(switchControl, 1, controlRowIndex);
                            Grid.SetColumnSpan(switchControl, 2);
                        }
                        else
                        {
                            ControlGrid.Children.Add(switchControl, 1, controlRowIndex);
                            Grid.SetColumnSpan(switchControl, 3);
                        }

                        break;
                    case "Picker":

                        var pickerControl = new Picker();
                        pickerControl.Focused += Control_Focused;
                        pickerControl.Unfocused += Control_Focused;

                        rowControls.Add(pickerControl.Id, rowLayout.Name);

                        // These are the starting items. A lookup can later replace them through
                        // ControlDataList.
                        foreach (var item in rowLayout.PickerItemList)
                        {
                            pickerControl.Items.Add(item);
                        }

                        if (!String.IsNullOrWhiteSpace(rowLayout.LabelText))
                        {
                            displayLabel = new Label();
                            displayLabel.Text = rowLayout.LabelText;
                            displayLabel.VerticalTextAlignment = TextAlignment.Center;
                            ControlGrid.Children.Add(displayLabel, 0, controlRowIndex);
                            ControlGrid.Children.Add(pickerControl, 1, controlRowIndex);
                            Grid.SetColumnSpan(pickerControl, 2);
                        }
                        else
                        {
                            ControlGrid.Children.Add(pickerControl, 0, controlRowIndex);
                            Grid.SetColumnSpan(pickerControl, 3);
                        }

                        break;
                    case "DatePicker":

                        var dateControl = new DatePicker();
                        dateControl.Focused += Control_Focused;
                        dateControl.Unfocused += Control_Focused;

                        rowControls.Add(dateControl.Id, rowLayout.Name);

                        if (!String.IsNullOrWhiteSpace(rowLayout.LabelText))
                        {
                            displayLabel = new Label();
                            displayLabel.Text = rowLayout.LabelText;
                            displayLabel.VerticalTextAlignment = TextAlignment.Center;
                            ControlGrid.Children.Add(displayLabel, 0, controlRowIndex);
                            ControlGrid.Children.Add(dateControl, 1, controlRowIndex);
                            Grid.SetColumnSpan(dateControl, 2);
                        }
                        else
                        {
                            ControlGrid.Children.Add(dateControl, 0, controlRowIndex);
                            Grid.SetColumnSpan(dateControl, 3);
                        }

                        break;
                    // A label row gets a rowControls entry so that lookups and edits can find it.
                    // It has no focus handlers, and GetPageControlData skips it.
                    case "Label":

                        displayLabel = new Label();
                        displayLabel.Text = rowLayout.LabelText;
                        rowControls.Add(displayLabel.Id, rowLayout.Name);
                        ControlGrid.Children.Add(displayLabel, 0, controlRowIndex);
                        Grid.SetColumnSpan(displayLabel, 3);

                        break;
                    default:
                        continue;
                }

                controlRowIndex++;
            }
        }

        private void DialogClosed(IDialogResult result)
        {
            // Runs when the status dialog closes. Only a completed scan with a non-blank value is
            // passed on. Missing ControlID or type parameters come back as default values.
            if (result.Parameters.TryGetValue("ScanComplete", out bool status))
            {
                if (status)
                {
                    result.Parameters.TryGetValue("ControlID", out int controlID);
                    result.Parameters.TryGetValue("ScannedValue", out string scannedValue);
                    result.Parameters.TryGetValue("ScannedBarcodeType", out string scannedBarcodeType);

                    if (!String.IsNullOrWhiteSpace(scannedValue))
                    {
                        // The rebuilt scan goes through BarcodeScanned like a hardware scan, so it
                        // still goes to whatever control has focus.
                        BarcodeScanned(new BarcodeScanData
                        {
                            UseSourceControlID = true,
                            SourceControlID = controlID,
                            BarcodeData = scannedValue,
                            BarcodeFormat = scannedBarcodeType
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Prism calls this during navigation. Without a "CustomPage" parameter, pageLayout stays
        /// null and no controls are built.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            var menuItems = new List<int>();

            if (parameters.TryGetValue("CustomPage", out CustomPageLayout customPage))
            {
                this.pageLayout = customPage;

                // The Print menu appears only when the layout lists at least one label. It is
                // added before the controls are built, and does not depend on them.
                if ((this.pageLayout.AvailableLabels != null) && (this.pageLayout.AvailableLabels.Count() > 0))
                {
                    menuItems.Add(0); //Print
                    CreateMenuItems(menuItems);
                }

                CreateControls();
            }
        }
    }
}
