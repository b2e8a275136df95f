/*
 * Contract for storing, restoring into ISsoService.AuthTicket and clearing the persisted SSO auth
 * ticket.
 */
using GARVEVEX.Foundation.Sso.Entities;
using System;

namespace GARVEVEX.Foundation.Sso.Interfaces
{
    public interface ISsoAuthTicketService
    {
        void SaveEntity(string authTicket, DateTime? expiration);
        void RetrieveSsoAuthTicket();
        void RemoveAll();
    }
}
