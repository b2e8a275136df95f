/*
 * A composite input view that publishes an entry's text, placeholder and required flag as bindable
 * properties, next to a camera button that hands DataId to a bound command. The constructor wires
 * the button's click to run that command when one is set. Setting IsRequired fires a change
 * callback that recolors the inner entry's placeholder.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.CustomRenderers
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ScannableEntryControl : ContentView
	{
		/// <summary>
		/// With no command bound the click does nothing; otherwise the current DataId is the
		/// command parameter, so one shared command can tell which field asked for a scan.
		/// </summary>
		private void CameraScannerButton_Clicked(object sender, EventArgs e)
		{
			if (this.CameraScannerCommand is null == false)
				this.CameraScannerCommand.Execute(this.DataId);
		}

		public static readonly BindableProperty DataIdProperty =
			BindableProperty.Create(nameof(DataId), typeof(int), typeof(int), 0, BindingMode.OneWay);

		public static readonly BindableProperty ShowCameraScannerProperty =
			BindableProperty.Create(nameof(ShowCameraScanner), typeof(bool), typeof(bool), false, BindingMode.OneWay);

		public static readonly BindableProperty CameraScannerCommandProperty =
			BindableProperty.Create(nameof(CameraScannerCommand), typeof(ICommand), typeof(ICommand), null, BindingMode.OneWay);

		/// <summary>
		/// The default mode is two-way, so a binding on Text writes changes back to its source
		/// without naming a mode.
		/// </summary>
		public static readonly BindableProperty TextProperty =
			BindableProperty.Create(nameof(Text), typeof(string), typeof(string), null, BindingMode.TwoWay);

		public static readonly BindableProperty PlaceholderProperty =
			BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(string), null, BindingMode.OneWay);

		public static readonly BindableProperty IsRequiredProperty =
			BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(bool), null, BindingMode.OneWay, propertyChanged: OnIsRequiredPropertyChanged);

		public ScannableEntryControl()
		{
			// This must run before the handler is attached, because it loads the XAML that creates
			// CameraScannerButton.
			InitializeComponent();

			CameraScannerButton.Clicked += CameraScannerButton_Clicked;
		}

		/// <summary>
		/// Exposes the inner Entry so callers, and the IsRequired callback, can style it directly.
		/// </summary>
		public Entry EntryElement => EntryControl;

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public string Placeholder
		{
			get { return (string)GetValue(PlaceholderProperty); }
			set { SetValue(PlaceholderProperty, value); }
		}

		public bool IsRequired
		{
			get { return (bool)GetValue(IsRequiredProperty); }
			set { SetValue(IsRequiredProperty, value); }
		}

		public int DataId
		{
			get { return (int)GetValue(DataIdProperty); }
			set { SetValue(DataIdProperty, value); }
		}

		public bool ShowCameraScanner
		{
			get { return (bool)GetValue(ShowCameraScannerProperty); }
			set { SetValue(ShowCameraScannerProperty, value); }
		}

		public ICommand CameraScannerCommand
		{
			get { return (ICommand)GetValue(CameraScannerCommandProperty); }
			set { SetValue(CameraScannerCommandProperty, value); }
		}

		/// <summary>
		/// The cast holds because only this class registers IsRequiredProperty; true gives a red
		/// placeholder, false a light gray one.
		/// </summary>
		private static void OnIsRequiredPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			ScannableEntryControl context = (ScannableEntryControl)bindable;
			bool isRequired = (bool)newValue;
			if (isRequired)
				context.EntryElement.PlaceholderColor = Color.Red;
			else
				context.EntryElement.PlaceholderColor = Color.LightGray;
		}
	}
}
