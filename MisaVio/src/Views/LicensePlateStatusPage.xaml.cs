/*
 * Page code-behind that sends hardware back presses to its view model's back command.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class LicensePlateStatusPage : ContentPage
    {
        public LicensePlateStatusPage()
        {
            this.InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((this.BindingContext as ViewModelBase).BackCommand).Execute();
            // Returning true stops the default Xamarin.Forms back navigation.
            return true;
        }
    }
}
