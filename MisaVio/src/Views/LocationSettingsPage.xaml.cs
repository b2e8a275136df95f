/*
 * Routes the hardware back button to the bound view model's back command instead of default page
 * navigation.
 */
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class LocationSettingsPage : ContentPage
    {
        public LocationSettingsPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as MisaVio.ViewModels.ViewModelBase).BackCommand.Execute();
            // Returning true stops Xamarin.Forms from also popping the page itself.
            return true;
        }
    }
}
