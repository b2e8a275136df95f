/*
 * Lets the user pick a scanner type and, for Bluetooth, a paired device, then persists the choice.
 * Setting SelectedScanner drives the device list. Choosing "Bluetooth" loads paired devices into
 * two parallel lists, one of names for display and one of name/address pairs. Any other value
 * empties the displayed list and disables device selection. SaveScanner resolves the chosen name
 * back to its address through the pair list, then writes scanner, device and address into
 * AppSettings and saves them. It also updates the shared camera-scanner flag before closing. Save
 * and Cancel both close with null parameters, so callers receive no result data.
 */
using MisaVio.Services;
using MidaDor;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MisaVio.ViewModels
{
    public class ChangeScannerDialogViewModel : BindableBase, IDialogAware
    {
        private string selectedScanner;
        private string selectedDevice;
        /// <summary>
        /// Name/address pairs added in the same order as AvailableDevices; SaveScanner searches it
        /// by name to find the address to store.
        /// </summary>
        private readonly List<(string deviceName, string deviceAddress)> availableDeviceInfo;

        private readonly IConfigurationService configurationService;
        private readonly IBluetoothService bluetoothService;

        public event Action<IDialogParameters> RequestClose;

        public ChangeScannerDialogViewModel(IConfigurationService configurationService, IBluetoothService bluetoothService)
        {
            this.configurationService = configurationService;
            this.bluetoothService = bluetoothService;

            // The scanner choices come from ScannerCommon once and stay fixed for the dialog's
            // lifetime; only the device list changes.
            AvailableScanners = new ObservableCollection<string>(ScannerCommon.SupportedScanners());
            AvailableDevices = new ObservableCollection<string>();
            availableDeviceInfo = new List<(string deviceName, string deviceAddress)>();

            SaveCommand = new DelegateCommand(SaveScanner);
            CancelCommand = new DelegateCommand(() =>
            {
                RequestClose.Invoke(null);
            });
        }

        public ObservableCollection<string> AvailableScanners { get; private set; }

        public string SelectedScanner
        {
            get
            {
                return selectedScanner;
            }
            // A null or blank value is handled like any non-Bluetooth scanner. The device list is
            // reloaded every time "Bluetooth" is assigned, so selecting it again picks up newly
            // paired devices. The comparison is exact and case-sensitive.
            set
            {
                selectedScanner = value;

                if (!string.IsNullOrWhiteSpace(selectedScanner))
                {
                    if (selectedScanner == "Bluetooth")
                    {
                        GetPairedBluetoothDevices();
                        CanSelectDevice = true;
                    }
                    else
                    {
                        AvailableDevices.Clear();
                        CanSelectDevice = false;
                    }
                }
                else
                {
                    AvailableDevices.Clear();
                    CanSelectDevice = false;
                }

                // CanSelectDevice raises no notification of its own, so the change is raised here
                // after every branch.
                RaisePropertyChanged(nameof(CanSelectDevice));
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public ObservableCollection<string> AvailableDevices { get; private set; }

        public bool CanSelectDevice { get; private set; }

        public string SelectedDevice
        {
            get
            {
                return selectedDevice;
            }
            set
            {
                selectedDevice = value;
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public DelegateCommand SaveCommand
        {
            get;
            private set;
        }

        public DelegateCommand CancelCommand
        {
            get;
            private set;
        }

        private void GetPairedBluetoothDevices()
        {
            AvailableDevices.Clear();
            availableDeviceInfo.Clear();

            // ToList materializes the service result once before both lists are filled from it.
            List<(string deviceName, string deviceAddress)> bluetoothDevices = bluetoothService.GetPairedDevices().ToList();

            foreach ((string deviceName, string deviceAddress) bluetoothDevice in bluetoothDevices)
            {
                string deviceName = bluetoothDevice.deviceName;
                string deviceAddress = bluetoothDevice.deviceAddress;

                AvailableDevices.Add(deviceName);
                availableDeviceInfo.Add((deviceName, deviceAddress));
            }
        }

        /// <summary>
        /// If two devices share a name, the first matching pair wins. A name with no match yields
        /// the default tuple, so the stored address is null. A blank device stores an empty address
        /// instead.
        /// </summary>
        private void SaveScanner()
        {
            if (!string.IsNullOrWhiteSpace(selectedDevice))
            {
                (string deviceName, string deviceAddress) = availableDeviceInfo.FirstOrDefault(x => x.deviceName == selectedDevice);
                configurationService.AppSettings.SelectedScannerDeviceAddress = deviceAddress;
            }
            else
            {
                configurationService.AppSettings.SelectedScannerDeviceAddress = "";
            }

            // Both values are stored as they are, even when null.
            configurationService.AppSettings.SelectedScanner = selectedScanner;
            configurationService.AppSettings.SelectedScannerDevice = selectedDevice;

            configurationService.SaveApplicationSettings();

            // Make sure we update our application common setting if the scanner has changed to/from camera scanning
            if (selectedScanner == "Camera")
            {
                Common.ApplicationCommon.IsCameraScanner = true;
            }
            else
            {
                // Any scanner other than exactly "Camera", including null, clears the flag.
                Common.ApplicationCommon.IsCameraScanner = false;
            }

            RequestClose?.Invoke(null);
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

        }
    }
}
