/*
 * Static helpers that run short Android view-property animations on a view and invoke an optional
 * callback once each animation ends. No state is shared between calls. Fades and slides put the
 * view back to its resting alpha or translation in the end action, so the view is ready for the
 * next animation. The vertical helper leaves the final translation in place instead.
 */
using System;
using Android.Animation;
using Android.Views;
using Animation = Android.Views.Animations;
using Android.Content.Res;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Helpers
{
    public class AnimationUtils
    {
        public static void AnimateViewDisapear(View view, Action callback)
        {
            // A zero handle means the Java peer of the view is gone, so the method returns at once
            // and the callback is never invoked.
            if(view.Handle == IntPtr.Zero)
            {
                return;
            }
            view.Animate().SetDuration(400).Alpha(0).WithEndAction(new Java.Lang.Runnable(() =>
            {
                // Alpha goes back to 1 before the callback, so the fade is only visible until the
                // end action runs.
                view.Alpha = 1;
                callback?.Invoke();
            }));
        }

        public static void AnimateViewShow(View view, int screenHideDirection, Action callback)
        {
            if (view.Handle == IntPtr.Zero)
            {
                return;
            }
            // The argument is a target X translation in pixels, not a direction flag; for example,
            // -300 slides the view 300 pixels left before the translation is reset to 0.
            view.Animate().SetDuration(300).TranslationX(screenHideDirection).WithEndAction(new Java.Lang.Runnable(() =>
            {
                view.TranslationX = 0;
                callback?.Invoke();
            }));
        }

        public static void AnimateViewSlide(View view, float x, Action callback)
        {
            // A zero duration makes the move to x effectively instant, but the callback still runs
            // later through the end action. Start() is called explicitly here, while the other
            // helpers rely on the animator starting on its own.
            view.Animate()
                .X(x)
                .SetDuration(0)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    callback?.Invoke();
                }))
                .Start();
        }

        public static void AnimateViewFromTop(View view, bool show, Action callback)
        {
            // Showing slides the view 200 pixels down from the top; hiding slides it back up.
            if (show)
            {
                view.Animate()
                .SetDuration(300)
                .X(0)
                .Y(0)
                .TranslationX(0)
                .TranslationY(200)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    // Writing the final TranslationY again keeps the view at 200 pixels once the
                    // animator is done.
                    view.TranslationY = 200;
                    callback?.Invoke();
                }));
            }
            else
            {
                view.Animate()
                .SetDuration(300)
                .X(0)
                .Y(0)
                .TranslationX(0)
                .TranslationY(0)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    view.TranslationY = 0;
                    callback?.Invoke();
                }));
            }
        }
    }
}
