namespace GARVEVEX.Foundation.AcrExt.UserDialogs.Droid
{
    /// <summary>
    /// Android implementation of the extended user dialogs.
    /// </summary>
    public class ExtUserDialogService : IExtUserDialogService
    {
    }
}
