/*
 * Picks a value or an action for the running platform, supporting only iOS and Android; any other
 * platform throws InvalidOperationException.
 */
using System;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public static class ExtDevice
    {
        public static void OnPlatform(Action iOS = null, Action Android = null, Action Default = null)
        {
            Action action = null;
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    action = iOS;
                    break;
                case Device.Android:
                    action = Android;
                    break;
            }

            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                // A missing platform action falls back to Default; if both are null nothing runs.
                var currentAction = action ?? Default;
                currentAction?.Invoke();
            }
            else
                throw new InvalidOperationException("Your platform " + Device.RuntimePlatform + "not supported.");
        }

        /// <summary>
        /// There is no default value here, so both arguments must be given.
        /// </summary>
        public static T OnPlatform<T>(T iOS, T Android)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return Android;
                default:
                    throw new InvalidOperationException("Your platform " + Device.RuntimePlatform + "not supported.");
            }
        }

        /// <summary>
        /// True only on iOS; unlike OnPlatform it never throws.
        /// </summary>
        public static bool iOS => Device.RuntimePlatform == Device.iOS;
    }
}
