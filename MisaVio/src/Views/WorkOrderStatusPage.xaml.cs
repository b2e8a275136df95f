/*
 * Page whose hardware back press runs the view model's BackCommand in place of default navigation.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkOrderStatusPage : ContentPage
    {
        public WorkOrderStatusPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects BindingContext to be a ViewModelBase; returning true marks the press as handled,
        /// so the platform does not pop the page itself.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // prevent hardware back button from working on this screen
            (BindingContext as ViewModels.ViewModelBase).BackCommand.Execute();

            return true;
        }
    }
}
