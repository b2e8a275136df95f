/*
 * Holds the eight login values used for the sales system connection and checks or transforms them
 * as a group. HasRequiredData requires every one of the eight fields to hold visible text.
 * EncryptData and DecryptData each overwrite all eight fields in place through SecurityCommon, so
 * the object holds one form or the other at a time. Callers must keep track of which form it is in
 * before calling either method again.
 */
namespace BrisaRex.DataObjects
{
    public class SalesSystemLoginData
    {
        public string AuthenticationType { get; set; }

        public string AccountID { get; set; }

        public string ApplicationID { get; set; }

        public string RoleID { get; set; }

        public string ConsumerKey { get; set; }

        public string ConsumerSecret { get; set; }

        public string TokenKey { get; set; }

        public string TokenSecret { get; set; }

        /// <summary>
        /// Returns false as soon as any of the eight fields is null, empty or only whitespace, and
        /// true only when all eight hold text. For example, a TokenSecret of "   " makes the result
        /// false. It checks whatever strings are held at the moment, transformed or not.
        /// </summary>
        public bool HasRequiredData()
        {
            if (string.IsNullOrWhiteSpace(this.AuthenticationType) ||
                string.IsNullOrWhiteSpace(this.AccountID) ||
                string.IsNullOrWhiteSpace(this.ApplicationID) ||
                string.IsNullOrWhiteSpace(this.RoleID) ||
                string.IsNullOrWhiteSpace(this.ConsumerKey) ||
                string.IsNullOrWhiteSpace(this.ConsumerSecret) ||
                string.IsNullOrWhiteSpace(this.TokenKey) ||
                string.IsNullOrWhiteSpace(this.TokenSecret))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes each field through SecurityCommon.EncryptValue and stores the result back in the
        /// same field, so the previous values are no longer kept on this object.
        /// </summary>
        public void EncryptData()
        {
            this.AuthenticationType = SecurityCommon.EncryptValue(this.AuthenticationType);
            this.AccountID = SecurityCommon.EncryptValue(this.AccountID);
            this.ApplicationID = SecurityCommon.EncryptValue(this.ApplicationID);
            this.RoleID = SecurityCommon.EncryptValue(this.RoleID);
            this.ConsumerKey = SecurityCommon.EncryptValue(this.ConsumerKey);
            this.ConsumerSecret = SecurityCommon.EncryptValue(this.ConsumerSecret);
            this.TokenKey = SecurityCommon.EncryptValue(this.TokenKey);
            this.TokenSecret = SecurityCommon.EncryptValue(this.TokenSecret);
        }

        /// <summary>
        /// Applies SecurityCommon.DecryptValue to the same eight fields in the same order,
        /// replacing each value in place.
        /// </summary>
        public void DecryptData()
        {
            this.AuthenticationType = SecurityCommon.DecryptValue(this.AuthenticationType);
            this.AccountID = SecurityCommon.DecryptValue(this.AccountID);
            this.ApplicationID = SecurityCommon.DecryptValue(this.ApplicationID);
            this.RoleID = SecurityCommon.DecryptValue(this.RoleID);
            this.ConsumerKey = SecurityCommon.DecryptValue(this.ConsumerKey);
            this.ConsumerSecret = SecurityCommon.DecryptValue(this.ConsumerSecret);
            this.TokenKey = SecurityCommon.DecryptValue(this.TokenKey);
            this.TokenSecret = SecurityCommon.DecryptValue(this.TokenSecret);
        }
    }
}
