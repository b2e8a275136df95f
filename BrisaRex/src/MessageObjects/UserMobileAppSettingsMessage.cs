/*
 * Request naming a user together with the location group and location they work in, plus the base
 * request fields.
 */
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.MessageObjects
{
    public class UserMobileAppSettingsMessage : RequestMessage
    {
        public string User { get; set; }
        public LocationGroup WorkingLocationGroup { get; set; }
        public Location WorkingLocation { get; set; }
    }
}
