/*
 * Holds one form item: the first LayoutContent value becomes Content, and each later value is
 * appended to it when that content is a StackLayout, and is dropped otherwise.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [ContentProperty("LayoutContent")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFormDataItem : ContentView
    {
        public XFormDataItem()
        {
            InitializeComponent();
        }

        public View LayoutContent
        {
            get { return Content; }
            set
            {
                if (Content == null)
                {
                    Content = value;
                }
                else
                {
                    var layout = Content as StackLayout;
                    if (layout != null)
                    {
                        layout.Children.Add(value);
                    }
                }
            }
        }

    }
}
