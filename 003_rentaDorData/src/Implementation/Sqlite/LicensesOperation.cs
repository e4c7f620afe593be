/*
 * Reads, saves, archives and restores software licenses, and keeps their product links in step
 * with a list of product ids. Deleting a license only sets its archive flag through
 * LicenseStatusChanging, so an archived license can be restored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using rentaDor.Extensions;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class LicensesOperation : ILicenseInfoOperations
    {
        private IEnumerable<LicenseInfo> _licenses;
        private InventDataEntities _Context;
        private IFilterOperation<LicenseInfo> _filterOperation;

        public LicensesOperation(InventDataEntities context)
        {
            _Context = context;
            _filterOperation= new LicenseFilterOperation(context);
        }

        public IEnumerable<LicenseInfo> Licenses
        {
            get
            {
                return _Context.LicenseInfoes;
            }
        }

        public LicenseInfo CreateUpdateLicenseInfo(LicenseInfo updateData)
        {
            // A nonzero Id means an existing license: its values are copied onto the entity the
            // context already tracks with that key, while Id 0 inserts a new license.
            if (updateData.Id != 0)
            {
                _Context.LicenseInfoes.ApplyCurrentValues(updateData);
            }
            else
                _Context.LicenseInfoes.AddObject(updateData);
            _Context.SaveChanges();
            return updateData;
        }

        public void DeleteLicense(int licenseId)
        {
            LicenseStatusChanging(licenseId, true);
        }

        public void RestoreLicense(int licenseId)
        {
            LicenseStatusChanging(licenseId, false);
        }

        protected virtual void LicenseStatusChanging(int licenseId, bool licenseArchiveStatus)
        {
            try
            {
                // A missing id yields null, the assignment throws, and the catch only logs it, so
                // callers get no error.
                var license = _Context.LicenseInfoes.FirstOrDefault(lic => lic.Id == licenseId);
                license.IsArchive = licenseArchiveStatus;
                _Context.SaveChanges();
            }
            catch (Exception e)
            {
                Logging.WriteLog(LogTypeEnum.LogEvents, "LicenseStatusChanging: " + e.StackTrace);
            }
        }

        public IFilterOperation<LicenseInfo> FilterOperation
        {
            get { return _filterOperation; }
        }

        public LicenseInfo AddProductListToLicense(LicenseInfo updateLicense, IEnumerable<long> productId)
        {
            // Links whose product id is absent from the requested list are deleted. Example:
            // existing links 1 and 2 with requested ids 2 and 3 delete link 1 and add link 3.
            var updateAction=updateLicense.LicenseProducts.Select(lp=>lp.SoftwareLibraryId).ToList().Except(productId).ToList();
            updateAction.ForEach(action =>
            {
                var lic = updateLicense.LicenseProducts.FirstOrDefault(lp => lp.SoftwareLibraryId == action);
                // A licence not yet saved (the add-licence wizard) holds its links only in memory.
                if (lic.EntityState == System.Data.Entity.EntityState.Detached)
                {
                    updateLicense.LicenseProducts.Remove(lic);
                }
                else
                {
                    _Context.LicenseProducts.DeleteObject(lic);
                }
            });

            // Except also drops repeated ids, so each new product is linked once; nothing is saved
            // here, so the caller must call SaveChanges.
            var addProducts =
                productId.ToList().Except(updateLicense.LicenseProducts.Select(lp => lp.SoftwareLibraryId).ToList()).ToList();
            addProducts.ForEach(action =>
            {
                var lic = new LicenseProduct {SoftwareLibraryId = action};
                updateLicense.LicenseProducts.Add(lic);
            });
            return updateLicense;
        }
    }
}
