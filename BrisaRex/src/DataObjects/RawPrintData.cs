/*
 * Holds a ready-made print string and how many copies of it to print.
 */
namespace BrisaRex.DataObjects
{
    public class RawPrintData
    {
        public int Copies { get; set; }

        public string PrintString { get; set; }
    }
}
