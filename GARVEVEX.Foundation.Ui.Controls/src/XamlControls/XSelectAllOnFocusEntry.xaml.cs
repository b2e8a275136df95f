/*
 * XAML-compiled subclass of SelectAllOnFocusEntry; its constructor loads the markup, adding
 * XAML-defined settings on top of the base entry.
 */
using System.Runtime.CompilerServices;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XSelectAllOnFocusEntry : SelectAllOnFocusEntry
	{
		public XSelectAllOnFocusEntry ()
		{
			InitializeComponent ();
		}
	}
}
