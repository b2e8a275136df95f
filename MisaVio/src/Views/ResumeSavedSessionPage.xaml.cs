/*
 * Page that routes the hardware back button to its bound view model's BackCommand instead of the
 * default navigation.
 */
using Xamarin.Forms;
using MisaVio.ViewModels;

namespace MisaVio.Views
{
    public partial class ResumeSavedSessionPage : ContentPage
    {
        public ResumeSavedSessionPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();

            // Returning true stops Xamarin.Forms from also popping the page, so the command alone
            // decides what happens.
            return true;
        }
    }
}
