/*
 * An Entry subclass that adds nothing; its constructor is empty.
 */
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class DoneEntry : Entry
    {
        public DoneEntry()
        {
        }
    }
}
