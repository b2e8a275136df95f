namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Names a standard search filter and says whether it is enabled.
    /// </summary>
    public class StandardSearchFilter
    {
        public string FilterName { get; set; }

        public bool Enabled { get; set; }
    }
}
