namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Object that represents a manufacturing operation
    /// </summary>
    public class ManufacturingOperations
    {
        #region Constructor

        /// <summary>
        /// Name and status start empty so ToString never returns null on a new operation.
        /// </summary>
        public ManufacturingOperations()
        {
            OperationName = string.Empty;
            Status = string.Empty;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The internal database ID
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value representing the operation's sequence ID in the Manufacturing Order
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        ///     Value representing the operation's name in the Manufacturing Order
        /// </summary>
        public string OperationName { get; set; }

        /// <summary>
        /// Value that indicates the status of that operation
        /// </summary>
        public string Status { get; set; }
        #endregion
        #region Override functions

        public override string ToString()
        {
            // Shows the operation name as its display text; Sequence, not list position, gives the
            // order within the manufacturing order.
            return OperationName;
        }
        #endregion
    }
}
