/*
 * A StackLayout whose children are declared in its paired XAML, compiled at build time.
 */
namespace MisaVio.DataTemplates
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderSearchPageCommon : global::Xamarin.Forms.StackLayout
    {
        public OrderSearchPageCommon()
        {
            // Builds the XAML-declared children; without this call the layout stays empty.
            this.InitializeComponent();
        }
    }
}
