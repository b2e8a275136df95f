/*
 * Lets a page hand the page service a separate tracker object.
 */
namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface ICurrentPageTrackerOwner
    {
        ICurrentPageTracker CurrentPageTracker { get; }
    }

}
