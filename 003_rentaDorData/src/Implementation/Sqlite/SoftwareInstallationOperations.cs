/*
 * Reads and writes software installation records for computers through one shared Entity Framework
 * context, which every method uses and which the constructor also hands to the filter helper.
 * Library-wide queries filter software library rows by type and a search string, and per-computer
 * queries pick current, newly found or archived software by a status value. Writes either save
 * each record on its own, so that one failure is only logged, or stage several changes and commit
 * them with a single SaveChanges. Building the class with a context first seeds the default
 * licensing types and software category that other rows can point to.
 */
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;
using System;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Helpers;
using System.Xml.Serialization;
using System.IO;

namespace rentaDor.Data.Implementation.Sqlite
{
    /// <summary>
    /// Every member relies on the context field, which is only assigned by the constructor that
    /// takes a context.
    /// </summary>
    public class SoftwareInstallationOperations: ISoftwareInstallationOperations
    {
        /// <summary>
        /// Shared by all queries and writes, so changes staged by one method are saved by the next
        /// SaveChanges call in any other.
        /// </summary>
        private InventDataEntities context;
        /// <summary>
        /// Sums InstallationCount over matching library rows. A filterValue of 0 matches every
        /// software type. Fields and search string are lowercased before Contains.
        /// </summary>
        public int CountSoftWithFilterSearch(string searchString, int filterValue)
        {
            int count = 0;
            searchString = searchString?.ToLower();
            var soft = (string.IsNullOrEmpty(searchString))
                        ? context.SoftwareLibraries.Where(gs => (gs.TypeSoftware == filterValue || filterValue == 0))
                        : context.SoftwareLibraries.Where(gs => (gs.TypeSoftware == filterValue || filterValue == 0)
                                                    && (gs.Manufacturer.ToLower().Contains(searchString)
                                                        || gs.ProgramVersion.ToLower().Contains(searchString)
                                                        || gs.Name.ToLower().Contains(searchString)
                                                        || gs.LicensingType.Name.ToLower().Contains(searchString)
                                                        || gs.SoftwareCategory.Name.ToLower().Contains(searchString)));
            // The Any check makes a search with no matches return 0 instead of summing an empty
            // set. For example, two matching rows with counts 3 and 5 return 8.
            count = soft.Any() ? soft.Sum(gs => gs.InstallationCount) : 0;
            return count;
        }

