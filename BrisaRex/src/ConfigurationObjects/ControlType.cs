/*
 * Defines the two kinds of control: one displays data, one takes entry.
 */
namespace BrisaRex.ConfigurationObjects
{
    public enum ControlType
    {
        DataDisplay,
        DataEntry
    }
}
