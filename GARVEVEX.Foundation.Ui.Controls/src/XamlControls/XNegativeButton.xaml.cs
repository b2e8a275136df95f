/*
 * Button subclass whose settings come from compiled XAML markup, which the constructor loads.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class XNegativeButton : Button
	{
		public XNegativeButton ()
		{
			InitializeComponent ();
		}
	}
}
