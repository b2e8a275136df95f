/*
 * Gives read-only indexed and enumerable access to an ObservableCollection that it holds by
 * reference rather than copying. Changes made through the original collection show up here.
 * CollectionChanged subscriptions are forwarded to that collection, so subscribers see those
 * changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls {
    public class ObservableReadOnlyCollection<T> : IObservableReadOnlyCollection<T> {
        public event NotifyCollectionChangedEventHandler CollectionChanged {
            add { storage.CollectionChanged += value; }
            remove { storage.CollectionChanged -= value; }
        }

        public int Count {
            get { return storage.Count; } }
        public T this[int i] { get { return storage[i]; } }

        public ObservableReadOnlyCollection(ObservableCollection<T> items) {
            storage = items;
        }
        public IEnumerator<T> GetEnumerator() {
            return storage.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return storage.GetEnumerator();
        }
        private ObservableCollection<T> storage;
    }
}
