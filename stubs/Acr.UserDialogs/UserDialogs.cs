// Stands in for Acr.UserDialogs.UserDialogs and IUserDialogs (Acr.UserDialogs): not served. GARVEVEX.Foundation.Ui.Dialogs.Droid only binds the
// library to the application and registers its instance; no dialog member of IUserDialogs is called.
using System;

namespace Acr.UserDialogs
{
    /// <summary>The user dialogs of the application.</summary>
    public interface IUserDialogs
    {
    }

    public static class UserDialogs
    {
        private static IUserDialogs instance;

        /// <summary>Binds the library to the application; <see cref="Instance"/> is available from then on.</summary>
        public static void Init(Android.App.Application application)
        {
            instance = new UserDialogsImpl();
        }

        public static IUserDialogs Instance
        {
            get
            {
                if (instance == null)
                {
                    throw new ArgumentException("[Acr.UserDialogs] UserDialogs.Init must be called before UserDialogs.Instance is used.");
                }
                return instance;
            }
        }

        private class UserDialogsImpl : IUserDialogs
        {
        }
    }
}
