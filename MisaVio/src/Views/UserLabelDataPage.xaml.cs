/*
 * Xamarin.Forms page built from compiled XAML that ignores the hardware back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserLabelDataPage : ContentPage
    {
        public UserLabelDataPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press handled, so the page isn't popped.
            return true;
        }
    }
}
