/*
 * A set of filters over one list: the row count per filter index for the current search string,
 * and the rows of one filter.
 */
using System.Collections.Generic;

namespace rentaDor.Data.Abstractions
{
    public interface IFilterOperation<T>
    {
        Dictionary<int, int> FilterResult { get; }
        string SearchString { get; set; }
        void CalculateFilter();
        IEnumerable<T> GetDataSearch(int filterIndex);
    }
}
