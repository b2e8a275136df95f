using System.Collections.ObjectModel;

namespace GARVEVEX.Foundation.Core.Collections
{
    /// <summary>
    /// Base of the typed item collections that list controls bind to; adds and removes raise
    /// CollectionChanged as in ObservableCollection.
    /// </summary>
    public class CustomObservableCollection<T> : ObservableCollection<T>
    {
    }
}
