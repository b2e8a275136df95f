/*
 * Wraps an inner label and names its automation ID after this view's own, so UI tests can find the
 * label.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class XErrorLabel : ContentView
	{
		public XErrorLabel ()
		{
			InitializeComponent ();            
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // This runs only when this view's AutomationId changes. For example, "Email" becomes
            // "Email_Label".
            if (propertyName == "AutomationId")
            {
                Label.AutomationId = AutomationId + "_Label";
            }
        }
    }
}
