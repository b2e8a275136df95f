/*
 * Compiled XAML page that passes hardware back presses to its view model's BackCommand instead of
 * using the default navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.ViewModels;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : ContentPage
    {
        public SupportPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so the page is not popped.
            return true;
        }
    }
}
