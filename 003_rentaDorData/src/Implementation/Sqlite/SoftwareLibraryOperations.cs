/*
 * Looks up and registers software catalogue rows through the InventDataEntities context that the
 * caller passes in. A scanned item has its version cut to major.minor and is matched on name,
 * manufacturer and version. A new row is saved only when no match exists, and the returned row is
 * always detached from the context. The licence views filter the catalogue or project it from a
 * licence.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class SoftwareLibraryOperations : ISoftwareLibrary
    {
        #region variables

        private InventDataEntities context;
        private IEnumerable<SoftwareLibrary> _softwareLibrariesDictionaryForLicense;

        #endregion

        public SoftwareLibraryOperations(InventDataEntities contextEntities)
        {
            this.context = contextEntities;
        }

        /// <summary>
        /// Metod to update Manufacturer,Name,ProgramVersion,LicensingTypeId,TypeSoftware,SoftwareCategoryId
        /// </summary>
        /// <param name="updateItem">Item for update</param>
        private void UpdateSoftwareLibraryItem(SoftwareLibrary updateItem)
        {
            // Attaching a stub that carries only the key, then setting six properties, marks just
            // those columns as modified, so SaveChanges writes them without first loading the row.
            // Attach throws if the context already tracks a row with this Id.
            var items = new SoftwareLibrary { Id = updateItem.Id };
            context.SoftwareLibraries.Attach(items);
            items.Manufacturer = updateItem.Manufacturer;
            items.Name = updateItem.Name;
            items.ProgramVersion = updateItem.ProgramVersion;
            items.LicensingTypeId = updateItem.LicensingTypeId;
            items.TypeSoftware = updateItem.TypeSoftware;
            items.SoftwareCategoryId = updateItem.SoftwareCategoryId;
            context.SaveChanges();
        }

        #region ISoftwareLibrary members

        /// <summary>
        /// Get software libraries aggregation
        /// </summary>
        public IEnumerable<SoftwareAgregation> SoftwareLibraries
        {
            get { return context.SoftwareAgregations; }
        }

        /// <summary>
        /// Get all software libraries;
        /// </summary>
        public IEnumerable<SoftwareLibrary> SoftwareLibrariesDictionary
        {
            get { return context.SoftwareLibraries; }
        }

        public IEnumerable<SoftwareLibrary> SoftwareLibrariesDictionaryForLicense
        {
            get
            {
                // The filter runs on each enumeration. Names are lowered first, so "Security
                // Update" and "Fixed Asset Manager" are both excluded, as is any row with an
                // InstallationCount of zero.
                return context.SoftwareLibraries.Where(library => 
                    !library.Name.ToLower().Contains("update") &&
                    !library.Name.ToLower().Contains("kb") &&
                    !library.Name.ToLower().Contains("fix")
                    && (library.InstallationCount > 0));
            }
        }

        /// <summary>
        /// Get or Save to database new software library item:
        /// vendor, version, name
        /// </summary>
        /// <param name="item">Software library item</param>
        /// <returns>Software library object with Id</returns>
        public SoftwareLibrary GetSoftwareLibraryItem(ISoftLibraryItem item)
        {
            Version version;
            if (Version.TryParse(item.Version, out version))
            {
                item.Version = version.ToString(2);
            }
            var itemLibrary = item.GetLibraryItem();
            // The property is typed IEnumerable, so this runs in memory over every row with exact
            // ordinal comparisons. A change in case of Name or Manufacturer therefore yields a
            // separate catalogue row.
            var librariesDictionary = this.SoftwareLibrariesDictionary.FirstOrDefault(sl => sl.Name == item.Name && sl.Manufacturer == item.Manufacturer && sl.ProgramVersion == item.Version);
            if (librariesDictionary == null)
            {
                itemLibrary.LicensingTypeId = null;
                itemLibrary.SoftwareCategoryId = 1; //unknown category
                context.SoftwareLibraries.AddObject(itemLibrary);
                context.SaveChanges();
            }
            else
                itemLibrary = librariesDictionary;
            // Both new and matched rows are detached, so later edits to the returned object are
            // not saved through this context.
            context.ObjectStateManager.ChangeObjectState(itemLibrary, EntityState.Detached);
            return itemLibrary;
        }

        #endregion

        public IEnumerable<SoftwareLibrary> GetSoftwareLibraryByLicense(LicenseInfo licenseItem)
        {
            // Yields one library per licence product, so two products that point to one library
            // return it twice.
            return licenseItem.LicenseProducts.Select(product => product.SoftwareLibrary).AsEnumerable();
        }
    }
}
