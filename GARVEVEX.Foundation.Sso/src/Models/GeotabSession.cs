/*
 * Geotab session data, filled by Newtonsoft.Json from the session string in the SSO profile, which
 * matches on the lower-case DataMember names.
 */
using System.Runtime.Serialization;

namespace GARVEVEX.Foundation.Sso.Models
{
    [DataContract]
    public class GeotabSession
    {
        [DataMember(Name = "database")]
        public string Database { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "sessionId")]
        public string SessionId { get; set; }

        [DataMember(Name = "server")]        
        public string Server { get; set; }

        public override string ToString()
        {
            return $"Database: {Database}  UserName: {UserName}  SessionId: {SessionId}  Server: {Server}";
        }

        public bool IsValid
        {
            get
            {
                // Valid only when all four values are non-empty. A single empty value, such as a
                // missing server, makes it invalid.
                return !string.IsNullOrEmpty(Database) &&
                       !string.IsNullOrEmpty(UserName) &&
                       !string.IsNullOrEmpty(SessionId) &&
                       !string.IsNullOrEmpty(Server);
            }
        }
    }
}
