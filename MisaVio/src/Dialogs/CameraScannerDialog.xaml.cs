/*
 * A StackLayout whose child views are declared in its paired XAML markup.
 */
using Xamarin.Forms;

namespace MisaVio.Dialogs
{
    public partial class CameraScannerDialog : StackLayout
    {
        public CameraScannerDialog()
        {
            // Builds the XAML-declared children; named elements are null before this call.
            InitializeComponent();
        }
    }
}
