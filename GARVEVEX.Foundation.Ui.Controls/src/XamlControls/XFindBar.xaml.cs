/*
 * A find bar made of an icon, a text entry and a cancel button. Tapping cancel hides the whole
 * bar. Each child's automation ID is built from the bar's own ID.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFindBar : ContentView
    {
        public XFindBar()
        {
            InitializeComponent();

            // Replaces the default keyboard with one that has only spellcheck turned on.
            FindEntry.Keyboard = Keyboard.Create(KeyboardFlags.Spellcheck);
        }

        /// <summary>
        /// Clears the text as well as hiding the bar, so the bar is empty the next time it opens.
        /// </summary>
        internal void OnCancelTapped(object sender, EventArgs args)
        {
            IsVisible = false;
            FindEntry.Text = "";
            Unfocus();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // For example, a bar with the ID "Find" gives its children "Find_Icon", "Find_Field"
            // and "Find_Cancel".
            if (propertyName == "AutomationId")
            {
                FindIcon.AutomationId = AutomationId + "_Icon";
                FindEntry.AutomationId = AutomationId + "_Field";
                CancelButton.AutomationId = AutomationId + "_Cancel";
            }
        }
    }
}
