using System;
using Evsanix.DataCapture.Core.Common.Async;

namespace Evsanix.DataCapture.Core.Additions
{
    /// <summary>
    /// A Java callback that hands the boolean it is run with to a managed action.
    /// </summary>
    internal sealed class BoolCallback : Java.Lang.Object, ICallback
    {
        private readonly Action<bool> action;

        /// <param name="action">Gets the value Java passes to run, as a bool.</param>
        public BoolCallback(Action<bool> action)
        {
            this.action = action;
        }

        public void Run(Java.Lang.Object value)
        {
            action(value is Java.Lang.Boolean b && b.BooleanValue());
        }
    }
}
