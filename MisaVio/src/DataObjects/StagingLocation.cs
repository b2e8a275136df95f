/*
 * Plain record pairing a staging bin's name and numeric id with a location name.
 */
namespace MisaVio.DataObjects
{
    public class StagingLocation
    {
        public string StagingBin { get; set; }
        public int StagingBinId { get; set; }
        public string LocationName { get; set; }
    }
}
