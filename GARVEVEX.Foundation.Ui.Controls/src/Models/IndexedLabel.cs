/*
 * A Label that carries Row and Column numbers set by its callers.
 */
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Models
{
    public class IndexedLabel : Label
    {
        public int Row { get; set; }
        public int Column { get; set; }
    }
}
