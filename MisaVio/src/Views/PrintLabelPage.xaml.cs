/*
 * Drives a label-printing page in one of two modes. In the standard mode the print button runs the
 * view model's PrintCommand. In the custom mode, entered when navigation supplies a list of
 * CustomPagePrintData, OnNavigatedTo builds a label and Picker row per data name in
 * CustomControlDataGrid and records each picker's Id in customControlPickers. Changing the label
 * then refills those pickers from the chosen template, and printing publishes the picked values
 * with CustomPagePrintDataEvent. Separately, focus changes on four fixed pickers go out as
 * ControlFocusEvent with an index 0–3, and RequestControlFocusEvent, subscribed only while the
 * page is shown, focuses or unfocuses the same pickers by the same index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MisaVio.Events;
using MisaVio.ViewModels;
using MelnoVan.DataObjects;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.Services;

namespace MisaVio.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrintLabelPage : ContentPage, INavigationAware, INavigatedAware {
        /// <summary>
        /// Set to true only in OnNavigatedTo when custom print data arrives; it decides whether the
        /// print button publishes custom data or runs PrintCommand.
        /// </summary>
        private bool customPagePrint;
        /// <summary>
        /// Maps the Id of each dynamically created Picker to its control name, because those
        /// pickers are kept in no field and are found again by searching the grid's children for
        /// that Id.
        /// </summary>
        private Dictionary<Guid, string> customControlPickers;
        private List<CustomPagePrintData> customPagePrintData;
        private readonly IConfigurationService configurationService;
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Focused and Unfocused share one handler per picker, which tells them apart by
        /// FocusEventArgs.IsFocused.
        /// </summary>
        public PrintLabelPage(IConfigurationService configurationService, IEventAggregator eventAggregator) {
            InitializeComponent();
            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            SelectedLabelPicker.SelectedIndexChanged += SelectedLabelPicker_SelectedIndexChanged;

            SelectedOrderPickerControl.Focused += SelectedOrderEntryControl_Focus;
            SelectedOrderPickerControl.Unfocused += SelectedOrderEntryControl_Focus;

            SelectedInventoryItemPickerControl.Focused += SelectedInventoryItemEntryControl_Focus;
            SelectedInventoryItemPickerControl.Unfocused += SelectedInventoryItemEntryControl_Focus;

            SelectedInventoryNumberPickerControl.Focused += SelectedInventoryNumberEntryControl_Focus;
            SelectedInventoryNumberPickerControl.Unfocused += SelectedInventoryNumberEntryControl_Focus;

            SelectedBinPickerControl.Focused += SelectedBinPickerControl_Focus;
            SelectedBinPickerControl.Unfocused += SelectedBinPickerControl_Focus;


            PrintButton.Clicked += PrintButton_Clicked;
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            // OnDisappearing unsubscribes, so each reappearance resubscribes; the Contains check
            // keeps a second subscription from being added.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus)) {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();

            // While the page is hidden, focus requests from elsewhere no longer reach its pickers.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// Returning true stops the default back navigation and leaves going back to the view
        /// model's BackCommand; the cast expects the binding context to derive from ViewModelBase.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }

        /// <summary>
        /// Index 0 is the order picker, 1 the inventory item, 2 the inventory number and 3 the bin,
        /// matching the numbers published by the focus handlers below; other indexes do nothing.
        /// </summary>
        private void SetControlFocus((int Control, bool Focus) eventData) {
            switch (eventData.Control) {
                case 0:
                    if (eventData.Focus) {
                        SelectedOrderPickerControl.Focus();
                    } else {
                        SelectedOrderPickerControl.Unfocus();
                    }

                    break;
                case 1:
                    if (eventData.Focus) {
                        SelectedInventoryItemPickerControl.Focus();
                    } else {
                        SelectedInventoryItemPickerControl.Unfocus();
                    }

                    break;
                case 2:
                    if (eventData.Focus) {
                        SelectedInventoryNumberPickerControl.Focus();
                    } else {
                        SelectedInventoryNumberPickerControl.Unfocus();
                    }

                    break;
                case 3:
                    if (eventData.Focus) {
                        SelectedBinPickerControl.Focus();
                    } else {
                        SelectedBinPickerControl.Unfocus();
                    }

                    break;
            }
        }

        /// <summary>
        /// Reacts only in custom mode once data has arrived: looks up the template named by the
        /// selected label, empties every custom picker, then refills them. Example: if the
        /// template's metadata lists "Lot" but not "Serial", the Lot picker is enabled and receives
        /// every Lot value, while the Serial picker is disabled and holds "Not Required" as its
        /// selection.
        /// </summary>
        private void SelectedLabelPicker_SelectedIndexChanged(object sender, EventArgs e) {
            if (customPagePrint && SelectedLabelPicker.SelectedItem != null && customPagePrintData != null) {
                Picker controlToUpdate = null;

                if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(SelectedLabelPicker.SelectedItem.ToString(),
                        out var template)) {
                    // Clearing first keeps values from the previously selected template from
                    // piling up in the pickers.
                    foreach (var control in customControlPickers.Keys) {
                        controlToUpdate =
                            CustomControlDataGrid.Children.FirstOrDefault(x => x.Id.Equals(control)) as Picker;
                        if (controlToUpdate != null) {
                            controlToUpdate.Items.Clear();
                        }
                    }

                    foreach (var printData in customPagePrintData) {
                        // Picks the picker registered for this data entry's name; the break stops
                        // at the first match since each name was registered once.
                        foreach (var pair in customControlPickers) {
                            if (pair.Value.Equals(printData.ControlName)) {
                                controlToUpdate =
                                    CustomControlDataGrid.Children.FirstOrDefault(x => x.Id.Equals(pair.Key)) as
                                        Picker;
                                break;
                            }
                        }

                        if (controlToUpdate != null) {
                            if (template.DataObjectMetaData.Any(x => x.ObjectName.Equals(printData.ControlName))) {
                                if (!controlToUpdate.IsEnabled) {
                                    controlToUpdate.IsEnabled = true;
                                }

                                controlToUpdate.Items.Add(printData.ControlData);
                            } else {
                                if (controlToUpdate.IsEnabled) {
                                    controlToUpdate.IsEnabled = false;
                                }

                                // Several data entries can share one name, so the check keeps "Not
                                // Required" from being added more than once.
                                if (!controlToUpdate.Items.Contains("Not Required")) {
                                    controlToUpdate.Items.Add("Not Required");
                                    controlToUpdate.SelectedItem = "Not Required";
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Publishes index 0 with true on focus and false on unfocus; the three handlers below do
        /// the same with indexes 1, 2 and 3.
        /// </summary>
        private void SelectedOrderEntryControl_Focus(object sender, FocusEventArgs e) {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void SelectedInventoryItemEntryControl_Focus(object sender, FocusEventArgs e) {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
        }

        private void SelectedInventoryNumberEntryControl_Focus(object sender, FocusEventArgs e) {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((2, e.IsFocused));
        }

        private void SelectedBinPickerControl_Focus(object sender, FocusEventArgs e) {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((3, e.IsFocused));
        }

        /// <summary>
        /// Does nothing until a label is selected. In custom mode it walks the template's metadata
        /// in order, adds one entry per name whose picker has a selection, publishes the template
        /// with that list and returns; if the label names no template, nothing is published.
        /// Otherwise it runs the view model's PrintCommand.
        /// </summary>
        private void PrintButton_Clicked(object sender, EventArgs e) {
            if (SelectedLabelPicker.SelectedItem != null) {
                if (customPagePrint) {
                    var printDataToSend = new List<CustomPagePrintData>();
                    if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(
                            SelectedLabelPicker.SelectedItem.ToString(), out var template)) {
                        foreach (var printData in template.DataObjectMetaData) {
                            foreach (var pair in customControlPickers) {
                                if (pair.Value.Equals(printData.ObjectName)) {
                                    var control =
                                        CustomControlDataGrid.Children.FirstOrDefault(x => x.Id.Equals(pair.Key)) as
                                            Picker;
                                    // A picker with no selection contributes nothing, and the
                                    // break moves on to the next metadata name.
                                    if (control.SelectedItem == null) {
                                        break;
                                    }

                                    printDataToSend.Add(new CustomPagePrintData {
                                        ControlData = control.SelectedItem.ToString(),
                                        ControlName = printData.ObjectName
                                    });
                                    break;
                                }
                            }
                        }

                        eventAggregator.GetEvent<CustomPagePrintDataEvent>().Publish((template, printDataToSend));
                        return;
                    }
                } else {
                    (BindingContext as PrintLabelPageViewModel).PrintCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Required by the navigation interfaces; leaving the page needs no work here.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters) {
        }

        /// <summary>
        /// Builds the custom rows from the "AvailableCustomPagePrintData" parameter; without that
        /// parameter the page stays in standard mode.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters) {
            if (parameters.TryGetValue("AvailableCustomPagePrintData", out List<CustomPagePrintData> printData)) {
                customPagePrint = true;
                customPagePrintData = printData;
                // Rows are built when no label is selected or the selected label names a known
                // template; if the lookup finds no template, template stays null and every name
                // takes the disabled branch below.
                if (SelectedLabelPicker.SelectedItem == null | configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(
                        SelectedLabelPicker.SelectedItem?.ToString() ?? string.Empty, out var template)) {
                    // Row indexes start at 0 and advance once per new name, so the label and its
                    // picker share a row.
                    int row = 0;

                    // A fresh map per navigation, so names are only checked against rows built in
                    // this pass.
                    customControlPickers = new Dictionary<Guid, string>();
                    foreach (var control in customPagePrintData) {
                        if (template != null && template.DataObjectMetaData.Any(x => x.ObjectName.Equals(control.ControlName))) {
                            // A repeated name adds its value to the existing picker instead of a
                            // new row; for example entries (Lot, A) and (Lot, B) give one Lot row
                            // whose picker offers A and B.
                            if (customControlPickers.ContainsValue(control.ControlName)) {
                                foreach (var pair in customControlPickers) {
                                    if (pair.Value.Equals(control.ControlName)) {
                                        (CustomControlDataGrid.Children.FirstOrDefault(x => x.Id.Equals(pair.Key)) as
                                            Picker).Items.Add(control.ControlData);
                                    }
                                }
                            } else {
                                var labelToAdd = new Label();
                                var dataToAdd = new Picker();

                                // Auto height sizes each added row to its content.
                                CustomControlDataGrid.RowDefinitions.Add(new RowDefinition {
                                    Height = new GridLength(0, GridUnitType.Auto)
                                });

                                // The visible label falls back to ControlName when ControlLabel is
                                // blank.
                                if (!string.IsNullOrWhiteSpace(control.ControlLabel)) {
                                    labelToAdd.Text = control.ControlLabel;
                                } else {
                                    labelToAdd.Text = control.ControlName;
                                }

                                labelToAdd.VerticalTextAlignment = TextAlignment.Center;

                                // The first value becomes the picker's only item; later entries
                                // with the same name add more through the branch above.
                                dataToAdd.Items.Add(control.ControlData);

                                CustomControlDataGrid.Children.Add(labelToAdd, 0, row);
                                CustomControlDataGrid.Children.Add(dataToAdd, 1, row);

                                // Registering the Id is what lets the selection and print handlers
                                // find this picker again.
                                customControlPickers.Add(dataToAdd.Id, control.ControlName);
                                row++;
                            }
                        } else if (!customControlPickers.ContainsValue(control.ControlName)) {
                            var labelToAdd = new Label();
                            var dataToAdd = new Picker();

                            CustomControlDataGrid.RowDefinitions.Add(new RowDefinition {
                                Height = new GridLength(0, GridUnitType.Auto)
                            });

                            if (!string.IsNullOrWhiteSpace(control.ControlLabel)) {
                                labelToAdd.Text = control.ControlLabel;
                            } else {
                                labelToAdd.Text = control.ControlName;
                            }

                            labelToAdd.VerticalTextAlignment = TextAlignment.Center;

                            // Selecting "Not Required" up front means printing still finds a
                            // selection in this picker.
                            dataToAdd.Items.Add("Not Required");
                            dataToAdd.SelectedItem = "Not Required";
                            dataToAdd.IsEnabled = false;

                            CustomControlDataGrid.Children.Add(labelToAdd, 0, row);
                            CustomControlDataGrid.Children.Add(dataToAdd, 1, row);

                            customControlPickers.Add(dataToAdd.Id, control.ControlName);
                            row++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Required by the navigation interfaces; no work is needed before navigation completes.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters) {
        }
    }
}