        /// <summary>
        /// Uses the same type and search filter as CountSoftWithFilterSearch. The result is a
        /// deferred query, so it runs again against the database each time the caller enumerates
        /// it.
        /// </summary>
        public IEnumerable<SoftWithCount> SelectSoftWithFilterSearch(string searchString, int filterValue)
        {   //soft void for UC AllSoft: return list of soft
            searchString = searchString?.ToLower();
            return string.IsNullOrEmpty(searchString)
                        ? context.SoftwareLibraries.Where(gs => gs.TypeSoftware == filterValue || filterValue == 0).Select(gs => new SoftWithCount
                        {
                            DisplayName = gs.Name,
                            DisplayVersion = gs.ProgramVersion,
                            Publisher = gs.Manufacturer,
                            Count = gs.InstallationCount
                        })
                        : context.SoftwareLibraries.Where(gs => (gs.TypeSoftware == filterValue || filterValue == 0)
                                                    && (gs.Manufacturer.ToLower().Contains(searchString)
                                                        || gs.ProgramVersion.ToLower().Contains(searchString)
                                                        || gs.Name.ToLower().Contains(searchString)
                                                        || gs.LicensingType.Name.ToLower().Contains(searchString)
                                                        || gs.SoftwareCategory.Name.ToLower().Contains(searchString)))
                                                    .Select(gs => new SoftWithCount
                                                        {
                                                            DisplayName = gs.Name,
                                                            DisplayVersion = gs.ProgramVersion,
                                                            Publisher = gs.Manufacturer,
                                                            Count = gs.InstallationCount
                                                        });
        }
        /// <summary>
        /// Uses the computer's loaded SoftwareInstallations for the current and new views, but
        /// queries the context's archive set for the archived view.
        /// </summary>
        public IEnumerable<SoftWithCount> SelectSoftWithFilterSearch(Computer computer, int filterValue)//soft void for UC Compute info: return list of soft of certain computer
        {
            // A status value that matches none of the cases below leaves the result null.
            SoftwareStatus enumValue = (SoftwareStatus)filterValue;
            IEnumerable<SoftWithCount> result = null;
            switch (enumValue)
            {
                case SoftwareStatus.Normal:
                    result = computer.SoftwareInstallations.Select(si => new SoftWithCount
                    {
                        DisplayName = si.SoftwareLibrary.Name,
                        DisplayVersion = si.SoftwareLibrary.ProgramVersion,
                        Publisher = si.SoftwareLibrary.Manufacturer,
                        SoftwareCategory = si.SoftwareLibrary.SoftwareCategory.Name,
                        LicenseQuontity = 0
                    });
                    break;
                case SoftwareStatus.New:
                    // An installation counts as new when its creation and last update fall in the
                    // same minute. For example, created 10:15:02 and updated 10:15:48 counts as
                    // new, but an update at 10:16:01 does not. Only this view fills LicensongType.
                    result = computer.SoftwareInstallations.Where(si => si.CreatedAt.Year == si.LastupdateAt.Year
                                                       && si.CreatedAt.Month == si.LastupdateAt.Month
                                                       && si.CreatedAt.Day == si.LastupdateAt.Day
                                                       && si.CreatedAt.Hour == si.LastupdateAt.Hour
                                                       && si.CreatedAt.Minute == si.LastupdateAt.Minute)
                           .Select(si => new SoftWithCount
                           {
                               DisplayName = si.SoftwareLibrary.Name,
                               DisplayVersion = si.SoftwareLibrary.ProgramVersion,
                               Publisher = si.SoftwareLibrary.Manufacturer,
                               LicensongType = si.SoftwareLibrary.LicensingType?.Name,
                               SoftwareCategory = si.SoftwareLibrary.SoftwareCategory.Name,
                               LicenseQuontity = 0
                           });
                    break;
                case SoftwareStatus.Archive:
                    // Archived rows are shown only if they were updated at or after the computer's
                    // own LastupdateAt.
                    result = context.SoftwareInstallationArchives
                                                   .Where(si => si.ComputerId == computer.Id
                                                       && si.LastupdateAt >= computer.LastupdateAt)
                                                   .Select(si => new SoftWithCount
                                                   {
                                                       DisplayName = si.SoftwareLibrary.Name,
                                                       DisplayVersion = si.SoftwareLibrary.ProgramVersion,
                                                       Publisher = si.SoftwareLibrary.Manufacturer,
                                                       SoftwareCategory = si.SoftwareLibrary.SoftwareCategory.Name,
                                                       LicenseQuontity = 0
                                                   });
                    break;
            }
            return result;
        }

        public SoftwareInstallationOperations()
        {
        }
        /// <summary>
        /// Adds the default category with Id 1 only when it is missing, so building the class
        /// repeatedly adds no duplicates.
        /// </summary>
        private void CreateSoftwareCategoryItems()
        {
            if (!context.SoftwareCategories.Any(sc => sc.Id == 1))
                context.SoftwareCategories.AddObject(new SoftwareCategory { Id = 1, Name = "Без категории" });
            context.SaveChanges();
        }

