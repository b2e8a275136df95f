/*
 * Code-behind for a StackLayout dialog whose content is built from XAML.
 */
namespace MisaVio.Dialogs
{
    using Xamarin.Forms;

    public partial class UserLabelDataDialog : StackLayout
    {
        public UserLabelDataDialog()
        {
            InitializeComponent();
        }
    }
}
