/*
 * Code-behind for a settings page that hands hardware back presses to the bound view model's
 * BackCommand and resizes an expander whenever the workflow printing switch toggles.
 */
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    public partial class PickingSettingsPage : Xamarin.Forms.ContentPage
    {
        public PickingSettingsPage()
        {
            InitializeComponent();
            WorkflowPrintingEnabledSwitch.Toggled += WorkflowPrintingEnabledSwitch_Toggled;
        }

        protected override bool OnBackButtonPressed()
        {
            ((ViewModels.ViewModelBase)BindingContext).BackCommand.Execute();

            // Returning true suppresses the default back navigation, so BackCommand alone decides
            // what happens.
            return true;
        }

        /// <summary>
        /// Forces the second child of SettingsStack, cast to an Expander, to recompute its size
        /// after each toggle.
        /// </summary>
        private void WorkflowPrintingEnabledSwitch_Toggled(object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            ((Xamarin.CommunityToolkit.UI.Views.Expander)SettingsStack.Children[1]).ForceUpdateSize();
        }
    }
}
