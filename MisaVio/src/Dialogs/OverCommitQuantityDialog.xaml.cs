/*
 * Code-behind for a StackLayout whose content is declared in the paired XAML markup.
 */
using MisaVio.ViewModels;
using Prism.Mvvm;
using Prism.Services.Dialogs.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Dialogs
{
    public partial class OverCommitQuantityDialog : StackLayout
    {
        public OverCommitQuantityDialog()
        {
            // Builds the child views declared in the XAML; without this call the layout stays
            // empty.
            InitializeComponent();
        }
    }
}
