/*
 * Keeps a list of observers and pushes each published value to every one of them. Subscribe
 * creates the list on first use, skips duplicates, and returns an Unsubscriber that shares the
 * same list, so disposing it removes the observer. Dispose sends OnCompleted to the current
 * observers and then clears the list.
 */
using System;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class Publisher<T> : IObservable<T>, IDisposable
    {
        private List<IObserver<T>> Subscribers { get; set; }

        public IDisposable Subscribe(IObserver<T> subscriber)
        {
            if (Subscribers == null)
            {
                Subscribers = new List<IObserver<T>>();
                Subscribers.Add(subscriber);
            }
            else if (!Subscribers.Contains(subscriber))
            {
                Subscribers.Add(subscriber);
            }

            // A duplicate subscriber still gets a new Unsubscriber, and any of them removes the
            // single entry.
            return new Unsubscriber<T>(Subscribers, subscriber);
        }

        public void Publish(T info)
        {
            if (Subscribers == null)
            {
                return;
            }

            // Iterating over a snapshot lets observers subscribe or unsubscribe inside OnNext
            // without breaking the loop.
            foreach (var observer in Subscribers.ToArray())
            {
                observer.OnNext(info);
            }
        }

        public void Dispose()
        {
            if (Subscribers == null)
            {
                return;
            }

            foreach (IObserver<T> observer in Subscribers.ToArray())
            {
                // Checked again because an earlier observer's OnCompleted may have removed this
                // one; Subscriber<T> unsubscribes itself this way.
                if (Subscribers.Contains(observer))
                {
                    observer.OnCompleted();
                }
            }

            Subscribers.Clear();
        }
    }
}
