/*
 * Logout request with a company, username and session ID. Like the login message, it does not
 * extend RequestMessage.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class LogoutMobileUserMessage
    {
        //Populated on the mobile device
        public string CompanyName { get; set; }
        public string Username { get; set; }
        public Guid SessionID { get; set; }
        
    }
}
