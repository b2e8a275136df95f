// Stand-in for the Android.Widget text and switch views the renderers create; they only hold
// their values, as the host draws nothing.
using System;
using Android.Content;

namespace Android.Widget
{
    public partial class TextView : Android.Views.View
    {
        /// <summary>
        /// The context is dropped here, whereas an Android TextView keeps the one it is built with
        /// as its Context.
        /// </summary>
        public TextView(Context context)
        {
        }

        /// <summary>
        /// Setting Text here raises no text-changed event, unlike Android, where text watchers are
        /// told.
        /// </summary>
        public string Text { get; set; }

        public string Hint { get; set; }

        public bool SelectAllOnFocus { get; private set; }

        public void SetSelectAllOnFocus(bool selectAllOnFocus) => SelectAllOnFocus = selectAllOnFocus;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : TextView
    {
        private bool isChecked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }

        public string TextOn { get; set; }

        public string TextOff { get; set; }
    }
}
