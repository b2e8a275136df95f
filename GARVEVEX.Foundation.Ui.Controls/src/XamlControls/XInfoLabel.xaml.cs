/*
 * Code-behind for a compiled XAML content view; the constructor loads the markup that supplies the
 * Label field used below.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class XInfoLabel : ContentView
	{
		public XInfoLabel ()
		{
			InitializeComponent ();
		}

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Each AutomationId change is copied onto the inner Label with a suffix, e.g. "Save"
            // becomes "Save_Label".
            if (propertyName == nameof(AutomationId))
                Label.AutomationId = AutomationId + "_Label";
        }
	}
}
