namespace GARVEVEX.Foundation.Scanning.Interfaces
{
	/// <summary>
	/// Camera scanning through the Evsanix SDK; registered by the Droid scanning registrar and
	/// chosen by ScanningRegistrar.RegisterCameraScanningService when a license key is given.
	/// </summary>
	public interface IEvsanixScanningService : IScanningService
	{
	}
}
