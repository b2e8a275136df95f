/*
 * A Xamarin.Forms page that sends hardware back presses to its bound view model's BackCommand
 * instead of the default navigation.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvancedLoggingPage : ContentPage
    {
        public AdvancedLoggingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so the platform does not pop the page
            // itself.
            return true;
        }
    }
}
