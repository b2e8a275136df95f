/*
 * Lets the user edit the settings of one barcode symbology and hand the edited settings back to
 * the rest of the app. Prism calls Initialize with two navigation parameters: the symbology's
 * display name and the shared settings object. Initialize turns on one Show flag for the page,
 * fills the pick lists and copies that symbology's values into plain view model properties or the
 * two length fields. SaveSettings, run by SaveCommand, uses the same display name to copy those
 * values back into the same settings object. It then publishes the object as an event, saves the
 * application settings and goes back a page. Both methods rely on the same set of case strings, so
 * a name must appear in both switches to be both shown and saved.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.ObjectModel;
using MisaVio.Events;
using MisaVio.Services;
using MidaDor.Symbology;
using Xamarin.CommunityToolkit.ObjectModel;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implementing IInitialize makes Prism call Initialize with the navigation parameters when
    /// this page is navigated to, and all state the page shows comes from that one call.
    /// </summary>
    public class ScannerSymbologySettingsPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Display name of the symbology being edited, set only by Initialize. Both switches
        /// compare it with their case labels by exact, case-sensitive string equality, so "QR Code"
        /// matches but "QR code" matches nothing.
        /// </summary>
        private string selectedSymbology;
        /// <summary>
        /// The settings object received from navigation. SaveSettings writes into this same
        /// instance and then publishes it, so the edits reach subscribers through the object
        /// itself.
        /// </summary>
        private SymbologySettings symbologySettings;

        /// <summary>
        /// The base receives null for three of its service parameters; only the event aggregator,
        /// navigation, configuration and dialog services are passed on.
        /// </summary>
        public ScannerSymbologySettingsPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService, IConfigurationService configurationService, IPageDialogService pageDialogService) : base(eventAggregator, navigationService, configurationService, null, pageDialogService, null, null)
        {
            // Both lists are created once here and only filled in Initialize. Bindings therefore
            // keep the same instance, and ObservableCollection reports each Add to the view on its
            // own.
            AvailableCheckDigitModes = new ObservableCollection<string>();
            AvailablePostalTypes = new ObservableCollection<string>();
            // The command has no CanExecute check, so the save button is always enabled.
            SaveCommand = new DelegateCommand(SaveSettings);
        }

        //Symbology specific properties
        public String SymbologyName { get; private set; }
        /// <summary>
        /// True for the symbologies that only have a minimum and maximum length to edit; the
        /// symbologies with more settings get their own flag instead.
        /// </summary>
        public Boolean ShowLengthSettings { get; private set; }
        /// <summary>
        /// Length held as a number, read and written directly by Initialize and SaveSettings, while
        /// the view binds to the string property below.
        /// </summary>
        private int maximumLength;
        /// <summary>
        /// Exposed as text so an entry field can bind to it. The getter formats the stored number
        /// each time it is read.
        /// </summary>
        public String MaximumLength
        {
            get
            {
                return maximumLength.ToString();
            }
            set
            {
                // TryParse writes the parsed value straight into the field. "20" gives 20 and "-3"
                // gives -3. Text that does not parse as an Int32 gives 0, so "", "abc" or
                // "99999999999" (too large for Int32) all store 0. The setter raises no change
                // notification.
                if (!Int32.TryParse(value, out maximumLength))
                {
                    maximumLength = 0;
                }
            }
        }
        private int minimumLength;
        /// <summary>
        /// Same text-to-number rule as MaximumLength: an entry that does not parse stores 0 in
        /// minimumLength. No check compares it with the maximum.
        /// </summary>
        public String MinimumLength
        {
            get
            {
                return minimumLength.ToString();
            }
            set
            {
                if (!Int32.TryParse(value, out minimumLength))
                {
                    minimumLength = 0;
                }
            }
        }
        /// <summary>
        /// Page section flags. Each starts false and is only set in Initialize, and each listed
        /// display name sets exactly one of them. Their change notifications are raised together at
        /// the end of Initialize.
        /// </summary>
        public Boolean ShowCode39Settings { get; private set; }
        public Boolean ShowUPCSettings { get; private set; }
        public Boolean ShowEANSettings { get; private set; }
        public Boolean ShowCodabarSettings { get; private set; }
        public Boolean ShowCode11Settings { get; private set; }
        public Boolean ShowCode93Settings { get; private set; }
        public Boolean ShowInterleaved2Of5Settings { get; private set; }
        public Boolean ShowMSISettings { get; private set; }
        public Boolean Show2DPostalSettings { get; private set; }

        /// <summary>
        /// Names of the check digit modes of the symbology being edited, filled only for Codabar,
        /// Code 11, Code 39, Interleaved 2 of 5 and MSI. The entries are enum member names, so
        /// SaveSettings can parse them back.
        /// </summary>
        public ObservableCollection<String> AvailableCheckDigitModes { get; private set; }
        /// <summary>
        /// Enum member name of the chosen check digit mode. SaveSettings parses it into the
        /// symbology's own CheckDigitMode type, so it must stay one of those names.
        /// </summary>
        public String SelectedCheckDigitMode { get; set; }
        /// <summary>
        /// Shared by Codabar and Code 39, the only two cases that read or write it.
        /// </summary>
        public Boolean SendStartStop { get; set; }
        /// <summary>
        /// Shared by EAN-13, EAN-8, UPC-A and UPC-E; only one symbology is edited at a time, so one
        /// property serves all four.
        /// </summary>
        public Boolean SendCheckDigit { get; set; }
        /// <summary>
        /// Used only by UPC-A and UPC-E.
        /// </summary>
        public Boolean SendNumberSystem { get; set; }
        /// <summary>
        /// Used only by Code 93.
        /// </summary>
        public Boolean HighDensity { get; set; }

        /// <summary>
        /// Names of the postal types, filled only for "2D Postal".
        /// </summary>
        public ObservableCollection<String> AvailablePostalTypes { get; private set; }
        /// <summary>
        /// Enum member name of the chosen postal type, parsed back into
        /// PostalSymbologySettings.PostalType on save.
        /// </summary>
        public String SelectedPostalType { get; set; }
        /// <summary>
        /// This flag and the one below are used only by "2D Postal" and are saved whatever postal
        /// type is selected.
        /// </summary>
        public Boolean PostnetSendCheckDigit { get; set; }
        public Boolean PlanetSendCheckDigit { get; set; }

        //Commands
        public DelegateCommand SaveCommand { get; private set; }

        /// <summary>
        /// Copies the page values back into symbologySettings for the symbology chosen in
        /// Initialize, publishes the object, saves settings and navigates back. It is async void
        /// because DelegateCommand needs a method with no return value.
        /// </summary>
        private async void SaveSettings()
        {
            // Each case writes only the members that Initialize read for the same name. A name
            // with no case writes nothing, but the publish, save and navigation below still run.
            switch (selectedSymbology)
            {
                // Plain-length symbologies store their limits directly on the symbology object,
                // not in a nested LengthSettings.
                case "Aztec":
                    symbologySettings.Aztec.MaximumLength = maximumLength;
                    symbologySettings.Aztec.MinimumLength = minimumLength;
                    break;
                case "China Post":
                    symbologySettings.ChinaPost.MaximumLength = maximumLength;
                    symbologySettings.ChinaPost.MinimumLength = minimumLength;
                    break;
                case "Codabar":
                    // The check mode comes back as text from the picker and is turned into
                    // Codabar's own enum.
                    CodabarSymbologySettings.CheckDigitMode codabarCheckMode;
                    // Enum.TryParse turns the picked name back into the enum, so "IBM" becomes
                    // CheckDigitMode.IBM. A null or unknown name makes it return false, and
                    // CheckMode then keeps its previous value while the other Codabar fields are
                    // still written.
                    if (System.Enum.TryParse(this.SelectedCheckDigitMode, out codabarCheckMode))
                    {
                        symbologySettings.Codabar.CheckMode = codabarCheckMode;
                    }
                    // Codabar keeps its limits in a nested LengthSettings object. Here the two
                    // length fields are used, not the text properties, so a length that failed to
                    // parse is written as 0.
                    symbologySettings.Codabar.LengthSettings.MaximumLength = maximumLength;
                    symbologySettings.Codabar.LengthSettings.MinimumLength = minimumLength;
                    // SendStartStop is shared with Code 39 and holds whatever Initialize loaded
                    // for this symbology or the user changed.
                    symbologySettings.Codabar.SendStartStop = SendStartStop;
                    break;
                case "Codablock A":
                    symbologySettings.CodablockA.MaximumLength = maximumLength;
                    symbologySettings.CodablockA.MinimumLength = minimumLength;
                    break;
                case "Codablock F":
                    symbologySettings.CodablockF.MaximumLength = maximumLength;
                    symbologySettings.CodablockF.MinimumLength = minimumLength;
                    break;
                case "Code 11":
                    // Code 11 has its own CheckDigitMode enum. The name picked from the list must
                    // belong to it, which holds because Initialize filled the list from this enum.
                    Code11SymbologySettings.CheckDigitMode code11CheckDigitMode;
                    // On a failed parse only CheckMode is left unchanged; both length limits below
                    // are still written.
                    if (System.Enum.TryParse<Code11SymbologySettings.CheckDigitMode>(this.SelectedCheckDigitMode, out code11CheckDigitMode))
                    {
                        symbologySettings.Code11.CheckMode = code11CheckDigitMode;
                    }
                    symbologySettings.Code11.LengthSettings.MaximumLength = maximumLength;
                    symbologySettings.Code11.LengthSettings.MinimumLength = minimumLength;
                    break;
                case "Code 128":
                    symbologySettings.Code128.MaximumLength = maximumLength;
                    symbologySettings.Code128.MinimumLength = minimumLength;
                    break;
                case "Code 39":
                    // Same pattern as Codabar: parse the picked name into Code 39's enum, keep the
                    // old mode on failure, then write lengths and SendStartStop.
                    Code39SymbologySettings.CheckDigitMode code39CheckMode;
                    if (System.Enum.TryParse<Code39SymbologySettings.CheckDigitMode>(this.SelectedCheckDigitMode, out code39CheckMode))
                    {
                        symbologySettings.Code39.CheckMode = code39CheckMode;
                    }
                    symbologySettings.Code39.LengthSettings.MaximumLength = maximumLength;
                    symbologySettings.Code39.LengthSettings.MinimumLength = minimumLength;
                    symbologySettings.Code39.SendStartStop = SendStartStop;
                    break;
                case "Code 93":
                    // Code 93 has no check digit mode here; its HighDensity flag and nested
                    // lengths are written.
                    symbologySettings.Code93.HighDensity = HighDensity;
                    symbologySettings.Code93.LengthSettings.MaximumLength = maximumLength;
                    symbologySettings.Code93.LengthSettings.MinimumLength = minimumLength;
                    break;
                case "Composite":
                    symbologySettings.Composite.MaximumLength = maximumLength;
                    symbologySettings.Composite.MinimumLength = minimumLength;
                    break;
                case "Datamatrix":
                    symbologySettings.DataMatrix.MaximumLength = maximumLength;
                    symbologySettings.DataMatrix.MinimumLength = minimumLength;
                    break;
                case "DotCode":
                    symbologySettings.DotCode.MaximumLength = maximumLength;
                    symbologySettings.DotCode.MinimumLength = minimumLength;
                    break;
                // EAN-13 and EAN-8 share the SendCheckDigit property and write only that one
                // value.
                case "EAN-13":
                    symbologySettings.EAN_13.SendCheckDigit = SendCheckDigit;
                    break;
                case "EAN-8":
                    symbologySettings.EAN_8.SendCheckDigit = SendCheckDigit;
                    break;
                case "Grid Matrix":
                    symbologySettings.GridMatrix.MaximumLength = maximumLength;
                    symbologySettings.GridMatrix.MinimumLength = minimumLength;
                    break;
                case "GS1-128":
                    symbologySettings.GS1_128.MaximumLength = maximumLength;
                    symbologySettings.GS1_128.MinimumLength = minimumLength;
                    break;
                case "GS1 DataBar":
                    symbologySettings.GS1_DataBar.MaximumLength = maximumLength;
                    symbologySettings.GS1_DataBar.MinimumLength = minimumLength;
                    break;
                case "Han Xin":
                    symbologySettings.HanXin.MaximumLength = maximumLength;
                    symbologySettings.HanXin.MinimumLength = minimumLength;
                    break;
                case "IATA 2 of 5":
                    symbologySettings.IATA2Of5.MaximumLength = maximumLength;
                    symbologySettings.IATA2Of5.MinimumLength = minimumLength;
                    break;
                case "Interleaved 2 of 5":
                    // Interleaved 2 of 5 parses into its own enum, so "ModulusOf10" becomes
                    // Interleaved2Of5SymbologySettings.CheckDigitMode.ModulusOf10.
                    Interleaved2Of5SymbologySettings.CheckDigitMode interleavedCheckDigitMode;
                    if (System.Enum.TryParse<Interleaved2Of5SymbologySettings.CheckDigitMode>(this.SelectedCheckDigitMode, out interleavedCheckDigitMode))
                    {
                        symbologySettings.Interleaved2Of5.CheckMode = interleavedCheckDigitMode;
                    }
                    symbologySettings.Interleaved2Of5.LengthSettings.MaximumLength = maximumLength;
                    symbologySettings.Interleaved2Of5.LengthSettings.MinimumLength = minimumLength;
                    break;
                case "Korean Post":
                    symbologySettings.KoreanPost.MaximumLength = maximumLength;
                    symbologySettings.KoreanPost.MinimumLength = minimumLength;
                    break;
                case "Matrix 2 of 5":
                    symbologySettings.Matrix2Of5.MaximumLength = maximumLength;
                    symbologySettings.Matrix2Of5.MinimumLength = minimumLength;
                    break;
                case "Maxicode":
                    symbologySettings.Maxicode.MaximumLength = maximumLength;
                    symbologySettings.Maxicode.MinimumLength = minimumLength;
                    break;
                case "Micro PDF 417":
                    symbologySettings.MicroPDF417.MaximumLength = maximumLength;
                    symbologySettings.MicroPDF417.MinimumLength = minimumLength;
                    break;
                case "MSI":
                    // MSI offers seven modes, all listed by Initialize. A name that fails to parse
                    // leaves the stored mode unchanged.
                    MSISymbologySettings.CheckDigitMode msiCheckDigitMode;
                    if (System.Enum.TryParse<MSISymbologySettings.CheckDigitMode>(this.SelectedCheckDigitMode, out msiCheckDigitMode))
                    {
                        symbologySettings.MSI.CheckMode = msiCheckDigitMode;
                    }
                    symbologySettings.MSI.LengthSettings.MaximumLength = maximumLength;
                    symbologySettings.MSI.LengthSettings.MinimumLength = minimumLength;
                    break;
                case "PDF 417":
                    symbologySettings.PDF417.MaximumLength = maximumLength;
                    symbologySettings.PDF417.MinimumLength = minimumLength;
                    break;
                // Both check digit flags are written before the type is parsed, so they are saved
                // even if the postal type name fails to parse and Type keeps its old value.
                case "2D Postal":
                    symbologySettings.Postal.SendPlanetCheckDigit = PlanetSendCheckDigit;
                    symbologySettings.Postal.SendPostnetCheckDigit = PostnetSendCheckDigit;
                    PostalSymbologySettings.PostalType postalType;
                    if (System.Enum.TryParse<PostalSymbologySettings.PostalType>(this.SelectedPostalType, out postalType))
                    {
                        symbologySettings.Postal.Type = postalType;
                    }
                    break;
                case "QR Code":
                    symbologySettings.QRCode.MaximumLength = maximumLength;
                    symbologySettings.QRCode.MinimumLength = minimumLength;
                    break;
                case "Standard 2 of 5":
                    symbologySettings.Standard2Of5.MaximumLength = maximumLength;
                    symbologySettings.Standard2Of5.MinimumLength = minimumLength;
                    break;
                case "Telepen":
                    symbologySettings.Telepen.MaximumLength = maximumLength;
                    symbologySettings.Telepen.MinimumLength = minimumLength;
                    break;
                // UPC-A and UPC-E write the two shared flags, SendCheckDigit and SendNumberSystem.
                case "UPC-A":
                    symbologySettings.UPC_A.SendCheckDigit = SendCheckDigit;
                    symbologySettings.UPC_A.SendNumberSystem = SendNumberSystem;
                    break;
                case "UPC-E":
                    symbologySettings.UPC_E.SendCheckDigit = SendCheckDigit;
                    symbologySettings.UPC_E.SendNumberSystem = SendNumberSystem;
                    break;
            }

            // The edited settings object goes out through the event aggregator to whatever has
            // subscribed to UpdateSymbologySettingsEvent.
            eventAggregator.GetEvent<UpdateSymbologySettingsEvent>().Publish(symbologySettings);
            // Application settings are saved only after the event has been published.
            configurationService.SaveApplicationSettings();

            // Navigation back is awaited last, so the page stays until the publish and the save
            // have both returned.
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Prism passes the parameters given when the page was opened. Both "SelectedSymbology" and
        /// "SymbologySettings" must be present for any field to be filled.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // The && short-circuits: if the name is missing, the settings field is not touched. If
            // the name is found but the settings are not, TryGetValue writes the type's default
            // into symbologySettings and the block is skipped. Either way every Show flag stays
            // false and the notifications below still run.
            if (parameters.TryGetValue<String>("SelectedSymbology", out this.selectedSymbology) && parameters.TryGetValue<SymbologySettings>("SymbologySettings", out this.symbologySettings))
            {
                // The raw key is shown as the page title, so the title is the same string the
                // switches compare.
                SymbologyName = selectedSymbology;
                // First pass picks the page section. Each name turns on exactly one flag, and an
                // unknown name turns on none, leaving no section visible.
                switch (selectedSymbology)
                {
                    // These names fall through to one body because they only have length limits.
                    // Their second-switch cases copy only MaximumLength and MinimumLength.
                    case "Aztec":
                    case "China Post":
                    case "Codablock A":
                    case "Codablock F":
                    case "Code 128":
                    case "Composite":
                    case "Datamatrix":
                    case "DotCode":
                    case "Grid Matrix":
                    case "GS1-128":
                    case "GS1 DataBar":
                    case "Han Xin":
                    case "IATA 2 of 5":
                    case "Korean Post":
                    case "Matrix 2 of 5":
                    case "Maxicode":
                    case "Micro PDF 417":
                    case "PDF 417":
                    case "QR Code":
                    case "Standard 2 of 5":
                    case "Telepen":
                        {
                            ShowLengthSettings = true;
                            break;
                        }
                    // Codabar also has lengths but gets its own section flag, since it adds a
                    // check digit mode and SendStartStop.
                    case "Codabar":
                        {
                            ShowCodabarSettings = true;
                            break;
                        }
                    case "Code 11":
                        {
                            ShowCode11Settings = true;
                            break;
                        }
                    case "Code 39":
                        {
                            ShowCode39Settings = true;
                            break;
                        }
                    case "Code 93":
                        {
                            ShowCode93Settings = true;
                            break;
                        }
                    // EAN-13 and EAN-8 share one section because both expose only SendCheckDigit.
                    case "EAN-13":
                    case "EAN-8":
                        {
                            ShowEANSettings = true;
                            break;
                        }
                    case "Interleaved 2 of 5":
                        {
                            ShowInterleaved2Of5Settings = true;
                            break;
                        }
                    case "MSI":
                        {
                            ShowMSISettings = true;
                            break;
                        }
                    case "2D Postal":
                        {
                            Show2DPostalSettings = true;
                            break;
                        }
                    // UPC-A and UPC-E share a section showing SendCheckDigit and SendNumberSystem.
                    case "UPC-A":
                    case "UPC-E":
                        {
                            ShowUPCSettings = true;
                            break;
                        }
                }

                // Second pass loads values and fills the pick lists. Lengths go into the backing
                // fields directly and bypass the text setters, so the notifications at the end are
                // what refresh the view.
                switch (selectedSymbology)
                {
                    case "Aztec":
                        {
                            maximumLength = symbologySettings.Aztec.MaximumLength;
                            minimumLength = symbologySettings.Aztec.MinimumLength;
                            break;
                        }
                    case "China Post":
                        {
                            maximumLength = symbologySettings.ChinaPost.MaximumLength;
                            minimumLength = symbologySettings.ChinaPost.MinimumLength;
                            break;
                        }
                    case "Codabar":
                        {
                            // The list is filled before the selection is set, so the selected
                            // name, made by the same ToString, can match an entry when it is one
                            // of these three modes.
                            AvailableCheckDigitModes.Add(CodabarSymbologySettings.CheckDigitMode.None.ToString());
                            AvailableCheckDigitModes.Add(CodabarSymbologySettings.CheckDigitMode.ModulusOf16.ToString());
                            AvailableCheckDigitModes.Add(CodabarSymbologySettings.CheckDigitMode.IBM.ToString());

                            // The stored mode becomes its enum name, for example ModulusOf16
                            // becomes "ModulusOf16", which SaveSettings can parse back.
                            SelectedCheckDigitMode = symbologySettings.Codabar.CheckMode.ToString();
                            maximumLength = symbologySettings.Codabar.LengthSettings.MaximumLength;
                            minimumLength = symbologySettings.Codabar.LengthSettings.MinimumLength;
                            SendStartStop = symbologySettings.Codabar.SendStartStop;
                            break;
                        }
                    case "Codablock A":
                        {
                            maximumLength = symbologySettings.CodablockA.MaximumLength;
                            minimumLength = symbologySettings.CodablockA.MinimumLength;
                            break;
                        }
                    case "Codablock F":
                        {
                            maximumLength = symbologySettings.CodablockF.MaximumLength;
                            minimumLength = symbologySettings.CodablockF.MinimumLength;
                            break;
                        }
                    case "Code 11":
                        {
                            // Code 11 lists four modes, from no check digit to the combined
                            // one-and-two modulo 11 option.
                            AvailableCheckDigitModes.Add(Code11SymbologySettings.CheckDigitMode.None.ToString());
                            AvailableCheckDigitModes.Add(Code11SymbologySettings.CheckDigitMode.OneModulo11.ToString());
                            AvailableCheckDigitModes.Add(Code11SymbologySettings.CheckDigitMode.TwoModulo11.ToString());
                            AvailableCheckDigitModes.Add(Code11SymbologySettings.CheckDigitMode.OneTwoModulo11.ToString());

                            SelectedCheckDigitMode = symbologySettings.Code11.CheckMode.ToString();
                            maximumLength = symbologySettings.Code11.LengthSettings.MaximumLength;
                            minimumLength = symbologySettings.Code11.LengthSettings.MinimumLength;
                            break;
                        }
                    case "Code 128":
                        {
                            maximumLength = symbologySettings.Code128.MaximumLength;
                            minimumLength = symbologySettings.Code128.MinimumLength;
                            break;
                        }
                    case "Code 39":
                        {
                            // Code 39 lists three modes; the stored mode and SendStartStop are
                            // loaded after the list.
                            AvailableCheckDigitModes.Add(Code39SymbologySettings.CheckDigitMode.None.ToString());
                            AvailableCheckDigitModes.Add(Code39SymbologySettings.CheckDigitMode.ModulusOf43.ToString());
                            AvailableCheckDigitModes.Add(Code39SymbologySettings.CheckDigitMode.HIBC.ToString());

                            SelectedCheckDigitMode = symbologySettings.Code39.CheckMode.ToString();
                            maximumLength = symbologySettings.Code39.LengthSettings.MaximumLength;
                            minimumLength = symbologySettings.Code39.LengthSettings.MinimumLength;
                            SendStartStop = symbologySettings.Code39.SendStartStop;
                            break;
                        }
                    case "Code 93":
                        {
                            // Code 93 loads HighDensity along with its nested lengths and has no
                            // pick list.
                            HighDensity = symbologySettings.Code93.HighDensity;
                            maximumLength = symbologySettings.Code93.LengthSettings.MaximumLength;
                            minimumLength = symbologySettings.Code93.LengthSettings.MinimumLength;
                            break;
                        }
                    case "Composite":
                        {
                            maximumLength = symbologySettings.Composite.MaximumLength;
                            minimumLength = symbologySettings.Composite.MinimumLength;
                            break;
                        }
                    case "Datamatrix":
                        {
                            maximumLength = symbologySettings.DataMatrix.MaximumLength;
                            minimumLength = symbologySettings.DataMatrix.MinimumLength;
                            break;
                        }
                    case "DotCode":
                        {
                            maximumLength = symbologySettings.DotCode.MaximumLength;
                            minimumLength = symbologySettings.DotCode.MinimumLength;
                            break;
                        }
                    // EAN-13 and EAN-8 each load only their own SendCheckDigit into the shared
                    // property.
                    case "EAN-13":
                        {
                            SendCheckDigit = symbologySettings.EAN_13.SendCheckDigit;
                            break;
                        }
                    case "EAN-8":
                        {
                            SendCheckDigit = symbologySettings.EAN_8.SendCheckDigit;
                            break;
                        }
                    case "Grid Matrix":
                        {
                            maximumLength = symbologySettings.GridMatrix.MaximumLength;
                            minimumLength = symbologySettings.GridMatrix.MinimumLength;
                            break;
                        }
                    case "GS1-128":
                        {
                            maximumLength = symbologySettings.GS1_128.MaximumLength;
                            minimumLength = symbologySettings.GS1_128.MinimumLength;
                            break;
                        }
                    case "GS1 DataBar":
                        {
                            maximumLength = symbologySettings.GS1_DataBar.MaximumLength;
                            minimumLength = symbologySettings.GS1_DataBar.MinimumLength;
                            break;
                        }
                    case "Han Xin":
                        {
                            maximumLength = symbologySettings.HanXin.MaximumLength;
                            minimumLength = symbologySettings.HanXin.MinimumLength;
                            break;
                        }
                    case "IATA 2 of 5":
                        {
                            maximumLength = symbologySettings.IATA2Of5.MaximumLength;
                            minimumLength = symbologySettings.IATA2Of5.MinimumLength;
                            break;
                        }
                    case "Interleaved 2 of 5":
                        {
                            // Interleaved 2 of 5 lists three modes, and the stored one is selected
                            // after the list is filled.
                            AvailableCheckDigitModes.Add(Interleaved2Of5SymbologySettings.CheckDigitMode.None.ToString());
                            AvailableCheckDigitModes.Add(Interleaved2Of5SymbologySettings.CheckDigitMode.ModulusOf10.ToString());
                            AvailableCheckDigitModes.Add(Interleaved2Of5SymbologySettings.CheckDigitMode.ModulusOf103.ToString());

                            SelectedCheckDigitMode = symbologySettings.Interleaved2Of5.CheckMode.ToString();
                            maximumLength = symbologySettings.Interleaved2Of5.LengthSettings.MaximumLength;
                            minimumLength = symbologySettings.Interleaved2Of5.LengthSettings.MinimumLength;
                            break;
                        }
                    case "Korean Post":
                        {
                            maximumLength = symbologySettings.KoreanPost.MaximumLength;
                            minimumLength = symbologySettings.KoreanPost.MinimumLength;
                            break;
                        }
                    case "Matrix 2 of 5":
                        {
                            maximumLength = symbologySettings.Matrix2Of5.MaximumLength;
                            minimumLength = symbologySettings.Matrix2Of5.MinimumLength;
                            break;
                        }
                    case "Maxicode":
                        {
                            maximumLength = symbologySettings.Maxicode.MaximumLength;
                            minimumLength = symbologySettings.Maxicode.MinimumLength;
                            break;
                        }
                    case "Micro PDF 417":
                        {
                            maximumLength = symbologySettings.MicroPDF417.MaximumLength;
                            minimumLength = symbologySettings.MicroPDF417.MinimumLength;
                            break;
                        }
                    case "MSI":
                        {
                            // MSI lists seven modes in this fixed order, and that order is the one
                            // the picker shows.
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.None.ToString());
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.TypeMod10.ToString());
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.TwoMod10.ToString());
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.Type1MiiMod10.ToString());
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.Type2MiiMod10.ToString());
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.Type1Amod11.ToString());
                            AvailableCheckDigitModes.Add(MSISymbologySettings.CheckDigitMode.Type2Amod11.ToString());

                            SelectedCheckDigitMode = symbologySettings.MSI.CheckMode.ToString();
                            maximumLength = symbologySettings.MSI.LengthSettings.MaximumLength;
                            minimumLength = symbologySettings.MSI.LengthSettings.MinimumLength;
                            break;
                        }
                    case "PDF 417":
                        {
                            maximumLength = symbologySettings.PDF417.MaximumLength;
                            minimumLength = symbologySettings.PDF417.MinimumLength;
                            break;
                        }
                    case "2D Postal":
                        {
                            // Both postal check digit flags are loaded whatever postal type is
                            // stored.
                            PlanetSendCheckDigit = symbologySettings.Postal.SendPlanetCheckDigit;
                            PostnetSendCheckDigit = symbologySettings.Postal.SendPostnetCheckDigit;
                            // The postal types are added one by one in this order, and the order
                            // is what the picker shows. A stored type not listed here can still be
                            // selected by name, but it will not appear in the list.
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.AustraliaPostalCustomerBarcode.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.AustralianPost.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.AustralianPostRedirect.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.AustralianPostReplyPaid.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.AustralianPostRouting.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.AustralianPostReturnToSender.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.Aztec.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.BPO4State.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.DutchPostalCode.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.DutchPostalCodeInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.IntelligentMail.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.JapanPost.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.JapanPostInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.MailMark2D.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.MaxicodeStructuredCarrier.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.MaxicodeStructuredCarrierInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.Planet.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.Postnet.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.PrimaIDData.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.PrimaIDDataInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.RoyalMailCMDM.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.RoyalMailCMDMInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.RoyalMailRM4SCC.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.SingaporePostalCode.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.SingaporePostalCodeInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.SwedenPostÍTäkt.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.SwedenPostÍTäkt25.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.SwissPostalCode.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.SwissPostalCodeInverse.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.USPSJapan.ToString());
                            AvailablePostalTypes.Add(PostalSymbologySettings.PostalType.USPSJapanInverse.ToString());

                            // Set after the list is filled, so the selected name matches an entry
                            // when the stored type is one of those listed.
                            SelectedPostalType = symbologySettings.Postal.Type.ToString();
                            break;
                        }
                    case "QR Code":
                        {
                            maximumLength = symbologySettings.QRCode.MaximumLength;
                            minimumLength = symbologySettings.QRCode.MinimumLength;
                            break;
                        }
                    case "Standard 2 of 5":
                        {
                            maximumLength = symbologySettings.Standard2Of5.MaximumLength;
                            minimumLength = symbologySettings.Standard2Of5.MinimumLength;
                            break;
                        }
                    case "Telepen":
                        {
                            maximumLength = symbologySettings.Telepen.MaximumLength;
                            minimumLength = symbologySettings.Telepen.MinimumLength;
                            break;
                        }
                    // UPC-A and UPC-E each load their own two flags into the shared SendCheckDigit
                    // and SendNumberSystem.
                    case "UPC-A":
                        {
                            SendCheckDigit = symbologySettings.UPC_A.SendCheckDigit;
                            SendNumberSystem = symbologySettings.UPC_A.SendNumberSystem;
                            break;
                        }
                    case "UPC-E":
                        {
                            SendCheckDigit = symbologySettings.UPC_E.SendCheckDigit;
                            SendNumberSystem = symbologySettings.UPC_E.SendNumberSystem;
                            break;
                        }
                }
            }

            // Change notifications are raised for every bound property, not just the ones the
            // chosen symbology uses. This covers values changed through private setters and
            // backing fields, and it runs even when the parameters were missing.
            RaisePropertyChanged(nameof(this.SymbologyName));
            RaisePropertyChanged(nameof(this.ShowLengthSettings));
            RaisePropertyChanged(nameof(this.ShowCode39Settings));
            RaisePropertyChanged(nameof(this.ShowUPCSettings));
            RaisePropertyChanged(nameof(this.ShowEANSettings));
            RaisePropertyChanged(nameof(this.ShowCodabarSettings));
            RaisePropertyChanged(nameof(this.ShowCode11Settings));
            RaisePropertyChanged(nameof(this.ShowCode93Settings));
            RaisePropertyChanged(nameof(this.ShowInterleaved2Of5Settings));
            RaisePropertyChanged(nameof(this.ShowMSISettings));
            RaisePropertyChanged(nameof(this.Show2DPostalSettings));
            // The two lengths were written into their backing fields directly, so these
            // notifications make the view read the formatted text again.
            RaisePropertyChanged(nameof(this.MaximumLength));
            RaisePropertyChanged(nameof(this.MinimumLength));
            RaisePropertyChanged(nameof(this.SelectedCheckDigitMode));
            RaisePropertyChanged(nameof(this.SendStartStop));
            RaisePropertyChanged(nameof(this.SendCheckDigit));
            RaisePropertyChanged(nameof(this.SendNumberSystem));
            RaisePropertyChanged(nameof(this.HighDensity));
            RaisePropertyChanged(nameof(this.SelectedPostalType));
            RaisePropertyChanged(nameof(this.PostnetSendCheckDigit));
            RaisePropertyChanged(nameof(this.PlanetSendCheckDigit));
        }
    }
}
