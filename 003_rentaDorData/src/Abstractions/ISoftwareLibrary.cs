/*
 * The software catalogue: its rows, its aggregation with licences, and finding or adding the row
 * of a scanned item.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface ISoftwareLibrary
    {
        IEnumerable<SoftwareAgregation> SoftwareLibraries { get; }
        IEnumerable<SoftwareLibrary> SoftwareLibrariesDictionary { get; }
        IEnumerable<SoftwareLibrary> SoftwareLibrariesDictionaryForLicense { get; }
        SoftwareLibrary GetSoftwareLibraryItem(ISoftLibraryItem item);
        IEnumerable<SoftwareLibrary> GetSoftwareLibraryByLicense(LicenseInfo licenseItem);
    }
}
