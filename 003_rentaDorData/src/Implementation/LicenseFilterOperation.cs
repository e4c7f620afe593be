/*
 * Counts and queries software licenses from an Entity Framework context, per LicenseFilters value
 * and optional name search. The constructor fills FilterResult with one count per filter.
 * CalculateFilter must be called again after SearchString or the data changes, because the counts
 * do not refresh themselves. GetDataSearch builds a deferred query: a case-insensitive name
 * substring match, then the chosen filter's status condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation
{
    public class LicenseFilterOperation : IFilterOperation<LicenseInfo>
    {
        public Dictionary<int, int> FilterResult => _filterResult;
        private Dictionary<int, int> _filterResult = new Dictionary<int, int>();
        private string _searchString;
        private InventDataEntities _context;

        public LicenseFilterOperation(InventDataEntities context)
        {
            _context = context;
            CalculateFilter();
        }

        /// <summary>
        /// Строка поиска
        /// </summary>
        public string SearchString { get => _searchString; set => _searchString = value; }

        public void CalculateFilter()
        {
            _filterResult.Clear();
            // Keys are the enum's integer values, and each Count() runs its own query.
            foreach(var filter in (int[])Enum.GetValues(typeof(LicenseFilters)))
                _filterResult.Add(filter, GetDataSearch(filter).Count());
        }

        public IEnumerable<LicenseInfo> GetDataSearch(int filterIndex)
        {
            var result = _context.LicenseInfoes.Select(lic => lic);
            if (!String.IsNullOrEmpty(_searchString))
                result = result.Where(lic => lic.Name.ToLower().Contains(_searchString.ToLower()));

            switch ((LicenseFilters)filterIndex)
            {
                case LicenseFilters.All:
                    result = result.Where(lic => !lic.IsArchive);
                    break;
                case LicenseFilters.Active:
                    // Perpetual licenses count as active whatever their DateEnd.
                    result = result.Where(lic => !lic.IsArchive && (lic.DateEnd >= DateTime.Today || lic.IsPerpetual));
                    break;
                case LicenseFilters.Archive:
                    result = result.Where(lic => lic.IsArchive);
                    break;
                case LicenseFilters.Ending:
                    var date = DateTime.Today.AddDays(90);
                    // Both bounds are inclusive: a license ending today or in 90 days counts, one
                    // ending in 91 days does not, and past ones fall under Ended.
                    result = result.Where(lic => !lic.IsArchive && !lic.IsPerpetual && lic.DateEnd <= date && lic.DateEnd >= DateTime.Today);
                    break;
                case LicenseFilters.Ended:
                    result = result.Where(lic => !lic.IsArchive && !lic.IsPerpetual && lic.DateEnd < DateTime.Today);
                    break;
                default:
                    break;
            }

            return result.Select(lic => lic);
        }
    }
}
