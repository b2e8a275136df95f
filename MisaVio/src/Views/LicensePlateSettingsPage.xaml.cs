/*
 * Code-behind page that loads its XAML and sends the hardware back button to the bound view
 * model's back command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    public partial class LicensePlateSettingsPage : ContentPage
    {
        public LicensePlateSettingsPage ()
        {
            InitializeComponent ();
		}

        protected override bool OnBackButtonPressed()
        {
            var viewModelBase = (BindingContext as ViewModels.ViewModelBase);
            viewModelBase.BackCommand.Execute();

            // Returning true suppresses the platform's default back navigation, leaving it to the
            // command.
            return true;
        }
    }
}
