/*
 * Two receiving flags: UseOzReceivingBin starts true through the constructor,
 * ReceiveToLicensePlate starts false.
 */
namespace MisaVio.DataObjects
{
    public class ReceivingSettings
    {
        public ReceivingSettings()
        {
            UseOzReceivingBin = true;
        }

        public bool UseOzReceivingBin { get; set; }
        public bool ReceiveToLicensePlate { get; set; }
    }
}
