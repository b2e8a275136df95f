/*
 * Holds a company, server, HTTPS flag, username and password as plain settable properties.
 */
using Xamarin.Forms;

namespace MisaVio.DataObjects
{
    public class VALNETIASetupData
    {
        public string Company { get; set; }
        public string Server { get; set; }
        public bool UseHTTPS { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
