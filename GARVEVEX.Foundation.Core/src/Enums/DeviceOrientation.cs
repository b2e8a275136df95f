/*
 * Enumerates screen orientations; Undefined is first, so it is the default value.
 */
namespace GARVEVEX.Foundation.Core.Enums
{
    public enum DeviceOrientation
    {
        Undefined,
        Landscape,
        Portrait
    };
}
