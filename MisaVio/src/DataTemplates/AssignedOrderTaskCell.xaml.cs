/*
 * A list view cell whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AssignedOrderTaskCell : ViewCell
	{
        public AssignedOrderTaskCell()
        {
            // Builds the XAML-declared child views for this cell.
            InitializeComponent();
        }

	}
}
