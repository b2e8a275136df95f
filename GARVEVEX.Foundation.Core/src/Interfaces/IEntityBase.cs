/*
 * Minimal entity contract with a settable string Id, required by the database service's keyed
 * methods.
 */
namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IEntityBase
    {
        string Id { get; set; }
    }
}
