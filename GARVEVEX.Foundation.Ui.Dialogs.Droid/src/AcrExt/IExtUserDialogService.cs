using Acr.UserDialogs;

namespace GARVEVEX.Foundation.AcrExt.UserDialogs
{
    /// <summary>
    /// The user dialogs of the application, extended for the Foundation dialogs.
    /// </summary>
    public interface IExtUserDialogService : IUserDialogs
    {
    }
}
