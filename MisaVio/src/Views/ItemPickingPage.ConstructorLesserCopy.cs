/*
 * Builds the item picking page, a Xamarin.Forms content page with compiled XAML that takes part in
 * Prism's navigation initialization through IInitialize.
 */
using MisaVio.Enums;
using MisaVio.ModelObjects;
using MisaVio.ModelObjects.Parameters;
using MisaVio.ModelObjects.Settings;
using MisaVio.Resources;
using MisaVio.Resources.Strings;
using MisaVio.Services;
using MisaVio.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemPickingPage : ContentPage, IInitialize
    {
        public ItemPickingPage()
        {
            // Loads the compiled XAML and creates the page's elements, so named controls are only
            // usable after this call.
            InitializeComponent();
        }
    }
}
