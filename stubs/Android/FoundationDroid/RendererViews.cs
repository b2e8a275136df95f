// Stand-in for the Android views, widgets, dialog and animation members the Foundation control
// renderers (GARVEVEX.Foundation.Ui.Controls.Droid) call. The host draws nothing: a view holds its values, a NumberPicker holds its
// value within its range, an AlertDialog's buttons run their handlers when the host presses them
// (GetButton(...).PerformClick()), and an animation completes at once and runs its end action.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Android.Animation
{
    /// <summary>
    /// Imported by the renderers' animation helper; none of its members is called.
    /// </summary>
    public abstract class Animator : Java.Lang.Object
    {
    }
}

namespace Android.Views.Animations
{
    /// <summary>
    /// Imported by the renderers' animation helper; none of its members is called.
    /// </summary>
    public abstract class Animation : Java.Lang.Object
    {
    }
}

namespace Android.Views
{
    public enum TextAlignment
    {
        ViewEnd = 6
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4
    }

    public enum DescendantFocusability
    {
        BlockDescendants = 0x60000
    }

    public partial class View
    {
        private IOnClickListener onClickListener;
        private ViewPropertyAnimator animator;

        public interface IOnClickListener : IJavaObject, IJavaPeerable
        {
            void OnClick(View v);
        }

        public Java.Lang.Object Tag { get; set; }

        public bool Focusable { get; set; }

        public bool Clickable { get; set; }

        public ViewStates Visibility { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public float Alpha { get; set; } = 1;

        public float TranslationX { get; set; }

        public float TranslationY { get; set; }

        /// <summary>
        /// One animator per view, as on Android.
        /// </summary>
        public ViewPropertyAnimator Animate() => animator ??= new ViewPropertyAnimator(this);

        public void SetOnClickListener(IOnClickListener l) => onClickListener = l;

        /// <summary>
        /// The host's tap: runs the click listener; false when there is none.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (onClickListener == null)
                return false;
            onClickListener.OnClick(this);
            return true;
        }

        /// <summary>
        /// No long-click listener can be set on the host, so nothing handles a long click.
        /// </summary>
        public virtual bool PerformLongClick() => false;

        /// <summary>
        /// The host gives no view the focus, so there is none to clear.
        /// </summary>
        public void ClearFocus()
        {
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public DescendantFocusability DescendantFocusability { get; set; }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => children.Add(child);
    }

    /// <summary>
    /// The host draws no frames: each property reaches its end value at once, so the animation is
    /// over when the end action is given, which then runs.
    /// </summary>
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View view;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        /// <summary>
        /// Every animation ends at once, so its duration is not kept.
        /// </summary>
        public ViewPropertyAnimator SetDuration(long duration) => this;

        public ViewPropertyAnimator Alpha(float value)
        {
            view.Alpha = value;
            return this;
        }

        public ViewPropertyAnimator TranslationX(float value)
        {
            view.TranslationX = value;
            return this;
        }

        public ViewPropertyAnimator TranslationY(float value)
        {
            view.TranslationY = value;
            return this;
        }

        /// <summary>
        /// The host lays nothing out, so a view's left edge is 0 and its X is its translation.
        /// </summary>
        public ViewPropertyAnimator X(float value) => TranslationX(value);

        public ViewPropertyAnimator Y(float value) => TranslationY(value);

        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable)
        {
            runnable.Run();
            return this;
        }

        public void Start()
        {
        }
    }
}

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public partial class TextView
    {
        public GravityFlags Gravity { get; set; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
        {
        }

        public Orientation Orientation { get; set; }
    }

    /// <summary>
    /// Holds its range and a value kept inside it; the labels it shows for the values are kept as
    /// given.
    /// </summary>
    public class NumberPicker : LinearLayout
    {
        private int value;
        private string[] displayedValues;

        public NumberPicker(Context context) : base(context)
        {
        }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public bool WrapSelectorWheel { get; set; }

        public int Value
        {
            get => value;
            set => this.value = Math.Min(Math.Max(value, MinValue), MaxValue);
        }

        public void SetDisplayedValues(string[] displayedValues) => this.displayedValues = displayedValues;
    }
}

namespace Android.Content
{
    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// Raised when a dialog is shown, so the host can show it and press its buttons.
        /// </summary>
        public static event EventHandler<Dialog> Shown;

        public Dialog(Context context)
        {
        }

        public bool IsShowing { get; private set; }

        public void Show()
        {
            IsShowing = true;
            Shown?.Invoke(null, this);
        }

        public void Dismiss() => IsShowing = false;
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();

        private AlertDialog(Context context) : base(context)
        {
        }

        public string Title { get; private set; }

        /// <summary>
        /// The view given to the builder; the host draws nothing, so the dialog only keeps it.
        /// </summary>
        public View ContentView { get; private set; }

        /// <summary>
        /// The button of the given DialogButtonType, or null when the builder set none.
        /// </summary>
        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out Button button) ? button : null;

        private void AddButton(Context context, DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(context) { Text = text };
            button.SetOnClickListener(new ButtonListener(() =>
            {
                handler?.Invoke(this, new DialogClickEventArgs((int)which));
                Dismiss();
            }));
            buttons[(int)which] = button;
        }

        private class ButtonListener : Java.Lang.Object, View.IOnClickListener
        {
            private readonly Action click;

            public ButtonListener(Action click)
            {
                this.click = click;
            }

            public void OnClick(View v) => click();
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetView(View view)
            {
                steps.Add(d => d.ContentView = view);
                return this;
            }

            public Builder SetTitle(string title)
            {
                steps.Add(d => d.Title = title);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                steps.Add(d => d.AddButton(context, DialogButtonType.Positive, text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                steps.Add(d => d.AddButton(context, DialogButtonType.Negative, text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                steps.ForEach(step => step(dialog));
                return dialog;
            }
        }
    }
}