        /// <summary>
        /// Adds licensing types with Id 1 and 2 only when they are missing. Both checks run before
        /// a single SaveChanges.
        /// </summary>
        private void CreateLicensingTypeItems()
        {
            if(!context.LicensingTypes.Any(sc=>sc.Id==1))
                context.LicensingTypes.AddObject(new LicensingType { Id = 1, Name = "Бесплатное" });
            if (!context.LicensingTypes.Any(sc => sc.Id == 2))
                context.LicensingTypes.AddObject(new LicensingType { Id = 2, Name = "Платное" });
            context.SaveChanges();
        }
        /// <summary>
        /// The context must be assigned before seeding, because both seeding methods query it. The
        /// filter helper receives the same context instance.
        /// </summary>
        public SoftwareInstallationOperations(InventDataEntities context)
        {
            this.context = context;
            _fileOperation = new SoftFilterOperation(context);
            CreateLicensingTypeItems();
            CreateSoftwareCategoryItems();
        }
        /// <summary>
        /// Exposed as IEnumerable, so any LINQ a caller adds to it runs in memory after the rows
        /// are read, not in the database.
        /// </summary>
        public IEnumerable<SoftwareInstallation> SoftwareInstallations
        {
            get { return context.SoftwareInstallations; }
        }

        /// <summary>
        /// Each item gets its own SaveChanges, so a failing item only stops itself and the items
        /// before it stay saved.
        /// </summary>
        public void CreateSoftwareInstallationsList(List<SoftwareInstallation> items)
        {
            foreach (var item in items)
            {
                try
                {
                    item.LastupdateAt = DateTime.Now;
                    context.SoftwareInstallations.AddObject(item);
                    context.SaveChanges();
                }
                catch (Exception e)
                {
                    context.SoftwareInstallations.Detach(item);
                    // Only the stack trace is logged. The item itself is then serialized to XML
                    // and logged separately, so its data can be looked at.
                    Logging.WriteLog(LogTypeEnum.LogEvents, "CreateSoftwareInstallationsListError: "+e.StackTrace);
                                        XmlSerializer xsSubmit = new XmlSerializer(typeof(SoftwareInstallation));
                                        var sw = new StringWriter();
                                        xsSubmit.Serialize(sw, item);
                                        var xml = sw.ToString();
                    Logging.WriteLog(LogTypeEnum.LogData, "CreateSoftwareInstallationsListErrorItem: "+Environment.NewLine + xml);
                }

            }
            // Commits any changes still pending in the shared context after the loop.
            context.SaveChanges();
            
        }
        
        /// <summary>
        /// Ids that are no longer in the database are skipped. All deletions are committed together
        /// by the single SaveChanges at the end.
        /// </summary>
        public void RemoveSoftwareInstallationsList(List<SoftwareInstallation> items)
        {
            foreach (var item in items)
            {
                var softInstall = context.SoftwareInstallations.FirstOrDefault(s => s.Id == item.Id);
                if (softInstall != null)
                {
                    context.DeleteObject(softInstall);
                }
            }
            context.SaveChanges();
        }
       
        /// <summary>
        /// The rows are listed first and then deleted one by one before a single save.
        /// </summary>
        public void RemoveSoftwareInstallationsByComputer(long idComputer)
        {
            context.SoftwareInstallations.Where(si => si.ComputerId == idComputer).ToList().ForEach(installation => context.DeleteObject(installation));
            context.SaveChanges();
        }
        /// <summary>
        /// Returns a deferred query, so a caller that enumerates it twice queries the database
        /// twice.
        /// </summary>
        public IEnumerable<SoftwareInstallation> GetSoftwareInstallationsByComputer(long computerId)
        {
            return context.SoftwareInstallations.Where(si => si.ComputerId == computerId);
        }
        public IEnumerable<SoftwareInstallation> GetSoftwareInstallationsByComputerName(string computerName)
        {
            return context.SoftwareInstallations.Where(s => s.Computer.Name == computerName);
        }
        /// <summary>
        /// Picks the first installation of that computer whose AdditionalInformation contains
        /// "OSName". If there is none, it returns a new unsaved placeholder, so callers never get
        /// null.
        /// </summary>
        public SoftwareInstallation GetOSByComputerName(string computerName)
        {
            var os = context.SoftwareInstallations.FirstOrDefault(s => s.Computer.Name == computerName
                                                                       && s.AdditionalInformation.Contains("OSName"));
            return (os != null) ? os : new SoftwareInstallation { AdditionalInformation = "" };
        }
        
