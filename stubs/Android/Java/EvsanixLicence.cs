// Stands in for the Evsanix capture SDK's licence check (DataCaptureContext.forLicenseKey): there is no
// licence server here, so every key is refused, as the SDK refuses a key it can't validate.
namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		static JniPeerMembers ()
		{
			Implement ("com/evsanix/datacapture/core/capture/DataCaptureContext",
				"forLicenseKey.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/capture/DataCaptureContext;",
				(self, args) => throw new Java.Lang.RuntimeException ("The licence key was refused."));
		}
	}
}
