// Stand-in for Android.Views: the window (its flags) and views, which the host does not draw.
using System;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        Right = 0x05,
        CenterVertical = 0x10
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 0x80
    }

    public partial class View : Java.Lang.Object
    {
        public int BackgroundResource { get; private set; }

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }
}
