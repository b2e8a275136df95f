// Stand-in for the Android layouts and bundles the Foundation scanning parts (GARVEVEX.Foundation.Scanning.Evsanix, GARVEVEX.Foundation.Ui.Controls.Scanning.Droid) use: a
// RelativeLayout holds the views added to it (the host draws nothing), a PersistableBundle is an
// empty bundle.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class RelativeLayout : View
    {
        private readonly List<View> children = new List<View>();

        public RelativeLayout(Context context)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer)
        {
            if (javaReference != IntPtr.Zero)
                SetHandle(javaReference, transfer);
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => children.Add(child);
    }
}

namespace Android.OS
{
    public class PersistableBundle : Java.Lang.Object
    {
    }
}
