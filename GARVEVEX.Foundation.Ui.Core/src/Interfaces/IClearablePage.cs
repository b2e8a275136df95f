/*
 * Lets a page dismiss its child views before navigation removes it.
 */
namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface IClearablePage
    {
        void Clear();
    }
}
