// Stands in for the Android types (outside android.os) that only the Java bindings name: ComponentName,
// IPackageDeleteObserver, WifiConfiguration, KeyEvent, Bitmap, FloatProperty. Peers with no behaviour of their
// own: the bindings only pass them through.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
	/// <summary>
	/// Only the handle constructor is here; Mono.Android's ComponentName also binds the Java
	/// constructors and members such as PackageName and ClassName.
	/// </summary>
	[Register ("android/content/ComponentName", DoNotGenerateAcw=true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Content.PM
{
	[Register ("android/content/pm/IPackageDeleteObserver", "", "")]
	public interface IPackageDeleteObserver : IJavaObject, IJavaPeerable
	{
	}
}

namespace Android.Net.Wifi
{
	[Register ("android/net/wifi/WifiConfiguration", DoNotGenerateAcw=true)]
	public class WifiConfiguration : Java.Lang.Object
	{
		public WifiConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Views
{
	[Register ("android/view/KeyEvent", DoNotGenerateAcw=true)]
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw=true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		public Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Util
{
	[Register ("android/util/FloatProperty", DoNotGenerateAcw=true)]
	[JavaTypeParameters (new string [] {"T"})]
	public abstract class FloatProperty : Java.Lang.Object
	{
		protected FloatProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
