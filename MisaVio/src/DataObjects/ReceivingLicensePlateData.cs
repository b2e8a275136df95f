/*
 * Plain record for a received license plate: number, memo, pickable flag, bin and location name.
 */
namespace MisaVio.DataObjects
{
    public class ReceivingLicensePlateData
    {
        public string LicensePlateNumber { get; set; }
        public string Memo { get; set; }
        public bool IsPickable { get; set; }
        public string LicensePlateBin { get; set; }
        public string LocationName { get; set; }
    }
}
