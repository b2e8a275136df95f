using System;
using GARVEVEX.Foundation.Core.Interfaces;
using SQLite;

namespace GARVEVEX.Foundation.Core.Models
{
    /// <summary>
    /// Base of the stored entities: a string primary key, a new GUID unless set.
    /// </summary>
    public class EntityBase : IEntityBase
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();
    }
}
