namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Describes a server operation for a client id: whether it has a known number of steps, and
    /// that step count.
    /// </summary>
    public class ServerOperationStatusInfo
    {
        public string SignalRClientID { get; set; }

        public bool DeterminateOperation { get; set; }

        public int NumberOfSteps { get; set; }
    }
}
