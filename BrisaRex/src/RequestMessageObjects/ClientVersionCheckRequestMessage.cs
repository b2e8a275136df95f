/*
 * Reports a company, an application version and a client type for a version check.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class ClientVersionCheckRequestMessage
    {
        #region Constants
        /// <summary>
        /// ClientType is meant to hold one of these two values, but the property is a plain int and
        /// nothing here limits its range.
        /// </summary>
        public const int MobileApplicationClient = 1;
        public const int DesktopAdminToolClient = 2;
        #endregion

        #region Properties
        public string Company { get; set; }
        public string ApplicationVersion { get; set; }
        public int ClientType { get; set; }
        #endregion
    }
}
