/*
 * Computers: reading, upserting by name, removing, and the filtered list and count of the
 * computers view.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IComputerOperations
    {
        IEnumerable<Computer> Computers { get; }
        int ComputerCount { get; }
        IEnumerable<string> Domains { get; }
        long CreateComputer(Computer item);
        /// <summary>
        /// The upsert matches on the item's name; what rewritefield changes rests with the
        /// implementation.
        /// </summary>
        long CreateOrUpdateComputerByName(Computer item, bool rewritefield);
        long UpdateComputer(Computer item);
        /// <summary>
        /// Removal goes by id, by one name or by a list of names; only the first two return a bool.
        /// </summary>
        bool RemoveComputer(long idComputer);
        bool RemoveComputerByName(string name);
        void RemoveComputersListByName(List<string> items);
        long GetComputerIdByName(string name);
        Computer GetComputerByName(string name);
        string GetLastInventoryTime();
        string GetLastScanNetTime();
        /// <summary>
        /// Count and select take the same search string and filter value, so a page can show a
        /// count that matches its rows.
        /// </summary>
        int CountComputerWithFilterSearch(string searchString, int filterValue);
        IEnumerable<Computer> SelectComputerWithFilterSearch(string searchString, int filterValue);
    }
}
