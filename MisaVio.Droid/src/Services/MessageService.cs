/*
 * Shows the given text as a short Android toast, centred vertically on screen, and swallows any
 * exception raised while creating or showing it.
 */
using Android.App;
using Android.Widget;
using MisaVio.Services;
using System;

namespace MisaVio.Droid.Services
{
    class MessageService : IMessageService
    {
        public void Show(string message)
        {
            try
            {
                var toast = Toast.MakeText(Application.Context, message, ToastLength.Short);
                toast.SetGravity(Android.Views.GravityFlags.CenterVertical, 0, 0);
                toast.Show();
            }
            catch (Exception) { }
        }
    }
}
