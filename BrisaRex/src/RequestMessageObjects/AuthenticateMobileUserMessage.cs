/*
 * Login request carrying a device ID, company name and user credentials. It does not inherit the
 * base request fields.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class AuthenticateMobileUserMessage
    {
        public Guid DeviceID { get; set; }
        //Populated on the mobile device
        public string CompanyName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
