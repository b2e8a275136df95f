/*
 * Holds the pair of reader setting key names for one symbology's minimum and maximum length.
 */
namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
  internal class HoneywellLengthProps
  {
    public HoneywellLengthProps(string minProp, string maxProp)
    {
      this.MinProp = minProp;
      this.MaxProp = maxProp;
    }

    public string MinProp { get; set; }

    public string MaxProp { get; set; }
  }
}
