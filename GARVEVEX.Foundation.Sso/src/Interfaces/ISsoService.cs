/*
 * Contract for the SSO service. It holds the shared configuration and the current auth ticket, the
 * request that starts login, and the user profile obtained when login succeeds.
 */
using GARVEVEX.Foundation.Sso.Helpers;
using GARVEVEX.Foundation.Sso.Models;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Sso.Interfaces
{
    public interface ISsoService
    {
        SsoConfiguration Config { get; set; }

        string AuthTicket { get; set; }

        /// <summary>
        /// Sends sso request
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        Task SendRequest(string username);

        SsoUserProfile UserProfile { get; }
    }
}
