/*
 * Builds, in code, a dialog with scanner and device pickers bound to its autowired view model.
 */
using MisaVio.ViewModels;
using Prism.Mvvm;
using Prism.Services.Dialogs.Xaml;
using Xamarin.Forms;

namespace MisaVio.Dialogs
{
    public class ChangeScannerDialog : StackLayout
    {
        public ChangeScannerDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The device picker is enabled only while CanSelectDevice is true.
        /// </summary>
        void InitializeComponent()
        {
            ViewModelLocator.SetAutowireViewModel(this, true);
            DialogLayout.SetRelativeWidthRequest(this, 0.75);
            BackgroundColor = Color.White;
            Padding = new Thickness(15);

            Children.Add(new Label { Text = "Scanner" });

            var scannerPicker = new Picker { AutomationId = "ScannerPickerControl" };
            scannerPicker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ChangeScannerDialogViewModel.AvailableScanners)));
            scannerPicker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(ChangeScannerDialogViewModel.SelectedScanner)));
            Children.Add(scannerPicker);

            Children.Add(new Label { Text = "Device" });

            var devicePicker = new Picker();
            devicePicker.SetBinding(VisualElement.IsEnabledProperty, new Binding(nameof(ChangeScannerDialogViewModel.CanSelectDevice)));
            devicePicker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ChangeScannerDialogViewModel.AvailableDevices)));
            devicePicker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(ChangeScannerDialogViewModel.SelectedDevice)));
            Children.Add(devicePicker);

            var buttonStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End };
            var saveButton = new Button { AutomationId = "SaveScannerButton", Text = "Save" };
            saveButton.SetBinding(Button.CommandProperty, new Binding("SaveCommand"));
            buttonStackLayout.Children.Add(saveButton);
            var cancelButton = new Button { Text = "Cancel" };
            cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelCommand"));
            buttonStackLayout.Children.Add(cancelButton);
            Children.Add(buttonStackLayout);
        }
    }
}
