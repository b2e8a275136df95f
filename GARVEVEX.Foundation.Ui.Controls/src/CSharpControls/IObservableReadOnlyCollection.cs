/*
 * Read-only, indexable sequence that also raises collection-change notifications to bound views.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
	public interface IObservableReadOnlyCollection<out T> : IEnumerable<T>, INotifyCollectionChanged
	{
		int Count { get; }
		T this[int i] { get; }
	}
}
