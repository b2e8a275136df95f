/*
 * Wraps the Java class Camera$Companion$WhenMappings as a managed peer that has no callable
 * members, only the shared lookup table, the class handle and a constructor that adopts an
 * existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Evsanix.DataCapture.Core.Source {

	public sealed partial class Camera {
		internal sealed partial class Companion {
			[Register ("com/evsanix/datacapture/core/source/Camera$Companion$WhenMappings", DoNotGenerateAcw=true)]
			public sealed class WhenMappings : global::Java.Lang.Object {

				/// <summary>
				/// Created once and shared by every instance; the class name must match the Java
				/// class exactly or the handle lookups below cannot resolve it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/Camera$Companion$WhenMappings", typeof (WhenMappings));

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}
	}
}
