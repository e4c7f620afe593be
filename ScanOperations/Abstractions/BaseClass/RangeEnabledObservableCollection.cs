/*
 * An ObservableCollection whose InsertRange appends many items while raising one Reset
 * notification instead of one notification per item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
namespace ScanOperations.Abstractions.BaseClass
{
    /// <summary>
    /// An Observable Collection that supports Range operations (targeted notifications)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class RangeEnabledObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Adds the elements of the specified collection to the end of the ObservableCollection(Of T).
        /// </summary>
        public void InsertRange(IEnumerable<T> items)
        {
            // Throws InvalidOperationException if called from inside a CollectionChanged handler
            // while more than one handler is attached, as Add would.
            CheckReentrancy();

            foreach (var item in items)
            {
                // Adding to the inner Items list skips the per-item events that Add raises; a null
                // argument throws at the foreach.
                Items.Add(item);
            }

            // Count and the indexer change as Add reports them; a single Reset makes bound views
            // re-read the whole list. All are raised even when nothing was added.
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
