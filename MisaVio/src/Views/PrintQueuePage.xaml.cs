/*
 * Print queue page code-behind that sends the hardware back button to the bound view model's back
 * command.
 */
using MisaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrintQueuePage : ContentPage
    {
        #region -- Public constructors --

        public PrintQueuePage()
        {
            InitializeComponent();
        }

        #endregion    
    
        #region -- Overrides --

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();

            // Returning true marks the press as handled, so the default navigation does not also
            // run.
            return true;
        }

        #endregion
    }
}
