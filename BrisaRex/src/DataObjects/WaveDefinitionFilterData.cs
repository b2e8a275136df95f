namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Pairs a name with an internal id for filtering wave definitions.
    /// </summary>
    public class WaveDefinitionFilterData
    {
        public string Name { get; set; }

        public int InternalId { get; set; }
    }
}
