/*
 * Pairs a record's integer id with its name, both fixed when the object is built.
 */
namespace BrisaRex.DataObjects
{
    public class RecordRef
    {
        public RecordRef(int internalId, string name)
        {
            this.InternalId = internalId;
            this.Name = name;
        }

        /// <summary>
        /// Private setters mean only the constructor assigns these, so a RecordRef cannot be
        /// changed after it is made.
        /// </summary>
        public int InternalId { get; private set; }

        public string Name { get; private set; }
    }
}
