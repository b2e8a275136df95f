using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class PrinterSetupPage : ContentPage
    {
        public PrinterSetupPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sends hardware back presses to the bound view model's BackCommand. Returning true stops
        /// Xamarin.Forms from popping the page itself.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }
    }
}
