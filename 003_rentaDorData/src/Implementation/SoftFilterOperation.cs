/*
 * Builds per-status software lists and counts from the Entity Framework context. The constructor
 * stores the context and at once fills FilterResult by running GetDataSearch for every
 * SoftwareStatus value and counting the rows. GetDataSearch picks a base set of libraries by
 * status, narrows it by SearchString, then projects the rows to SoftWithCount, joining aggregation
 * data for every status except Archive. Every query reads SearchString, and FilterResult reflects
 * a new search only after CalculateFilter runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Model;
using System.Collections;

namespace rentaDor.Data.Implementation
{
    public class SoftFilterOperation : IFilterOperation<SoftWithCount>
    {
        /// <summary>
        /// Null or empty means no text filter is applied.
        /// </summary>
        private string _searchString = null;
        public Dictionary<int, int> FilterResult
        {
            get { return _filterResult; }
        }

        /// <summary>
        /// Key is a status as an integer, value is the number of rows its query returns.
        /// </summary>
        private Dictionary<int, int> _filterResult = new Dictionary<int, int>();

        private InventDataEntities _context;

        public SoftFilterOperation(InventDataEntities context)
        {
            _context = context;
            CalculateFilter();
        }

        public string SearchString
        {
            get { return _searchString; }
            set { _searchString = value?.ToLower(); }
        }
        public void CalculateFilter()
        {
            // Clearing first lets the method run again, since Add throws on a key that is already
            // present.
            _filterResult.Clear();
            Array allFilter = Enum.GetValues(typeof(SoftwareStatus));
            foreach (int value in allFilter)
            {
                // Count() runs the deferred query in the database, one round trip per status.
                _filterResult.Add(value, GetDataSearch(value).Count());
            }
        }

        public IEnumerable<SoftWithCount> GetDataSearch(int filterIndex)
        {
            IQueryable<SoftwareLibrary> baseResult = _context.SoftwareLibraries;

            // New, Archive and Normal narrow baseResult; any other number keeps the whole catalogue.
            SoftwareStatus filter = (SoftwareStatus)filterIndex;

            switch (filter)
            {
                // A library is new when one of its installations was created and last updated in
                // the same minute, with seconds ignored: created 10:15:03 and updated 10:15:59
                // matches, but updated 10:16:00 does not.
                case SoftwareStatus.New:
                    baseResult = _context.SoftwareLibraries
                        .Where(lib => lib.SoftwareInstallations
                                         .Any(si => si.CreatedAt.Year
                                                    == si.LastupdateAt.Year &&
                                                    si.CreatedAt.Month == si.LastupdateAt.Month &&
                                                    si.CreatedAt.Day == si.LastupdateAt.Day &&
                                                    si.CreatedAt.Hour == si.LastupdateAt.Hour &&
                                                    si.CreatedAt.Minute == si.LastupdateAt.Minute));
                    break;
                case SoftwareStatus.Archive:
                    // Archive rows are kept only if updated at or after the latest computer
                    // update; with no archive rows, the unfiltered select over the empty table
                    // yields nothing.
                    if (_context.SoftwareInstallationArchives.Any())
                    {
                        DateTime maxDate = _context.Computers.Max(c => c.LastupdateAt);
                        baseResult = _context.SoftwareInstallationArchives.Where(sia => sia.LastupdateAt>=maxDate).Select(si => si.SoftwareLibrary);
                    }
                    else baseResult = _context.SoftwareInstallationArchives.Select(sia => sia.SoftwareLibrary);

                    break;
                case SoftwareStatus.Normal:
                    baseResult = _context.SoftwareLibraries.Where(lib => lib.InstallationCount > 0);
                    break;
            }

            // Each field is lowercased before the containment test, and the whole test becomes
            // part of the SQL query.
            if (!String.IsNullOrEmpty(_searchString))
                baseResult = baseResult.Where(
                    lib => lib.Name.ToLower().Contains(_searchString) ||
                           lib.ProgramVersion.ToLower().Contains(_searchString) ||
                           lib.Manufacturer.ToLower().Contains(_searchString) ||
                           lib.LicensingType.Name.ToLower().Contains(_searchString) ||
                           lib.SoftwareCategory.Name.ToLower().Contains(_searchString));

            IQueryable<SoftWithCount> returnSelect;
            // Archived rows skip the aggregation join and always report zero licences.
            if (filter == SoftwareStatus.Archive)
            {
                returnSelect = baseResult.Select(tq => new SoftWithCount()
                {
                    Count = tq.InstallationCount,
                    Publisher = tq.Manufacturer,
                    DisplayName = tq.Name,
                    DisplayVersion = tq.ProgramVersion,
                    id = tq.Id,
                    LicenseQuontity = 0,
                    LicensongType = tq.LicensingType.Name,
                    SoftwareCategory = tq.SoftwareCategory.Name
                });
            }
            else
            {
                // Pairing every library with every aggregation row and keeping pairs with equal Id
                // works as an inner join, so a library with no aggregation row is dropped.
                // LicenseQuontity is NumberRights when it is set and the status is not New, else
                // 0: NumberRights 5 gives 5 under Normal and 0 under New.
                returnSelect =
                    baseResult.SelectMany(libItem => _context.SoftwareAgregations,
                        (libItem, agrLib) => new {libItem, agrLib})
                        .Where(libAL => libAL.agrLib.Id == libAL.libItem.Id)
                        .Select(lib => new SoftWithCount()
                        {
                            Count = lib.libItem.InstallationCount,
                            Publisher = lib.libItem.Manufacturer,
                            DisplayName = lib.libItem.Name,
                            DisplayVersion = lib.libItem.ProgramVersion,
                            id = lib.libItem.Id,
                            LicenseQuontity = (lib.agrLib.NumberRights.HasValue&& filter!= SoftwareStatus.New ? lib.agrLib.NumberRights.Value : 0),
                            LicensongType = lib.agrLib.LicensongType,
                            SoftwareCategory = lib.agrLib.SoftwareCategory
                        });
            }

            // Nothing has run yet; the query executes only when it is enumerated or counted.
            return returnSelect;
        }

    }
}
