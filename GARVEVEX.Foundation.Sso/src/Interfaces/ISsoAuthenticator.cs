using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Sso.Interfaces
{
    /// <summary>
    /// Interface for authenticator used to process SSO request/response
    /// </summary>
    public interface ISsoAuthenticator
    {
        /// <summary>
        /// The Android implementation returns null or empty on failure.
        /// </summary>
        Task<string> Authorize(string authorizeUrl);
    }
}
