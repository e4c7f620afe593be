/*
 * The software installed on computers: per computer, per catalogue row, and the status filters.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface ISoftwareInstallationOperations
    {
        IEnumerable<SoftwareInstallation> SoftwareInstallations { get; }
        int SoftwareInstallationsCount { get; }
        /// <summary>
        /// FilterResult is indexed by SoftwareStatus (Normal 0, New 1, Archive 2), so its entries
        /// have to keep that order for the lists that read them.
        /// </summary>
        IFilterOperation<SoftWithCount> FileOperation { get; }
        /// <summary>
        /// Here filterValue takes a SoftwareInstallationTypeEnum value, 1 to 3 for one kind or 0
        /// for every kind, as does the search-string overload that selects the rows.
        /// </summary>
        int CountSoftWithFilterSearch(string searchString, int filterValue);
        IEnumerable<SoftWithCount> SelectSoftWithFilterSearch(string searchString, int filterValue);
        IEnumerable<SoftWithCount> SelectSoftWithFilterSearch(Computer computer, int filterValue);
        long CreateSoftwareInstallation(SoftwareInstallation item);
        void CreateSoftwareInstallationsList(List<SoftwareInstallation> items);
        long UpdateSoftwareInstallation(SoftwareInstallation item);
        bool RemoveSoftwareInstallation(long idSoftwareInstallation);
        void RemoveSoftwareInstallationsList(List<SoftwareInstallation> items);
        void RemoveSoftwareInstallationsByComputer(long idComputer);
        IEnumerable<SoftwareInstallation> GetSoftwareInstallationsByComputer(long computerId);
        IEnumerable<SoftwareInstallation> GetSoftwareInstallationsByComputerName(string computerName);
        SoftwareInstallation GetOSByComputerName(string computerName);
        void UpdateAllSoftwareInstallationInComputer(long computerId, List<SoftwareInstallation> listitem);
        void UpdateAllSoftwareInstallationInComputer(Computer computer, List<SoftwareInstallation> listitem);
        /// <summary>
        /// Matches software by the same three fields a SoftWithCount row carries (display name,
        /// version and publisher) and returns the computers that have it installed.
        /// </summary>
        List<Computer> GetComputersListBySoftware(string displayName, string displayVersion, string publisher);
    }
}
