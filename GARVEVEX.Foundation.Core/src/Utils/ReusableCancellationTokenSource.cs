using System.Threading;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class ReusableCancellationTokenSource
    {
        private CancellationTokenSource cts;
        private readonly object ctsLock = new object();

        // Returns true if cancellation was requested and false if no cts was requested (or cts was already cancelled).
        public bool Cancel()
        {
            lock (this.ctsLock)
            {
                var cancelled = false;
                // Afterwards the source is disposed and dropped, so the next GetToken starts a
                // fresh one; tokens handed out earlier stay cancelled.
                if (cts != null && !cts.IsCancellationRequested)
                {
                    cts.Cancel();
                    cancelled = true;
                }
                Cleanup();
                return cancelled;
            }
        }

        // Release resources (if any are active). This method can be used safely when cts is not active.
        public void Release()
        {
            lock (this.ctsLock)
            {
                // Drops the source without cancelling, so tokens already handed out will never be
                // cancelled.
                Cleanup();
            }
        }

        private void Cleanup()
        {
            cts?.Dispose();
            cts = null;
        }

        // Gets current cancellation token or creates new if necessary.
        public CancellationToken GetToken()
        {
            // All callers get the same token until Cancel or Release.
            lock (this.ctsLock)
            {
                if (cts == null)
                {
                    cts = new CancellationTokenSource();
                }
                return cts.Token;
            }
        }

        // Returns true if cts exists, if false - for all practical purposes you should (or you may safely) call GetToken.
        public bool IsActive()
        {
            lock (this.ctsLock)
            {
                return this.cts != null;
            }
        }
    }
}
