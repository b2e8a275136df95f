// Stands in for Prism.AppModel.IApplicationLifecycleAware (Prism.Forms): not served.
namespace Prism.AppModel
{
    /// <summary>A page or view model told when the application sleeps and resumes.</summary>
    public interface IApplicationLifecycleAware
    {
        void OnResume();

        void OnSleep();
    }
}
