/*
 * Names a lookup script together with the screen, control and control value it applies to.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class DataLookupRequestMessage : RequestMessage
    {
        /// <summary>
        /// All four strings start empty rather than null, so an unset field reads as an empty
        /// string.
        /// </summary>
        public DataLookupRequestMessage() : base()
        {
            LookupScriptName = "";
            ScreenName = "";
            ControlName = "";
            ControlValue = ""; 
        }
        public string LookupScriptName { get; set; }
        public string ScreenName { get; set; }
        public string ControlName { get; set; }
        public string ControlValue { get; set; }
    }
}
