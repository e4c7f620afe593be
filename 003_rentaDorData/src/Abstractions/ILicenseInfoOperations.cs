/*
 * Licences: saving, archiving and restoring, their products, and the licence filters.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface ILicenseInfoOperations
    {
        IEnumerable<LicenseInfo> Licenses { get; }
        /// <summary>
        /// FilterResult is read by index in LicenseFilters order (All 0, Active 1, Ending 2, Ended
        /// 3, Archive 4), so an implementation has to fill its entries in that order.
        /// </summary>
        IFilterOperation<LicenseInfo> FilterOperation { get; }
        LicenseInfo CreateUpdateLicenseInfo(LicenseInfo updateData);
        void DeleteLicense(int licenseId);
        void RestoreLicense(int licenseId);
        LicenseInfo AddProductListToLicense(LicenseInfo updateLicense, IEnumerable<long> productId);
    }
}
