/*
 * Lets a page show itself busy just before navigation pushes it.
 */
namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface IBusyTransitionPage
    {
        void SetBusy();
    }
}
