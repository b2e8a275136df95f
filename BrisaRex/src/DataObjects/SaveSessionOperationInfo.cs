namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Wraps one saved pick operation for an item in a saved session.
    /// </summary>
    public class SaveSessionOperationInfo
    {
        public SavedPickOperation SavedPickOperation { get; set; }
    }
}
