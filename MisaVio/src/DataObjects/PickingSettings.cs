/*
 * Picking options whose constructor turns wave picking on and HideFullyPickedItems off;
 * AppSettings.FromXML passes the same values as fallbacks.
 */
namespace MisaVio.DataObjects
{
    //Settings specific to the picking function
    public class PickingSettings
    {
        public PickingSettings()
        {
            EnableWavePicking = true;
            HideFullyPickedItems = false;
        }

        public bool EnableWavePicking { get; set; }
        public bool HideFullyPickedItems { get; set; }
    }
}
