/*
 * Wraps an icon and an entry field in one content view, and keeps the automation IDs of both parts
 * tied to the view's own ID so that UI tests can reach each part by its suffix.
 */
using System.Runtime.CompilerServices;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Controls.XamlForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XEntryField : ContentView
    {
        public XEntryField()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(AutomationId))
            {
                // For an AutomationId of "Email", the parts become "Email_Icon" and "Email_Field".
                // They are updated again each time the view's ID changes.
                Icon.AutomationId = AutomationId + "_Icon";
                Field.AutomationId = AutomationId + "_Field";
            }
        }
    }
}
