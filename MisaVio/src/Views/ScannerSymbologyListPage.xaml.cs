/*
 * Code-behind page that sends the hardware back button to its view model's back command.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ScannerSymbologyListPage : ContentPage
    {
        public ScannerSymbologyListPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // True marks the press handled, so Xamarin.Forms skips its default back navigation.
            return true;
        }
    }
}
