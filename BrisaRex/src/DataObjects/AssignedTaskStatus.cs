/*
 * A task ID with nullable InProgress and IsLoaded flags, so either flag can be left unset.
 */
namespace BrisaRex.DataObjects
{
    public class AssignedTaskStatus
    {
		public int TaskID { get; set; }
		public bool ? InProgress { get; set; }
		public bool ? IsLoaded { get; set; }
    }
}
