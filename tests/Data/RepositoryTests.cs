/*
 * The jobs of the data library, each through Repository over a new database on the MariaDB
 * stand-in, as the program builds it: one shared context handed to every operations object.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Implementation;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using Xunit;
using HardwareType = rentaDor.Data.Enumerators.HardwareType;

namespace rentaDor.Tests
{
    /// <summary>
    /// One fixture database serves every test in this class. xUnit builds a new instance per test,
    /// and this constructor rebuilds the database, so each test starts from empty tables.
    /// </summary>
    public class RepositoryTests : IClassFixture<MariaDbFixture>
    {
        private readonly MariaDbFixture _database;

        public RepositoryTests(MariaDbFixture database)
        {
            _database = database;
            // Without this drop and rebuild, rows saved by an earlier test would change the counts
            // that later assertions expect.
            _database.CreateDatabase();
        }

        /// <summary>
        /// Each call wraps a new context. A second repository therefore reads from the database
        /// rather than from the first one's cache, which is how the tests check that changes were
        /// really saved.
        /// </summary>
        private Repository NewRepository() => new Repository(_database.CreateContext());

        // Saves one computer's software scan as the inventory does: the computer by name, the
        // catalogue row of each item, then the computer's whole installation list.
        internal static long Scan(Repository repository, string computerName, DateTime createdAt, params ISoftLibraryItem[] items)
        {
            // The computer is saved by name first because the next line needs its id. For an
            // unknown name that lookup returns -1, as checked later.
            repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = computerName, ProcessorType = "", AgentStatusId = 0, ComputerStatus = 1 }, true);
            var id = repository.ComputerOperations.GetComputerIdByName(computerName);
            // Each item is found or added in the catalogue, and that entry's Id becomes the
            // installation's SoftwareLibraryId. Only an OS item gets AdditionalInformation with
            // its OSName, which GetOSByComputerName reads back. createdAt comes from the caller,
            // so a test can date one scan yesterday and a later one now.
            repository.SoftwareInstallationOperations.UpdateAllSoftwareInstallationInComputer(id, items.Select(item => new SoftwareInstallation
            {
                LastupdateAt = DateTime.Now, CreatedAt = createdAt, ProgramPath = "", UninstallString = "",
                AdditionalInformation = item.GetType() == typeof(SoftLibraryOsItem) ? "{\"OSName\":\"" + item.Name + "\"}" : "",
                SoftwareLibraryId = repository.SoftwareLibraryCatalog.GetSoftwareLibraryItem(item).Id
            }).ToList());
            // The id is returned so tests can query the computer's software and records without
            // another lookup.
            return id;
        }

        /// <summary>
        /// Each read builds a new item, so no instance is shared between tests. A later assertion
        /// shows these stored as TypeSoftware 1 for the OS, 2 for products and 3 for the update.
        /// </summary>
        private static ISoftLibraryItem Os => new SoftLibraryOsItem("Windows 10", "Microsoft", "10.0.19045");
        internal static ISoftLibraryItem Office => new SoftLibraryProductItem("Office", "Microsoft", "16.0.4266");
        internal static ISoftLibraryItem Zip => new SoftLibraryProductItem("7-Zip", "Igor Pavlov", "19.00");
        private static ISoftLibraryItem Patch => new SoftLibraryUpdateItem("KB5001", "Microsoft", "1.0");

        [Fact]
        public void NewRepositorySeedsLookupRowsOnce()
        {
            // The first repository seeds the lookup rows. Building a second over the same database
            // must find those rows and not add them again, which the single-row and exact-list
            // checks below verify.
            NewRepository();
            var repository = NewRepository();

            Assert.True(repository.DatabaseExit());
            Assert.Equal(new[] { "1:По умолчанию" }, repository.AgentStatusOperations.AgentStatuses.Select(s => s.Id + ":" + s.Name));
            Assert.Equal(new[] { "Бесплатное", "Платное" }, repository.context.LicensingTypes.OrderBy(t => t.Id).Select(t => t.Name));
            Assert.Equal("Без категории", repository.context.SoftwareCategories.Single().Name);
            // The list is read and the context saved before the list is read again. The assertion
            // therefore checks the stored rows after that read: one per HardwareType value, with
            // matching ids.
            repository.HardwareTypeOperations.HardwareTypes.ToList();
            repository.context.SaveChanges();
            var hardwareTypes = repository.HardwareTypeOperations.HardwareTypes.ToList();
            // The enum's values are widened to long to compare with the table's long keys.
            Assert.Equal(Enum.GetValues(typeof(HardwareType)).Cast<int>().Select(v => (long)v), hardwareTypes.Select(t => t.Id).OrderBy(id => id));
            Assert.Equal("Видеоконтроллер", hardwareTypes.Single(t => t.Id == (long)HardwareType.VideoController).Name);
        }

        [Fact]
        public void ComputersAreUpsertedByNameAndFoundByStatusAndText()
        {
            var computers = NewRepository().ComputerOperations;
            // With no computers stored, the last scan time reads as the text "-".
            Assert.Equal("-", computers.GetLastScanNetTime());
            var id = computers.CreateOrUpdateComputerByName(new Computer { Name = "PC-01", ProcessorType = "", AgentStatusId = 0, ComputerStatus = 2 }, true);
            computers.CreateOrUpdateComputerByName(new Computer { Name = "SRV", ProcessorType = "", OsInfo = "Windows Server", ComputerStatus = 2 }, false);
            // This saves PC-01 a second time. It must update the first row rather than add one, so
            // it returns the first id (checked below).
            var updated = computers.CreateOrUpdateComputerByName(new Computer { Name = "PC-01", ProcessorType = "x64", MACAdress = "AA-BB", ComputerStatus = 1 }, true);

            var reread = NewRepository().ComputerOperations;
            var pc = reread.GetComputerByName("PC-01");
            Assert.Equal(id, updated);
            // The update takes the new processor, MAC address and status 1. The agent status reads
            // 1, the one seeded row, although the first save passed 0.
            Assert.Equal(new object[] { id, "x64", "AA-BB", 1L, 1L }, new object[] { pc.Id, pc.ProcessorType, pc.MACAdress, pc.ComputerStatus, pc.AgentStatusId });
            Assert.Equal("Учтен", pc.ComputerStatusName);
            Assert.Null(reread.GetComputerByName("none"));
            Assert.Equal(-1, reread.GetComputerIdByName("none"));
            // Status 0 counts both computers. Statuses 1 and 2 count one each, since PC-01 moved
            // to 1 and SRV kept 2.
            Assert.Equal(new[] { 2, 1, 1 }, new[] { 0, 1, 2 }.Select(status => reread.CountComputerWithFilterSearch("", status)));
            // The search matches the MAC address regardless of letter case. The next line matches
            // SRV's OS info the same way.
            Assert.Equal(1, reread.CountComputerWithFilterSearch("aa-bb", 0));
            Assert.Equal("SRV", reread.SelectComputerWithFilterSearch("WINDOWS", 0).Single().Name);
            // A null search string lists every computer, as an empty one does.
            Assert.Equal(new[] { "PC-01", "SRV" }, reread.SelectComputerWithFilterSearch(null, 0).Select(c => c.Name).OrderBy(n => n));
            Assert.Equal(2, reread.ComputerCount);
            Assert.NotEqual("-", reread.GetLastScanNetTime());
        }

        [Fact]
        public void ScanKeepsComputerSoftwareInStepAndArchivesWhatIsGone()
        {
            var repository = NewRepository();
            var yesterday = DateTime.Now.AddDays(-1);
            Scan(repository, "PC-01", yesterday, Os, Office, Zip, Patch);
            // The second scan drops 7-Zip and the patch and adds Notepad++. Windows and Office
            // stay.
            var id = Scan(repository, "PC-01", DateTime.Now, Os, Office, new SoftLibraryProductItem("Notepad++", "Don Ho", "8.1.2"));

            var reread = NewRepository();
            var software = reread.SoftwareInstallationOperations;
            var computer = reread.ComputerOperations.GetComputerByName("PC-01");
            // Only the second scan's three items remain as current installations. The dropped ones
            // move to the archive, as the Archive filter below shows.
            Assert.Equal(new[] { "Notepad++", "Office", "Windows 10" }, software.GetSoftwareInstallationsByComputer(id).ToList().Select(i => i.SoftwareLibrary.Name).OrderBy(n => n));
            Assert.Contains("OSName", software.GetOSByComputerName("PC-01").AdditionalInformation);
            // For an unknown computer the OS lookup gives an object with empty
            // AdditionalInformation rather than null.
            Assert.Equal("", software.GetOSByComputerName("none").AdditionalInformation);
            // For this computer, Normal lists the three current items, New lists only Notepad++,
            // and Archive lists the two items the second scan dropped.
            Assert.Equal(3, software.SelectSoftWithFilterSearch(computer, (int)SoftwareStatus.Normal).Count());
            Assert.Equal("Notepad++", software.SelectSoftWithFilterSearch(computer, (int)SoftwareStatus.New).Single().DisplayName);
            Assert.Equal(new[] { "7-Zip", "KB5001" }, software.SelectSoftWithFilterSearch(computer, (int)SoftwareStatus.Archive).Select(s => s.DisplayName).OrderBy(n => n));
            // Office is found by version "16.0" although it was scanned as 16.0.4266, because the
            // catalogue stores only the major and minor parts (see the catalogue test).
            Assert.Equal(id, software.GetComputersListBySoftware("Office", "16.0", "Microsoft").Single().Id);
            var counts = reread.SoftwareLibraryCatalog.SoftwareLibrariesDictionary.ToDictionary(l => l.Name, l => l.InstallationCount + ":" + l.TypeSoftware);
            // Each value is InstallationCount:TypeSoftware. Office and Windows 10 are each on one
            // computer. 7-Zip and KB5001 fall to 0 once archived.
            Assert.Equal(new[] { "1:2", "0:2", "0:3", "1:1" }, new[] { "Office", "7-Zip", "KB5001", "Windows 10" }.Select(n => counts[n]));
            // A sync that can't be saved reaches the caller, which marks the scan's save as failed.
            Assert.ThrowsAny<Exception>(() => software.UpdateAllSoftwareInstallationInComputer(-1, new List<SoftwareInstallation>()));
        }

        [Fact]
        public void SoftwareFiltersCountAndListTheCatalogueBySearch()
        {
            var repository = NewRepository();
            Scan(repository, "PC-01", DateTime.Now.AddDays(-1), Os, Office, Zip);
            Scan(repository, "PC-02", DateTime.Now.AddDays(-1), Os, Office);
            // PC-02's second scan, dated now, adds only the patch. PC-01 keeps OS, Office and
            // 7-Zip from yesterday.
            Scan(repository, "PC-02", DateTime.Now, Os, Office, Patch);

            var filters = NewRepository().SoftwareInstallationOperations.FileOperation;
            filters.SearchString = "";
            filters.CalculateFilter();
            // With an empty search, index 0 counts four catalogue entries: OS, Office, 7-Zip and
            // the patch. Index 1 counts one, and index 2 counts none.
            Assert.Equal(new[] { 4, 1, 0 }, new[] { 0, 1, 2 }.Select(i => filters.FilterResult[i]));
            filters.SearchString = "OFFICE";
            filters.CalculateFilter();
            var office = filters.GetDataSearch((int)SoftwareStatus.Normal).Single();
            // The search matches "OFFICE" regardless of case. Count is 2, one per computer. With
            // no licence the quantity is 0 and the licensing type is null, and the category is the
            // seeded default.
            Assert.Equal(new object[] { 1, "Office", "16.0", "Microsoft", 2, 0, null, "Без категории" },
                new object[] { filters.FilterResult[0], office.DisplayName, office.DisplayVersion, office.Publisher, office.Count, office.LicenseQuontity, office.LicensongType, office.SoftwareCategory });
            // Filter -1 still returns the entry matching the search.
            Assert.Equal("Office", filters.GetDataSearch(-1).Single().DisplayName);

            var software = NewRepository().SoftwareInstallationOperations;
            // Filter 0 counts installations, not catalogue entries: PC-01 has OS, Office and
            // 7-Zip, and PC-02 has OS, Office and the patch, which gives 6.
            Assert.Equal(6, software.CountSoftWithFilterSearch("", 0));
            // The OperationSystem filter gives 2, one OS on each computer.
            Assert.Equal(2, software.CountSoftWithFilterSearch("", (int)SoftwareType.OperationSystem));
            // Program with an empty search lists 7-Zip and Office, and "KB" with filter 0 lists
            // only the patch. Together that is three names, none repeated.
            Assert.Equal(new[] { "7-Zip", "KB5001", "Office" }, software.SelectSoftWithFilterSearch("", (int)SoftwareType.Program)
                .Concat(software.SelectSoftWithFilterSearch("KB", 0)).Select(s => s.DisplayName).OrderBy(n => n));
        }

        [Fact]
        public void CatalogueFindsOrAddsScannedItemsDetached()
        {
            var catalogue = NewRepository().SoftwareLibraryCatalog;
            var office = catalogue.GetSoftwareLibraryItem(Office);
            // 16.0.4266 and 16.0.5000 share the major and minor parts, so they map to the same
            // entry.
            var sameMinor = catalogue.GetSoftwareLibraryItem(new SoftLibraryProductItem("Office", "Microsoft", "16.0.5000"));
            // "OFFICE" gets a new entry, so the name match here is case-sensitive.
            var otherCase = catalogue.GetSoftwareLibraryItem(new SoftLibraryProductItem("OFFICE", "Microsoft", "16.0"));

            Assert.Equal(office.Id, sameMinor.Id);
            Assert.NotEqual(office.Id, otherCase.Id);
            // The returned entry is detached from the repository's context, so changes to it are
            // not tracked there.
            Assert.Equal(EntityState.Detached, office.EntityState);
            var row = NewRepository().SoftwareLibraryCatalog.SoftwareLibraries.Single(l => l.Id == office.Id);
            // The stored row keeps version "16.0" and TypeSoftware 2 for a product. It has no
            // licensing type and is in the seeded default category.
            Assert.Equal(new object[] { "16.0", 2L, null, "Без категории" }, new object[] { row.ProgramVersion, row.TypeSoftware, row.LicensongType, row.SoftwareCategory });
        }

        [Fact]
        public void LicencesKeepTheirProductsAndRightsAndAreArchived()
        {
            var repository = NewRepository();
            Scan(repository, "PC-01", DateTime.Now, Os, Office, Zip, new SoftLibraryProductItem("Security Update for Office", "Microsoft", "1.0"));
            var libraries = repository.SoftwareLibraryCatalog.SoftwareLibrariesDictionaryForLicense.ToDictionary(l => l.Name, l => l.Id);
            // The licence list leaves out the item named "Security Update for Office" and keeps
            // the OS and the two products.
            Assert.Equal(new[] { "7-Zip", "Office", "Windows 10" }, libraries.Keys.OrderBy(n => n));

            var licences = repository.LicensesInfoOperation;
            var licence = new LicenseInfo { DateStartCustom = DateTime.Now, IsPerpetualCustom = true, NumberRightsCustom = 5, LicenseType = 0, NameForCustom = "Office 2016" };
            // AddProductListToLicense returns the licence, and the test keeps that result for the
            // save that follows.
            licence = licences.AddProductListToLicense(licence, new[] { libraries["Office"], libraries["Windows 10"] });
            licences.CreateUpdateLicenseInfo(licence);
            var item = licences.Licenses.First(l => l.Id == licence.Id);
            item.NameForCustom = "Office 365";
            item.NumberRightsCustom = 10;
            // The new product list replaces the old one: Windows 10 is gone and 7-Zip is added, as
            // the reread below shows.
            item = licences.AddProductListToLicense(item, new[] { libraries["Office"], libraries["7-Zip"] });
            licences.CreateUpdateLicenseInfo(item);

            var reread = NewRepository();
            var saved = reread.LicensesInfoOperation.Licenses.Single();
            // Name and NumberRights read back the values that were set through NameForCustom and
            // NumberRightsCustom.
            Assert.Equal(new object[] { "Office 365", 10 }, new object[] { saved.Name, saved.NumberRights });
            Assert.Equal(new[] { "7-Zip", "Office" }, reread.SoftwareLibraryCatalog.GetSoftwareLibraryByLicense(saved).Select(l => l.Name).OrderBy(n => n));
            var filters = reread.SoftwareInstallationOperations.FileOperation;
            filters.SearchString = "office";
            // Office's licence quantity in the software filter is the licence's 10 rights.
            Assert.Equal(10, filters.GetDataSearch((int)SoftwareStatus.Normal).Single(s => s.DisplayName == "Office").LicenseQuontity);
            // DeleteLicense archives rather than removes. Office's quantity drops to 0, but the
            // licence row stays with IsArchive set, and RestoreLicense clears that flag.
            reread.LicensesInfoOperation.DeleteLicense(saved.Id);
            Assert.Equal(0, filters.GetDataSearch((int)SoftwareStatus.Normal).Single(s => s.DisplayName == "Office").LicenseQuontity);
            Assert.True(NewRepository().LicensesInfoOperation.Licenses.Single().IsArchive);
            reread.LicensesInfoOperation.RestoreLicense(saved.Id);
            Assert.False(NewRepository().LicensesInfoOperation.Licenses.Single().IsArchive);
        }

        [Fact]
        public void LicenceFiltersCountByEndDateArchiveAndName()
        {
            var licences = NewRepository().LicensesInfoOperation;
            var today = DateTime.Today;
            // There are six licences relative to today: a perpetual one, and end dates at 200
            // days, 90 days, today and yesterday. The sixth ends in 100 days but is archived.
            foreach (var (name, end, perpetual, archive) in new (string, DateTime?, bool, bool)[]
                     { ("Office", null, true, false), ("Visio", today.AddDays(200), false, false), ("Project", today.AddDays(90), false, false),
                       ("Windows", today, false, false), ("Office Old", today.AddDays(-1), false, false), ("Office Archived", today.AddDays(100), false, true) })
                licences.CreateUpdateLicenseInfo(new LicenseInfo { Name = name, DateStart = today.AddYears(-1), DateEnd = end, IsPerpetual = perpetual, IsArchive = archive, NumberRights = 1, Quontity = 1 });

            var filters = NewRepository().LicensesInfoOperation.FilterOperation;
            filters.CalculateFilter();
            // The counts follow LicenseFilters order. The third is Ending, which takes Project at
            // 90 days and Windows ending today but not Visio at 200. The last two are 1 each.
            Assert.Equal(new[] { 5, 4, 2, 1, 1 }, Enum.GetValues(typeof(LicenseFilters)).Cast<int>().Select(i => filters.FilterResult[i]));
            Assert.Equal(new[] { "Project", "Windows" }, filters.GetDataSearch((int)LicenseFilters.Ending).Select(l => l.Name).OrderBy(n => n));
            filters.SearchString = "OFFICE";
            filters.CalculateFilter();
            // With "OFFICE", only the three Office licences remain: 2, 1, 0 ending, then 1 and 1.
            // The name match ignores case.
            Assert.Equal(new[] { 2, 1, 0, 1, 1 }, Enum.GetValues(typeof(LicenseFilters)).Cast<int>().Select(i => filters.FilterResult[i]));
        }

        [Fact]
        public void HardwareOfAComputerIsReplacedByEachScan()
        {
            var repository = NewRepository();
            var id = repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = "PC-01", ProcessorType = "" }, true);
            Func<string, List<HardwareComputer>> scan = video =>
            {
                // Type 25 is the VideoController type, as the lookup below shows. HardwareTypeId
                // and HardwareType_Id carry the same value.
                var card = new HardwareComputer { HardwareTypeId = 25, HardwareType_Id = 25, Manufacturer = "", Name = video, Summary = "{}" };
                card.VideoControllers.Add(new VideoController { VideoProcessor = video, AdapterCompability = "NVIDIA" });
                return new List<HardwareComputer> { card, new HardwareComputer { HardwareTypeId = 11, HardwareType_Id = 11, Manufacturer = "", Name = "Keyboard", Summary = "{}" } };
            };
            foreach (var hardware in new[] { scan("GeForce 210"), scan("GeForce 1050") })
            {
                // The scan lambda leaves ComputerId unset, so each item is tied to the computer
                // here before saving.
                hardware.ForEach(h => h.ComputerId = id);
                repository.HardwareOperations.CreateUpdateComputerHardware(hardware);
            }

            var reread = NewRepository().HardwareOperations;
            var stored = reread.HardwareByComputer(id).ToList();
            Assert.Equal(new long[] { 11, 25 }, stored.Select(h => h.HardwareTypeId).OrderBy(t => t));
            Assert.Equal("GeForce 1050", stored.Single(h => h.HardwareTypeId == (int)HardwareType.VideoController).VideoControllers.Single().VideoProcessor);
            Assert.Equal(2, reread.HardwareByComputerName("PC-01").Count());
            // The second scan replaces the first rather than adding to it: only one video
            // controller row remains, the GeForce 1050.
            Assert.Equal(1, NewRepository().context.VideoControllers.Count());
        }

        [Fact]
        public void HardwareItemThatFailsIsSkippedAndTheOthersAreStored()
        {
            var repository = NewRepository();
            var id = repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = "PC-01", ProcessorType = "" }, true);
            // Type 99 is given a controller as well. Only the GeForce card's controller is
            // expected to be stored, so the other item is skipped without stopping the save.
            var unknownType = new HardwareComputer { ComputerId = id, HardwareTypeId = 99, HardwareType_Id = 99, Manufacturer = "", Name = "?", Summary = "{}" };
            unknownType.VideoControllers.Add(new VideoController());
            var card = new HardwareComputer { ComputerId = id, HardwareTypeId = 25, HardwareType_Id = 25, Manufacturer = "", Name = "GeForce", Summary = "{}" };
            card.VideoControllers.Add(new VideoController { VideoProcessor = "GeForce" });

            repository.HardwareOperations.CreateUpdateComputerHardware(new[] { unknownType, card });

            Assert.Equal("GeForce", NewRepository().context.VideoControllers.Single().VideoProcessor);
        }

        [Fact]
        public void RemovingComputersRemovesTheirRecordsAndCounts()
        {
            var repository = NewRepository();
            var removed = Scan(repository, "PC-01", DateTime.Now, Os, Office, Zip);
            // Rescanning PC-01 without 7-Zip archives that item. PC-01 then has archive rows,
            // hardware and an account link to remove.
            Scan(repository, "PC-01", DateTime.Now, Os, Office);
            Scan(repository, "PC-02", DateTime.Now, Os);
            var hardware = new HardwareComputer { ComputerId = removed, HardwareTypeId = 25, HardwareType_Id = 25, Manufacturer = "", Name = "GeForce", Summary = "{}" };
            hardware.VideoControllers.Add(new VideoController());
            repository.HardwareOperations.CreateUpdateComputerHardware(new[] { hardware });
            var account = repository.AccountOperations.CreateAccount(new Account { Name = "admin@example.org" });
            repository.ComputerAccountOperations.CreateComputerAccount(new ComputerAccount { ComputerId = removed, AccountId = account, Key = "key" });

            // The list includes the unknown name "none". RemoveComputerByName returns false for
            // such a name.
            repository.ComputerOperations.RemoveComputersListByName(new List<string> { "PC-01", "none" });
            Assert.False(repository.ComputerOperations.RemoveComputerByName("none"));

            var context = NewRepository().context;
            Assert.Equal("PC-02", context.Computers.Single().Name);
            Assert.Equal(1, context.SoftwareInstallations.Count());
            // None of PC-01's archives, hardware, video controllers or account links remain.
            Assert.Equal(0, context.SoftwareInstallationArchives.Count() + context.HardwareComputers.Count() + context.VideoControllers.Count() + context.ComputerAccounts.Count());
            // Catalogue rows stay after removal, but their counts drop: only Windows 10 on PC-02
            // is still counted.
            Assert.Equal(new[] { "0:7-Zip", "0:Office", "1:Windows 10" }, context.SoftwareLibraries.Select(l => l.InstallationCount + ":" + l.Name).OrderBy(n => n));
        }

        [Fact]
        public void DashboardCountsComputersPerStatus()
        {
            var repository = NewRepository();
            foreach (var (name, status) in new[] { ("PC-01", 1), ("PC-02", 1), ("PC-03", 2) })
                repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = name, ProcessorType = "", ComputerStatus = status }, true);

            var counts = NewRepository().DashBoardOperations.ReCalculate().ToDictionary(d => d.DashboardFilterValue, d => d.Value);
            // Keyed by filter value: the two computers with status 1 count as Inventoried, and the
            // one with status 2 as NotInventoried.
            Assert.Equal(new Dictionary<int, long> { { (int)ComputerStatus.NotInventoried, 1 }, { (int)ComputerStatus.Inventoried, 2 } }, counts);

            var id = repository.DashBoardOperations.CreateDashBoardInfo(new DashBoardInfo { CategoryName = "Computers", FilterName = "Inventoried", Value = 2 });
            // Saving with an existing Id updates that row, so a single row remains, with value 3.
            NewRepository().DashBoardOperations.CreateDashBoardInfo(new DashBoardInfo { Id = id, CategoryName = "Computers", FilterName = "Inventoried", Value = 3 });
            Assert.Equal(3, NewRepository().DashBoardOperations.DashBoardInfos.Single().Value);
        }

        [Fact]
        public void ComputerKeepsThePortalKeyOfItsAccount()
        {
            var repository = NewRepository();
            var computer = repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = "PC-01", ProcessorType = "" }, true);
            Assert.Null(repository.AccountOperations.GetAccountByName("admin@example.org"));
            // Before the link exists, both lookups return null.
            Assert.Null(repository.ComputerAccountOperations.GetComputerAccountByComputer("PC-01"));
            var account = repository.AccountOperations.CreateAccount(new Account { Name = "admin@example.org" });
            repository.ComputerAccountOperations.CreateComputerAccount(new ComputerAccount { ComputerId = computer, AccountId = account, Key = "key-1" });

            var reread = NewRepository();
            Assert.Equal(account, reread.AccountOperations.GetAccountByName("admin@example.org").Id);
            // The key is found through the computer's name.
            Assert.Equal("key-1", reread.ComputerAccountOperations.GetComputerAccountByComputer("PC-01").Key);
        }
    }
}
