/*
 * Page that sends the hardware back button to its view model's BackCommand.
 */
using MisaVio.Models;
using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class PickingOrderDataPage : ContentPage
    {
        public PickingOrderDataPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();

            // True marks the press handled, so the platform does not pop the page itself.
            return true;
        }
    }
}
