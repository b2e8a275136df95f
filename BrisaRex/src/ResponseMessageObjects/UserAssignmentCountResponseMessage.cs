/*
 * Returns counts of assigned jobs and of wave definitions.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class UserAssignmentCountResponseMessage : ResponseMessage
    {
        public int JobCount { get; set; }
        public int WaveDefinitionCount { get; set; }
    }
}
