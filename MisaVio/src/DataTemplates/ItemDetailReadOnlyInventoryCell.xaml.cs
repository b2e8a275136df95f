/*
 * A list cell whose layout is defined entirely in its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemDetailReadOnlyInventoryCell : ViewCell
    {
        public ItemDetailReadOnlyInventoryCell ()
        {
            // Builds the cell's view tree from that XAML.
            InitializeComponent ();
        }
    }
}
