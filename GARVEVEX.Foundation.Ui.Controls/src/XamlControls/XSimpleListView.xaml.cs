/*
 * A ListView subclass built from compiled XAML whose selection handler clears each non-null
 * selection at once, so a row never stays selected and can be tapped again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XSimpleListView : ListView
    {
        public XSimpleListView() => InitializeComponent();

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem raises the event again with a null item, and this check
            // ignores it.
            if (e is object && e.SelectedItem != null)
            {
                if (sender is ListView clickedItem)
                {
                    clickedItem.SelectedItem = null;
                }
            }
        }
    }
}
