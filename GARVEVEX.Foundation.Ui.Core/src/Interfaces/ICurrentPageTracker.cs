/*
 * Flag that the page service sets on the tracker belonging to the shown page.
 */
namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface ICurrentPageTracker
    {
        bool IsCurrentPage { get; set; }
    }
}
