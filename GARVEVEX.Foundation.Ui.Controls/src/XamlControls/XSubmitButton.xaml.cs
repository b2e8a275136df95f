/*
 * A Button subclass whose constructor only loads its compiled XAML markup through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XSubmitButton : Button
    {
        public XSubmitButton()
        {
            InitializeComponent();
        }
    }
}
