/*
 * Removes one observer, when disposed, from a list it shares with the publisher.
 */
using System;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class Unsubscriber<T> : IDisposable
    {
        /// <summary>
        /// This is the same list instance the publisher holds, so removing from it changes the
        /// publisher's subscribers directly.
        /// </summary>
        private List<IObserver<T>> _observers;
        private IObserver<T> _observer;

        public Unsubscriber(List<IObserver<T>> observers, IObserver<T> observer)
        {
            this._observers = observers;
            this._observer = observer;
        }

        public void Dispose()
        {
            // The Contains check makes repeated Dispose calls do nothing; a null observer is never
            // removed.
            if (_observer != null && _observers.Contains(_observer))
            {
                _observers.Remove(_observer);
            }
        }
    }
}
