/*
 * Stand-in for Telerik UI for WPF's QueryableCollectionView and SortDescriptor (Telerik.Windows.Data.dll),
 * written from rentaDor's callers: the CSV exports wrap the shown collection in a view, add one
 * SortDescriptor that repeats the grid's last sort (Member is the column's SortMemberPath, a property
 * path), and read the view back in sorted order with Cast<T>(). The source itself is not reordered.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Telerik.Windows.Data
{
    public class QueryableCollectionView : IEnumerable
    {
        private readonly IEnumerable _source;

        public QueryableCollectionView(IEnumerable source)
        {
            _source = source;
        }

        /// <summary>
        /// The sorts applied while enumerating, the first one first.
        /// </summary>
        public IList<SortDescriptor> SortDescriptors { get; } = new List<SortDescriptor>();

        public IEnumerator GetEnumerator()
        {
            var items = _source.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            foreach (var descriptor in SortDescriptors)
            {
                var member = descriptor.Member;
                var descending = descriptor.SortDirection == ListSortDirection.Descending;
                if (sorted == null)
                    sorted = descending
                        ? items.OrderByDescending(item => ValueOf(item, member), Comparer<object>.Default)
                        : items.OrderBy(item => ValueOf(item, member), Comparer<object>.Default);
                else
                    sorted = descending
                        ? sorted.ThenByDescending(item => ValueOf(item, member), Comparer<object>.Default)
                        : sorted.ThenBy(item => ValueOf(item, member), Comparer<object>.Default);
            }

            return (sorted ?? items).GetEnumerator();
        }

        /// <summary>
        /// The value at a dotted property path, or null where a step is null or missing.
        /// </summary>
        private static object ValueOf(object item, string path)
        {
            foreach (var name in path.Split('.'))
            {
                var property = item?.GetType().GetProperty(name);
                item = property?.GetValue(item);
            }

            return item;
        }
    }

    /// <summary>
    /// Sorts a view by the property path Member, in SortDirection.
    /// </summary>
    public class SortDescriptor
    {
        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }
}
