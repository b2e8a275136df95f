/*
 * Code side of a dialog body laid out as a StackLayout in XAML.
 */
namespace MisaVio.Dialogs
{
    public partial class PasswordConfirmDialog : Xamarin.Forms.StackLayout
    {
        public PasswordConfirmDialog()
        {
            InitializeComponent();
        }
    }
}
