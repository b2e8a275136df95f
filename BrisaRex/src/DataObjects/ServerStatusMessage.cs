namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Carries one status message for a client id, with a step number and a flag saying whether to
    /// advance the current step.
    /// </summary>
    public class ServerStatusMessage
    {
        public string SignalRClientID { get; set; }

        public string Message { get; set; }

        public bool IncreaseCurrentStep { get; set; }

        public int CurrentStep { get; set; }
    }
}
