/*
 * Routes XAML children of the footer block, via the content attribute, through LayoutContent: when
 * the block has no content the child becomes its content, and otherwise the child is appended into
 * the first nested StackLayout of its existing StackLayout content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{	
	[XamlCompilation (XamlCompilationOptions.Compile)]
	[ContentProperty(nameof(LayoutContent))]
	public partial class XFormFooterBlock : ContentView
	{
		public XFormFooterBlock ()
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
                }
                else
                {
                    // Only a StackLayout whose first child is itself a StackLayout receives the
                    // new view; with any other content shape the value is not added anywhere.
                    if (Content is StackLayout layout && layout.Children.Count > 0)
                    {
                        if(layout.Children[0] is StackLayout stackLayout)
                        {
                            stackLayout.Children.Add(value);
                        }
                    }
                }
            }
        }
    }
}
