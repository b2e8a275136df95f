namespace GARVEVEX.Foundation.Core.Interfaces
{
    /// <summary>
    /// The busy view that page navigation clears (SetBusy(false)) when a move back is asked to
    /// cancel busy.
    /// </summary>
    public interface IProgressIndicator : IBusyIndicator
    {
    }
}
