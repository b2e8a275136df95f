/*
 * Page code-behind that loads its compiled XAML layout and hands the hardware back button to the
 * bound view model's back command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.ViewModels;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScannerSymbologySettingsPage : ContentPage
    {
        public ScannerSymbologySettingsPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so the platform does not pop the page
            // itself and BackCommand alone decides navigation.
            return true;
        }
    }
}
