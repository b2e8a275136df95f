/*
 * Holds one configured printer's name, address and type string.
 */
using System;

namespace BrisaRex.ConfigurationObjects
{
    public class Printer
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Type { get; set; }
    }
}
