/*
 * Xamarin.Forms page whose constructor only builds its XAML-declared layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BatchLabelPrintPage : ContentPage
    {
        public BatchLabelPrintPage()
        {
            // Without this call the XAML-declared controls are never created.
            InitializeComponent();
        }
    }
}
