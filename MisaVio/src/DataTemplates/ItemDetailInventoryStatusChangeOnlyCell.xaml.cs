/*
 * A list ViewCell whose content is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemDetailInventoryStatusChangeOnlyCell : ViewCell
    {
        #region - Constructor -

        public ItemDetailInventoryStatusChangeOnlyCell()
        {
            // Loads the views declared in the XAML; skipping it leaves the cell empty.
            InitializeComponent();
        }

        #endregion
    }
}
