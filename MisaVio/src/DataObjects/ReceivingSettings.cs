/*
 * Receiving options whose constructor turns UseOzReceivingBin on and ReceiveToLicensePlate off;
 * AppSettings.FromXML passes the same values as fallbacks.
 */
namespace MisaVio.DataObjects
{
    //Settings specific to the receiving function
    public class ReceivingSettings
    {
        public ReceivingSettings()
        {
            UseOzReceivingBin = true;
            ReceiveToLicensePlate = false;
        }
        public bool UseOzReceivingBin { get; set; }

        public bool ReceiveToLicensePlate { get; set; }
    }

   
}
