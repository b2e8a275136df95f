namespace MisaVio.Services
{
    /// <summary>
    /// A service that puts up a message of some type on the UI thread.
    /// </summary>
    public interface IMessageService
    {
        /// <summary>
        /// The message is shown on the UI thread, so this can be called from a background thread.
        /// </summary>
        void Show(string message);
    }
}
