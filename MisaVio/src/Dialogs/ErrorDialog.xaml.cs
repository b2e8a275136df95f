/*
 * A StackLayout view whose content is built from its XAML markup.
 */
namespace MisaVio.Dialogs
{
    public partial class ErrorDialog : Xamarin.Forms.StackLayout
    {
        public ErrorDialog()
        {
            InitializeComponent();
        }
    }
}
