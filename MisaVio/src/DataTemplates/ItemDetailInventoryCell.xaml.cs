

/*
 * A list cell whose layout comes entirely from its XAML, compiled at build time; the constructor
 * only loads that markup.
 */
using MisaVio.ViewModels;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemDetailInventoryCell : ViewCell
    {
        public ItemDetailInventoryCell()
        {
            InitializeComponent();
        }
    }
}
