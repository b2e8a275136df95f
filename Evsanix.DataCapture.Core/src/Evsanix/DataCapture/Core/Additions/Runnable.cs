using System;

namespace Evsanix.DataCapture.Core.Additions
{
    /// <summary>
    /// A Java runnable that runs a managed action.
    /// </summary>
    internal sealed class Runnable : Java.Lang.Object, Java.Lang.IRunnable
    {
        private readonly Action action;

        /// <param name="action">Runs when Java calls run.</param>
        public Runnable(Action action)
        {
            this.action = action;
        }

        public void Run()
        {
            action();
        }
    }
}
