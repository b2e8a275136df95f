/*
 * A StackLayout whose XAML is compiled at build time and whose constructor builds the markup's
 * children.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemInventoryDetailDialog : StackLayout
    {
        public ItemInventoryDetailDialog()
        {
            // Without this call, the child views declared in the XAML are never created.
            InitializeComponent();
        }
    }
}
