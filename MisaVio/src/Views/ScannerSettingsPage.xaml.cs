/*
 * Xamarin.Forms page whose hardware back press runs the bound view model's back command.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
	public partial class ScannerSettingsPage : ContentPage
	{

        public ScannerSettingsPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press handled, so the platform does not pop the page
            // itself.
            return true;
        }
    }
}
