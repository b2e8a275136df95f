/*
 * Page that routes the hardware back button to its view model's back command instead of the
 * default navigation.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ConnectionStatusPage : ContentPage
    {
        public ConnectionStatusPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Return true to NOT propagate this event farther
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }
    }
}
