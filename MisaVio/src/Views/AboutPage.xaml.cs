/*
 * Shows a compiled XAML page and sends the hardware back button to the bound view model's back
 * command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.ViewModels;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            this.InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((ViewModelBase)BindingContext).BackCommand.Execute();
            // Returning true marks the press as handled, so the platform does not pop the page
            // itself.
            return true;
        }
    }
}
