/*
 * Wraps an error label in a reusable view and derives the label's AutomationId from the view's
 * own, giving each block's label a distinct id.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFormErrorBlock : ContentView
    {
        public XFormErrorBlock()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(AutomationId))
            {
                // For example, an AutomationId of "Email" gives the label "Email_Label".
                ErrorLabel.AutomationId = AutomationId + "_Label";
            }
        }
    }
}
