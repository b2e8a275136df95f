// Stands in for Mono.Android's Android.Runtime.AndroidEnvironment (the hook for exceptions that
// reach the Java side unhandled) and ResourceIdManager (which fixes library resource ids at start).
// The host has no Java side and no resource tables, so nothing raises the hook and there are no
// ids to update.
using System;

namespace Android.Runtime
{
	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs (Exception e)
		{
			Exception = e;
		}

		public Exception Exception { get; }

		public bool Handled { get; set; }
	}

	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
