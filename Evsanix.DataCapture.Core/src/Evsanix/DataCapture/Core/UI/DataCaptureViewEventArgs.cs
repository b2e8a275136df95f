/*
 * Immutable payload for a view size-change event, holding the width, height and screen orientation
 * exactly as they were received.
 */
using Android.Runtime;
using Evsanix.DataCapture.Core.UI.Control;
using System;

namespace Evsanix.DataCapture.Core.UI
{
    public class DataCaptureViewEventArgs : System.EventArgs
    {
        private int width;
        private int height;
        private int screenOrientation;

        public DataCaptureViewEventArgs(int width, int height, int screenOrientation)
        {
            this.width = width;
            this.height = height;
            this.screenOrientation = screenOrientation;
        }

        public int Width => width;
        public int Height => height;
        public int ScreenOrientation => screenOrientation;
    }
}
