/*
 * XAML-compiled subclass of OnOffSwitchControl; its constructor loads the markup, adding
 * XAML-defined settings on top of the base control.
 */
using System.Runtime.CompilerServices;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XOnOffSwitchControl : OnOffSwitchControl
	{
		public XOnOffSwitchControl ()
		{
			InitializeComponent ();
		}
	}
}
