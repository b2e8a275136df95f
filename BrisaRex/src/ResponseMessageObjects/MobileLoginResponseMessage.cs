/*
 * Returns an already-logged-in flag, a force-logout flag and password string, and a session Guid.
 */
using BrisaRex.DataObjects;
using System;

namespace BrisaRex.ResponseMessageObjects
{
    public class MobileLoginResponseMessage : ResponseMessage
    {
        public bool AllowForceLogout {get;set;}
        public string ForceLogoutAdminPassword {get;set;}
        public bool UserAlreadyLoggedIn {get;set;}
        public Guid SessionID { get; set; }

    }
}