        /// <summary>
        /// Makes the computer's installations match listitem, comparing by SoftwareLibraryId. For
        /// example, if the computer has {1,2,3} and the list has {2,3,4}, library 1 is deleted,
        /// library 4 is added, and 2 and 3 get a new LastupdateAt.
        /// </summary>
        public void UpdateAllSoftwareInstallationInComputer(long computerId, List<SoftwareInstallation> listitem)
        {
            try
            {
                // Entities still waiting to be inserted, such as items that failed earlier in
                // CreateSoftwareInstallationsList, are detached. Otherwise the SaveChanges below
                // would try to insert them again.
                var addedObjectEntries = context.ObjectStateManager.GetObjectStateEntries(System.Data.Entity.EntityState.Added);

                foreach (var entry in addedObjectEntries) {
                    entry.ChangeState(System.Data.Entity.EntityState.Detached);
                }
                // Find an existing computer - database content may be changed already
                var computer = context.Computers.FirstOrDefault(comp => comp.Id == computerId);
                var sisToRemove = computer.SoftwareInstallations //удалить с компьютера ПО,которого нет в списке
                                          .Select(si => si.SoftwareLibraryId)
                                          .Except(listitem.Select(li => li.SoftwareLibraryId))
                                          .ToList();
                // Except and Intersect work on sets, so duplicate library ids in listitem
                // collapse. Only the first item with a given id is added.
                var sisToAdd = listitem.Select(li => li.SoftwareLibraryId) // а те что в списке которых нет на компьютере добавить
                                        .Except(computer.SoftwareInstallations
                                                        .Select(si => si.SoftwareLibraryId))
                                                         .ToList();

                foreach (var softwareInstallation in computer.SoftwareInstallations.Select(si => si.SoftwareLibraryId).Intersect(listitem.Select(li=>li.SoftwareLibraryId)))
                {
                    var soft = computer.SoftwareInstallations.FirstOrDefault(si => si.SoftwareLibraryId == softwareInstallation);
                    soft.LastupdateAt = DateTime.Now;

                }
                // Removed installations are deleted through the context, not just taken out of the
                // computer's collection, and kept as archive rows stamped with the time.
                sisToRemove.ForEach(action => {
                    var soft = computer.SoftwareInstallations.FirstOrDefault(si => si.SoftwareLibraryId == action);
                    context.SoftwareInstallationArchives.AddObject(new SoftwareInstallationArchive { ComputerId = soft.ComputerId, SoftwareLibraryId = soft.SoftwareLibraryId,
                        ProgramPath = soft.ProgramPath, UninstallString = soft.UninstallString, AdditionalInformation = soft.AdditionalInformation, CreatedAt = soft.CreatedAt, LastupdateAt = DateTime.Now });
                    context.SoftwareInstallations.DeleteObject(soft);
                });
                sisToAdd.ForEach(action => {
                    var soft = listitem.FirstOrDefault(li => li.SoftwareLibraryId == action);
                    computer.SoftwareInstallations.Add(soft);
                    
                });
               
                context.SaveChanges();
                CountInstallations(context);
                
            }
            catch (Exception e)
            {
                // Errors are logged and then passed on to the caller.
                Logging.WriteLog(LogTypeEnum.LogEvents, "UpdateAllSoftwareInstallationInComputerError: " + e.StackTrace);
                throw;
            }
            
        }
        /// <summary>
        /// Same sync as the overload by id, but on a computer object the caller provides. It does
        /// not detach pending inserts. It stamps matching rows with DateTime.Today, which has no
        /// time part, and it deletes removed rows through the context.
        /// </summary>
        public void UpdateAllSoftwareInstallationInComputer(Computer computer, List<SoftwareInstallation> listitem)
        {
            try
            {
                var sisToRemove = computer.SoftwareInstallations //удалить с компьютера ПО,которого нет в списке
                                          .Select(si => si.SoftwareLibraryId)
                                          .Except(listitem.Select(li => li.SoftwareLibraryId))
                                          .ToList();
                var sisToAdd = listitem.Select(li => li.SoftwareLibraryId) // а те что в списке которых нет на компьютере добавить
                                        .Except(computer.SoftwareInstallations
                                                        .Select(si => si.SoftwareLibraryId))
                                                         .ToList();

                foreach (var softwareInstallation in computer.SoftwareInstallations.Select(si => si.SoftwareLibraryId).Intersect(listitem.Select(li=>li.SoftwareLibraryId)))
                {
                    var soft = computer.SoftwareInstallations.FirstOrDefault(si => si.SoftwareLibraryId == softwareInstallation);
                    soft.LastupdateAt = DateTime.Today;

                }
                sisToRemove.ForEach(action => {
                    var soft = computer.SoftwareInstallations.FirstOrDefault(si => si.SoftwareLibraryId == action);
                    context.SoftwareInstallations.DeleteObject(soft);
                });
                sisToAdd.ForEach(action => {
                    var soft = listitem.FirstOrDefault(li => li.SoftwareLibraryId == action);
                    computer.SoftwareInstallations.Add(soft);
                });
               
                context.SaveChanges();
                
            }
            catch (Exception e)
            {
                Logging.WriteLog(LogTypeEnum.LogEvents, "UpdateAllSoftwareInstallationInComputerError: " + e.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// A computer is returned only if one of its installations matches name, version and
        /// publisher all exactly. ToList runs the query at once.
        /// </summary>
        public List<Computer> GetComputersListBySoftware(string displayName, string displayVersion, string publisher)
        {
                var compList= context.Computers.Where(c => c.SoftwareInstallations.Any(si => si.SoftwareLibrary.Name == displayName
                                                                   && si.SoftwareLibrary.ProgramVersion == displayVersion
                                                                   && si.SoftwareLibrary.Manufacturer == publisher)).ToList();
            
            return compList;
        }
        
        /// <summary>
        /// Set once in the context constructor. It stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private readonly IFilterOperation<SoftWithCount> _fileOperation;

        public IFilterOperation<SoftWithCount> FileOperation
        {
            get { return _fileOperation; }
        }

        /// <summary>
        /// The new Id is the current highest Id plus one, or 1 if the table is empty. For example,
        /// with existing ids 3 and 7 the new row gets 8.
        /// </summary>
        public long CreateSoftwareInstallation(SoftwareInstallation item)
        {
            item.LastupdateAt = DateTime.Now;
            item.Id = context.SoftwareInstallations.Any()
                          ? context.SoftwareInstallations.Max(m => m.Id) + 1
                          : 1;
            context.SoftwareInstallations.AddObject(item);
            context.SaveChanges();
            return item.Id;
        }

        /// <summary>
        /// Attaches a stub entity that carries only the Id and then sets LastupdateAt. No other
        /// field of the passed item is written.
        /// </summary>
        public long UpdateSoftwareInstallation(SoftwareInstallation item)
        {
            if (item.Id != 0)
            {
                SoftwareInstallation si = new SoftwareInstallation { Id = item.Id };
                context.SoftwareInstallations.Attach(si);
                si.LastupdateAt = DateTime.Now;
                context.SaveChanges();
                return item.Id;
            }
            return -1;
        }

        /// <summary>
        /// Returns false when no row has the given id, and true after the row is deleted and saved.
        /// </summary>
        public bool RemoveSoftwareInstallation(long idSoftwareInstallation)
        {
            var item = context.SoftwareInstallations.FirstOrDefault(s => s.Id == idSoftwareInstallation);
            if (item != null)
            {
                context.DeleteObject(item);
                context.SaveChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stores in each catalogue row the number of its installations, which the filters read.
        /// </summary>
        internal static void CountInstallations(InventDataEntities context)
        {
            context.ExecuteStoreCommand("UPDATE SoftwareLibraries SET InstallationCount = " +
                "(SELECT COUNT(*) FROM SoftwareInstallations WHERE SoftwareInstallations.SoftwareLibraryId = SoftwareLibraries.Id)");
        }

        /// <summary>
        /// Runs a count query against the database each time it is read.
        /// </summary>
        public int SoftwareInstallationsCount
        {
            get { return context.SoftwareInstallations.Count(); }
        }
    }
}
