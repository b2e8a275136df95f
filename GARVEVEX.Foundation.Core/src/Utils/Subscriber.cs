/*
 * An observer that forwards each value to an optional callback and can detach itself. Subscribe
 * stores the disposable the publisher returns, and Unsubscribe, Dispose and OnCompleted all
 * dispose it.
 */
using System;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class Subscriber<T> : IObserver<T>, IDisposable
    {
        private Unsubscriber<T> unsubscriber;

        protected Func<T, bool> OnPublishAction { get; set; }

        public Subscriber() { }

        public Subscriber(Func<T, bool> onPublishAction)
        {
            this.OnPublishAction = onPublishAction;
        }

        public virtual void Subscribe(IObservable<T> publisher)
        {
            if (publisher != null)
            {
                // The cast needs the publisher to return an Unsubscriber<T>, as Publisher<T> does;
                // any other return type throws InvalidCastException.
                unsubscriber = (Unsubscriber<T>)publisher.Subscribe(this);
            }
        }

        public virtual void OnCompleted()
        {
            this.Unsubscribe();
        }

        public virtual void OnError(Exception e)
        {
            // ignored
        }

        public virtual void OnNext(T value)
        {
            if (this.OnPublishAction != null)
            {
                // The callback's bool result is discarded.
                this.OnPublishAction(value);
            }
        }

        public virtual void Unsubscribe()
        {
            if (unsubscriber != null)
            {
                // The reference is kept after disposal, so repeated calls just repeat the removal,
                // which does nothing once the observer is gone.
                unsubscriber.Dispose();
            }
        }

        public void Dispose()
        {
            this.Unsubscribe();
        }
    }
}
