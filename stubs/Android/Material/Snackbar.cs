// Stand-in for Google.Android.Material.Snackbar: a shown bar is raised to the host through
// Snackbar.Shown; the host taps its action by calling Tap.
using System;
using Android.Views;

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;

        private Action<View> action;

        public static event EventHandler<string> Shown;

        public string Text { get; private set; }

        public string ActionText { get; private set; }

        public static Snackbar Make(View view, string text, int duration)
        {
            return new Snackbar { Text = text };
        }

        public Snackbar SetAction(string text, Action<View> listener)
        {
            ActionText = text;
            action = listener;
            return this;
        }

        public void Show()
        {
            Shown?.Invoke(this, Text);
        }

        public void Tap()
        {
            action?.Invoke(null);
        }
    }
}
