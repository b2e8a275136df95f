/*
 * Code-behind for a page with no logic beyond back-button handling.
 */
using MisaVio.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PutAwaySettingsPage : ContentPage
    {
        public PutAwaySettingsPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so the bound view model's back command
            // replaces default navigation.
            return true;
        }
    }
}
