/*
 * Lists the barcode symbologies a user can pick from and, when one is picked, opens the settings
 * page for it. The constructor fills a fixed, ordered list of 32 names. Setting SelectedSymbology
 * to a non-null value starts navigation, which passes the chosen name and the stored symbology
 * settings as navigation parameters.
 */
using MisaVio.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;

namespace MisaVio.ViewModels
{
    public class ScannerSymbologyListPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for SelectedSymbology. NavigateToSymbologySettings reads this field
        /// directly, so the setter must assign it before starting navigation.
        /// </summary>
        private string selectedSymbology;

        public ScannerSymbologyListPageViewModel(INavigationService navigationService,
                                                 IConfigurationService configurationService)
            : base(navigationService: navigationService,
                   configurationService: configurationService)
        {
            // The order of the Add calls is the display order, and the list is not sorted: "2D
            // Postal" comes after "PDF 417".
            AvailableSymbologies = new ObservableCollection<string>();
            AvailableSymbologies.Add("Aztec");
            AvailableSymbologies.Add("China Post");
            AvailableSymbologies.Add("Codabar");
            AvailableSymbologies.Add("Codablock A");
            AvailableSymbologies.Add("Codablock F");
            AvailableSymbologies.Add("Code 11");
            AvailableSymbologies.Add("Code 128");
            AvailableSymbologies.Add("Code 39");
            AvailableSymbologies.Add("Code 93");
            AvailableSymbologies.Add("Composite");
            AvailableSymbologies.Add("Datamatrix");
            AvailableSymbologies.Add("DotCode");
            AvailableSymbologies.Add("EAN-13");
            AvailableSymbologies.Add("EAN-8");
            AvailableSymbologies.Add("Grid Matrix");
            AvailableSymbologies.Add("GS1-128");
            AvailableSymbologies.Add("GS1 DataBar");
            AvailableSymbologies.Add("Han Xin");
            AvailableSymbologies.Add("IATA 2 of 5");
            AvailableSymbologies.Add("Interleaved 2 of 5");
            AvailableSymbologies.Add("Korean Post");
            AvailableSymbologies.Add("Matrix 2 of 5");
            AvailableSymbologies.Add("Maxicode");
            AvailableSymbologies.Add("Micro PDF 417");
            AvailableSymbologies.Add("MSI");
            AvailableSymbologies.Add("PDF 417");
            AvailableSymbologies.Add("2D Postal");
            AvailableSymbologies.Add("QR Code");
            AvailableSymbologies.Add("Standard 2 of 5");
            AvailableSymbologies.Add("Telepen");
            AvailableSymbologies.Add("UPC-A");
            AvailableSymbologies.Add("UPC-E");
        }

        /// <summary>
        /// Gets the available symbologies.
        /// </summary>
        public ObservableCollection<string> AvailableSymbologies { get; private set; }

        /// <summary>
        /// Gets or sets the selected symbology.
        /// </summary>
        public string SelectedSymbology
        {
            get
            {
                return selectedSymbology;
            }
            set
            {
                selectedSymbology = value;
                // Null is stored but skipped here, so assigning null clears the selection without
                // opening a page.
                if (selectedSymbology != null)
                {
                    // The method is async void, so the setter returns without waiting for
                    // navigation to finish.
                    NavigateToSymbologySettings();
                }
            }
        }

        /// <summary>
        /// Navigate to symbology settings page.
        /// </summary>
        private async void NavigateToSymbologySettings()
        {
            NavigationParameters navParams = new NavigationParameters();
            navParams.Add("SelectedSymbology", selectedSymbology);
            // The target page reads the keys "SelectedSymbology" and "SymbologySettings". The
            // second key carries the settings object held in AppSettings, and no copy of it is
            // made here.
            navParams.Add("SymbologySettings", configurationService.AppSettings.SymbologySettings);
            await NavigateToNewPage("ScannerSymbologySettingsPage", navParams);
        }
    }
}
