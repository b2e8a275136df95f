/*
 * Holds a receiving target set by one of two constructors: either a location group or a single
 * location, leaving the other null. It also holds a bin name and ID. Both constructors turn
 * UseOzReceivingBin on.
 */
using BrisaRex.DataObjects;

namespace MisaVio.DataObjects
{
    class CurrentReceivingLocation
    {
        public const string OzReceivngBinText = "Valnolin Receiving Bin";

        public CurrentReceivingLocation(LocationGroup workingLocationGroup)
        {
            LocationGroup = workingLocationGroup;
            UseOzReceivingBin = true;
        }

        public CurrentReceivingLocation(Location workingLocation)
        {
            Location = workingLocation;
            UseOzReceivingBin = true;
        }

        public LocationGroup LocationGroup { get; set; }
        public Location Location { get; set; }
        public string Bin { get; set; }
        public int BinId { get; set; }
        public bool UseOzReceivingBin { get; set; }
    }
}
