/*
 * SQLite row holding one stored SSO auth ticket and its expiry, plus a computed validity flag that
 * Ignore keeps out of the table columns.
 */
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Models;
using SQLite;
using System;
using PreserveAttribute = GARVEVEX.Foundation.Core.Attributes.PreserveAttribute;

namespace GARVEVEX.Foundation.Sso.Entities
{
    [Preserve(AllMembers = true)]
    [Table(TABLE_NAME)]
    public class SsoAuthTicketEntity : EntityBase
    {
        public const string TABLE_NAME = "SsoAuthTicket";

        public string AuthTicket { get; set; }
        public string EncodedAuthTicket { get; set; }
        public DateTime? Expiration { get; set; }

        [Ignore]
        public bool IsValid
        {
            get
            {
                // Valid only with a non-empty ticket and an expiration strictly later than now in
                // UTC. A ticket expiring at 10:00 UTC is invalid from 10:00 on, and a null
                // expiration is always invalid.
                if (!string.IsNullOrEmpty(AuthTicket) && Expiration.HasValue)
                {
                    return Expiration.GetValueOrDefault() > DateTime.UtcNow;
                }
                return false;
            }
        }
    }
}
