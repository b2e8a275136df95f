/*
 * Wraps a picker and a camera-scan button in one reusable view. Bindable properties carry the
 * items, the selected item, an integer id, a flag for the scanner and the command to run. A click
 * on the scan button runs CameraScannerCommand with DataId as its parameter, so one command bound
 * to several controls can tell which control was tapped.
 */
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.CustomRenderers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScannablePickerControl : ContentView
    {
        /// <summary>
        /// Exposes the Picker named PickerControl in the XAML so callers can reach it directly.
        /// </summary>
        public Picker PickerElement => PickerControl;

        /// <summary>
        /// DataId defaults to 0 and binds one-way, from the source to the control only.
        /// </summary>
        public static readonly BindableProperty DataIdProperty =
            BindableProperty.Create(
                nameof(DataId),
                typeof(int),
                typeof(int),
                0,
                BindingMode.OneWay);

        public static readonly BindableProperty ShowCameraScannerProperty =
            BindableProperty.Create(
                nameof(ShowCameraScanner),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.OneWay);

        public static readonly BindableProperty CameraScannerCommandProperty =
            BindableProperty.Create(
                nameof(CameraScannerCommand),
                typeof(ICommand),
                typeof(ICommand));

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                nameof(ItemsSource),
                typeof(ICollection),
                typeof(ICollection));

        /// <summary>
        /// Defaults to two-way binding, so a value set on this property writes back to the bound
        /// source unless the binding sets another mode.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(
                nameof(SelectedItem),
                typeof(object),
                typeof(object),null,
                BindingMode.TwoWay);

        public ICollection ItemsSource
        {
            get => (ICollection)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public int DataId
        {
            get => (int)GetValue(DataIdProperty);
            set => SetValue(DataIdProperty, value);
        }

        public bool ShowCameraScanner
        {
            get => (bool)GetValue(ShowCameraScannerProperty);
            set => SetValue(ShowCameraScannerProperty, value);
        }

        public ICommand CameraScannerCommand
        {
            get => (ICommand)GetValue(CameraScannerCommandProperty);
            set => SetValue(CameraScannerCommandProperty, value);
        }

        public ScannablePickerControl()
        {
            InitializeComponent();
            
            // Subscribed after InitializeComponent, which creates CameraScannerButton from the
            // XAML.
            CameraScannerButton.Clicked += CameraScannerButton_Clicked;
        }

        private void CameraScannerButton_Clicked(object sender, EventArgs e)
        {
            // With no command bound, the click does nothing.
            if (CameraScannerCommand != null)
                CameraScannerCommand.Execute(this.DataId);
        }
    }
}
