/*
 * Exposes one read-only boolean flag that a page can implement.
 */
namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface IScannablePage
    {
        bool IsScannablePage { get; }
    }
}
