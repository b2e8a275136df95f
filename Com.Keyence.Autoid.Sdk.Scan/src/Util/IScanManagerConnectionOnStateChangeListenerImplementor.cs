/*
 * A Java-visible listener that turns the Java state-change callback into a call on a managed
 * EventHandler. The constructor creates the Java peer in two steps, first before and then after
 * the base constructor, and keeps the sender to pass to handlers. __IsEmpty lets callers check
 * whether any handler remains.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

	namespace Com.Keyence.Autoid.Sdk.Scan.Util {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/interface[@name='IScanManagerConnection.OnStateChangeListener']"
		[global::Android.Runtime.Register ("mono/com/keyence/autoid/sdk/scan/util/IScanManagerConnection_OnStateChangeListenerImplementor")]
		internal sealed class IScanManagerConnectionOnStateChangeListenerImplementor : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener {
		object sender;
		public IScanManagerConnectionOnStateChangeListenerImplementor (object sender): base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/keyence/autoid/sdk/scan/util/IScanManagerConnection_OnStateChangeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
#pragma warning disable 0649
		public EventHandler Handler;
#pragma warning restore 0649
		
		public void OnStateChange ()
		{
			// If no handler is attached, the callback returns without raising anything.
			if (Handler != null)
				Handler (sender, new EventArgs ());
		}
		
		/// <summary>
		/// This returns true once Handler is null, meaning no subscriber remains.
		/// </summary>
		internal static bool __IsEmpty (IScanManagerConnectionOnStateChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
		
		}
	}

#pragma warning restore 1591
