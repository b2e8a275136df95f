/*
 * Stores the SSO auth ticket in the database and restores it into ISsoService.AuthTicket.
 * SaveEntity first deletes every stored ticket, then inserts the new one only if it is valid.
 * Saving an expired ticket therefore leaves the table empty. Each call does nothing when no
 * database service resolves.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Sso.Entities;
using GARVEVEX.Foundation.Sso.Interfaces;
using System;

namespace GARVEVEX.Foundation.Sso.Services
{
    public class SsoAuthTicketService : ISsoAuthTicketService
    {
        IDatabaseService DbService => Resolver.Resolve<IDatabaseService>();

        public void SaveEntity(string authTicket, DateTime? expiration)
        {
            RemoveAll();

            var entity = new SsoAuthTicketEntity
            {
                AuthTicket = authTicket,
                Expiration = expiration
            };

            if (entity.IsValid)
            {
                DbService?.Insert(entity);
            }
        }

        public void RetrieveSsoAuthTicket()
        {
            var entity = DbService?.FirstOrDefault<SsoAuthTicketEntity>();

            // A missing or expired row leaves ISsoService.AuthTicket unchanged.
            if (entity?.IsValid == true)
            {
                Resolver.Resolve<ISsoService>().AuthTicket = entity.AuthTicket;
            }
        }

        public void RemoveAll()
        {
            DbService?.DeleteAll<SsoAuthTicketEntity>();
        }
    }
}
