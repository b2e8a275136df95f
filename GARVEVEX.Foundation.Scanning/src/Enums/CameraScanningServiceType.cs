/*
 * Names the two camera scanning service choices: Default and Evsanix.
 */
namespace GARVEVEX.Foundation.Scanning.Enums
{
	public enum CameraScanningServiceType
	{
		Default,
		Evsanix
	}
}
