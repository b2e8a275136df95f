/*
 * Code-behind for a Xamarin.Forms page that sends the hardware back button to its bound view
 * model's back command.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BinSettingsPage : ContentPage
    {
        public BinSettingsPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so the page is not popped by default and
            // the command decides.
            return true;
        }
    }
}
