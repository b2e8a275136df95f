/*
 * A Xamarin.Forms list cell whose visual layout is defined entirely in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemDetailInventoryStatusMoveOnlyCell : ViewCell
    {
        public ItemDetailInventoryStatusMoveOnlyCell ()
        {
            // Loads the compiled XAML layout; the cell's named controls are unset until this call.
            InitializeComponent ();
        }
    }
}
