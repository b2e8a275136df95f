/*
 * A list view cell whose layout is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignedCountTaskCell : ViewCell
    {
        public AssignedCountTaskCell()
        {
            // Builds the cell's views from its XAML layout.
            InitializeComponent();
        }
    }
}
