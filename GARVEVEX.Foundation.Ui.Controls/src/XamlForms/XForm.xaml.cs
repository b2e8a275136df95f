/*
 * Hosts a form whose first content assignment becomes the view's Content. When that content is a
 * StackLayout whose first child is a ScrollView holding a StackLayout, that inner layout receives
 * every later assignment.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [ContentProperty("LayoutContent")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XForm : ContentView
    {
        private StackLayout innerLayout;
        public XForm()
        {
            InitializeComponent();
        }

        public View LayoutContent
        {
            get { return Content; }
            set
            {
                if (Content is null)
                {
                    Content = value;
                    // If they are passing in the whole layout, get the inner layout
                    if(Content is StackLayout layout && layout.Children.Count > 0)
                    {
                        if(layout.Children[0] is ScrollView scrollView && scrollView.Content != null)
                        {
                            this.innerLayout = scrollView.Content as StackLayout;
                        }                    
                    }
                }
                else if (innerLayout != null)
                {
                    this.innerLayout.Children.Add(value);
                }
            }
        }
    }
}
