/*
 * Runs a camera barcode-scanning dialog. Opening it records which control asked for the scan and
 * switches scanning and analysis on. Each result arriving through ScanResultCommand vibrates the
 * device and shows its text, and Done or Cancel closes the dialog with parameters for the caller.
 * The ControlID read on open is sent back on both close paths, so the caller can route the value
 * to the right control. IsScanning and IsAnalyzing are plain properties, so every change to them
 * is followed by an explicit RaisePropertyChanged.
 */
using MisaVio.Services;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;
using Xamarin.Essentials;
using ZXing;

namespace MisaVio.ViewModels
{
    internal class CameraScannerDialogViewModel : BindableBase, IDialogAware
    {
        /// <summary>
        /// Set from the ControlID dialog parameter in OnDialogOpened and returned in both close
        /// parameter sets.
        /// </summary>
        private int controlID;

        private readonly ILoggingService loggingService;

        public event Action<IDialogParameters> RequestClose;

        public CameraScannerDialogViewModel(ILoggingService loggingService)
        {
            this.loggingService = loggingService;
            DoneCommand = new DelegateCommand(DoneScanning);
            CancelCommand = new DelegateCommand(CancelScanning);
            ScanResultCommand = new DelegateCommand(ScanResultReceived);
        }

        public bool IsScanning { get; private set; }

        public bool IsAnalyzing { get; private set; }

        public Result ScanResult { get; set; }

        public DelegateCommand ScanResultCommand { get; private set; }

        public string ScanResultText { get; set; }

        public DelegateCommand DoneCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Stops scanning first, then closes only when a result exists. With ScanResult null the
        /// dialog stays open with scanning and analysis switched off. On success the caller gets
        /// ScanComplete true, the result text and the name of its BarcodeFormat.
        /// </summary>
        public void DoneScanning()
        {
            IsScanning = false;
            IsAnalyzing = false;
            RaisePropertyChanged(nameof(IsScanning));
            RaisePropertyChanged(nameof(IsAnalyzing));

            if (ScanResult is not null)
            {
                DialogParameters parameters = new()
                {
                    { "ControlID", controlID },
                    { "ScanComplete", true },
                    { "ScannedValue", ScanResult.Text },
                    { "ScannedBarcodeType", ScanResult.BarcodeFormat.ToString() }
                };
                RequestClose?.Invoke(parameters);
            }
        }

        /// <summary>
        /// Closes with ScanComplete false and no ScannedValue, so the caller can tell a cancel from
        /// a result by that flag alone.
        /// </summary>
        public void CancelScanning()
        {
            DialogParameters parameters = new()
            {
                { "ControlID", controlID },
                { "ScanComplete", false },
            };

            RequestClose?.Invoke(parameters);
        }

        /// <summary>
        /// Does nothing when ScanResult is null. The vibration is only feedback: any exception from
        /// it is logged and swallowed, so the result text is still shown.
        /// </summary>
        public void ScanResultReceived()
        {
            if (ScanResult is not null)
            {
                try
                {
                    Vibration.Vibrate(250);
                }
                catch (FeatureNotSupportedException fnsEx)
                {
                    loggingService.LogEvent(nameof(CameraScannerDialogViewModel), $"Feature not supported exception occured when attempting to make the device vibrate, {fnsEx.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent(nameof(CameraScannerDialogViewModel), $"Exception occured when attempting to make the device vibrate, {ex.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                }

                ScanResultText = ScanResult.Text;
                RaisePropertyChanged(nameof(ScanResultText));
            }
        }

        public bool CanCloseDialog()
        {
            return true;
        }

        public void OnDialogClosed()
        {

        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("ControlID", out controlID);

            IsScanning = true;
            IsAnalyzing = true;
            RaisePropertyChanged(nameof(IsScanning));
            RaisePropertyChanged(nameof(IsAnalyzing));
        }
    }
}
