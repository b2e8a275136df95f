// Stand-in for Android.Widget.Toast: a shown notice is raised to the host through Toast.Shown.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private string text;

        /// <summary>
        /// Raised with the text of each notice shown, so the host can display it.
        /// </summary>
        public static event EventHandler<string> Shown;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }

        public void Show()
        {
            Shown?.Invoke(this, text);
        }
    }
}
