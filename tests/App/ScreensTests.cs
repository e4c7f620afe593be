/*
 * The business screens of rentaDor (computers, programs, licences, their details and the add-licence
 * wizard), each through the repository calls its view model makes, in the same form, and the
 * WPF-free helpers it runs (JsonDataParser, LicenseInfo's field check). The view models themselves
 * need WPF and do not load under Mono.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Implementation;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using rentaDor.Helpers;
using rentaDor.Model;
using Xunit;
using Computer = rentaDor.Data.Model.Computer;

namespace rentaDor.Tests
{
    public class ScreensDbFixture : MariaDbFixture
    {
        public ScreensDbFixture() : base("screens")
        {
        }
    }

    public class ScreensTests : IClassFixture<ScreensDbFixture>
    {
        private readonly ScreensDbFixture _database;

        public ScreensTests(ScreensDbFixture database)
        {
            _database = database;
            _database.CreateDatabase();
        }

        private Repository NewRepository() => new Repository(_database.CreateContext());

        private static ComputerDetails Windows(string name) => new ComputerDetails
        {
            ComputerName = name, OSName = "Windows 10 Pro", OSVersion = "10.0.19045", OSManufacturer = "Microsoft Corporation",
            MACAddress = "AA-BB-CC", UserName = "admin"
        };

        // Stores a software inventory as WScanPOViewModel does: the computer with its details as
        // OsInfo, then the OS entry (the details again) and the programs as its installations.
        private static long Inventory(Repository repository, ComputerDetails details, DateTime createdAt, params ISoftLibraryItem[] programs)
        {
            var json = JsonConvert.SerializeObject(details);
            repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer
            {
                Name = details.ComputerName, ProcessorType = "", LastupdateAt = DateTime.Now, AgentStatusId = 0,
                MACAdress = details.MACAddress, OsInfo = json, ComputerStatus = (int)ComputerStatus.Inventoried
            }, true);
            var id = repository.ComputerOperations.GetComputerIdByName(details.ComputerName);
            var os = repository.SoftwareLibraryCatalog.GetSoftwareLibraryItem(new SoftLibraryOsItem(details.OSName, details.OSManufacturer, details.OSVersion));
            var installations = new List<SoftwareInstallation>
            {
                new SoftwareInstallation { LastupdateAt = DateTime.Now, CreatedAt = createdAt, ProgramPath = "", UninstallString = "", AdditionalInformation = json, SoftwareLibraryId = os.Id }
            };
            installations.AddRange(programs.Select(program => new SoftwareInstallation
            {
                LastupdateAt = DateTime.Now, CreatedAt = createdAt, ProgramPath = "", UninstallString = "", AdditionalInformation = "",
                SoftwareLibraryId = repository.SoftwareLibraryCatalog.GetSoftwareLibraryItem(program).Id
            }));
            repository.SoftwareInstallationOperations.UpdateAllSoftwareInstallationInComputer(id, installations);
            return id;
        }

        private static ISoftLibraryItem Office => new SoftLibraryProductItem("Office", "Microsoft", "16.0.4266");
        private static ISoftLibraryItem Zip => new SoftLibraryProductItem("7-Zip", "Igor Pavlov", "19.00");

        [Fact]
        public void ComputersListShowsTheInventoriedOsAndCountsEachTab()
        {
            var repository = NewRepository();
            Inventory(repository, Windows("PC-01"), DateTime.Now);
            repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = "PC-02", ProcessorType = "", ComputerStatus = (int)ComputerStatus.NotInventoried }, true);

            // ComputersViewModel.GetDataCollection: the rows of a tab and the OS columns from OsInfo.
            var computers = NewRepository().ComputerOperations;
            var rows = computers.SelectComputerWithFilterSearch("", 0).OrderBy(c => c.Name)
                .Select(c => new[] { c.Name, JsonDataParser.ParseOsInfo(c.OsInfo, "OSName"), JsonDataParser.ParseOsInfo(c.OsInfo, "OSVersion"), JsonDataParser.ParseOsInfo(c.OsInfo, "OSPublisher") });
            Assert.Equal(new[] { new[] { "PC-01", "Windows 10 Pro", "10.0.19045", "Microsoft Corporation" }, new[] { "PC-02", "", "", "" } }, rows);
            Assert.Equal(new[] { 2, 1, 1 }, new[] { 0, 1, 2 }.Select(tab => computers.CountComputerWithFilterSearch("", tab)));
            Assert.Equal("PC-02", computers.SelectComputerWithFilterSearch("pc", 2).Single().Name);
        }

        [Fact]
        public void OsFieldsOfAMissingOrBrokenRecordAreEmpty()
        {
            Assert.Equal("", JsonDataParser.ParseOsInfo(null, "OSName"));
            Assert.Equal("", JsonDataParser.ParseOsInfo("Windows Server", "OSName"));
            Assert.Equal("", JsonDataParser.ParseOsInfo("{\"OSName\":null}", "OSName"));
            Assert.Equal("", JsonDataParser.ParseOsInfo("{\"OSName\":\"Windows\"}", "OSVersion"));
        }

        [Fact]
        public void ComputerDetailsShowTheSystemAndTheSoftwareOfEachTab()
        {
            var repository = NewRepository();
            Inventory(repository, Windows("PC-01"), DateTime.Now.AddDays(-1), Office, Zip);
            Inventory(repository, Windows("PC-01"), DateTime.Now, Office, new SoftLibraryProductItem("Notepad++", "Don Ho", "8.1.2"));

            // ComputerDetailsViewModel.GetSystemInfo, SetDetailsDivisionFields and GetPrograms.
            var reread = NewRepository();
            var details = JsonConvert.DeserializeObject<ComputerDetails>(reread.SoftwareInstallationOperations.GetOSByComputerName("PC-01").AdditionalInformation);
            var computer = reread.ComputerOperations.GetComputerByName("PC-01");
            Assert.Equal(new[] { "Windows 10 Pro", "Microsoft Corporation", "AA-BB-CC" }, new[] { details.OSName, details.OSManufacturer, computer.MACAdress });
            var tabs = new[] { SoftwareStatus.Normal, SoftwareStatus.New, SoftwareStatus.Archive }
                .Select(tab => string.Join(",", reread.SoftwareInstallationOperations.SelectSoftWithFilterSearch(computer, (int)tab).Select(p => p.DisplayName).OrderBy(n => n)));
            Assert.Equal(new[] { "Notepad++,Office,Windows 10 Pro", "Notepad++", "7-Zip" }, tabs);
            // A computer that was never inventoried has no OS record: the system division is empty.
            Assert.Null(JsonConvert.DeserializeObject<ComputerDetails>(reread.SoftwareInstallationOperations.GetOSByComputerName("none").AdditionalInformation));
        }

        [Fact]
        public void ProgramsListCountsItsTabsAndARowOpensTheComputersThatHaveIt()
        {
            var repository = NewRepository();
            Inventory(repository, Windows("PC-01"), DateTime.Now.AddDays(-1), Office, Zip);
            Inventory(repository, Windows("PC-02"), DateTime.Now.AddDays(-1), Office);
            Inventory(repository, Windows("PC-02"), DateTime.Now, Office);

            // ProgramsViewModel.GetDataCollection for the search "off".
            var filters = NewRepository().SoftwareInstallationOperations.FileOperation;
            filters.SearchString = "off";
            filters.CalculateFilter();
            Assert.Equal(new[] { 1, 0, 0 }, new[] { 0, 1, 2 }.Select(tab => filters.FilterResult[tab]));
            var row = filters.GetDataSearch(0).Single();

            // TableMouseDoubleClick hands [name, version, publisher] to PProgramDetails in the query,
            // which ProgramDetailsViewModel.GetComputers looks up.
            var item = Uri.EscapeDataString(JsonConvert.SerializeObject(new List<string> { row.DisplayName, row.DisplayVersion, row.Publisher }));
            var query = HttpUtility.ParseQueryString("?item=" + item + "&globalsearch=&date=10:00:00");
            var program = JsonConvert.DeserializeObject<List<string>>(query.GetValues(0)[0]);
            var computers = NewRepository().SoftwareInstallationOperations.GetComputersListBySoftware(program[0], program[1], program[2]);
            Assert.Equal(new[] { "PC-01", "PC-02" }, computers.Select(c => c.Name).OrderBy(n => n));
            Assert.All(computers, c => Assert.Equal("Windows 10 Pro", JsonDataParser.ParseOsInfo(c.OsInfo, "OSName")));
        }

        [Fact]
        public void LicencesMoveToTheArchiveTabAndBack()
        {
            var licences = NewRepository().LicensesInfoOperation;
            foreach (var (name, end) in new (string, DateTime?)[] { ("Office", null), ("Visio", DateTime.Today.AddDays(30)) })
                licences.CreateUpdateLicenseInfo(new LicenseInfo
                    { NameForCustom = name, DateStartCustom = DateTime.Today, IsPerpetualCustom = end == null, DateEndCustom = end, NumberRightsCustom = 1 });

            // LicensesViewModel: action 1 archives the checked licences, or restores them on the archive tab.
            var repository = NewRepository();
            var tabs = repository.LicensesInfoOperation.FilterOperation;
            Func<string> counts = () => { tabs.CalculateFilter(); return string.Join(",", Enumerable.Range(0, 5).Select(tab => tabs.FilterResult[tab])); };
            Assert.Equal("2,2,1,0,0", counts());
            var visio = tabs.GetDataSearch((int)LicenseFilters.Ending).Single();
            repository.LicensesInfoOperation.DeleteLicense(visio.Id);
            Assert.Equal("1,1,0,0,1", counts());
            Assert.Equal("Visio", tabs.GetDataSearch((int)LicenseFilters.Archive).Single().Name);
            repository.LicensesInfoOperation.RestoreLicense(visio.Id);
            Assert.Equal("2,2,1,0,0", counts());
        }

        [Fact]
        public void LicenceFieldsAreValidWithANameRightsAndAnEndAfterTheStart()
        {
            // WizardAddLicenseViewModel's new licence; step 1 follows FieldsIsCorrect through FieldsIsCorrectAction.
            var licence = new LicenseInfo { DateStartCustom = DateTime.Today, IsPerpetualCustom = true, NumberRightsCustom = 1, LicenseType = 0 };
            var reported = new List<bool>();
            licence.FieldsIsCorrectAction = () => reported.Add(licence.FieldsIsCorrect);
            licence.NameForCustom = "Office";
            licence.NumberRightsCustom = 0;
            licence.NumberRightsCustom = 5;
            licence.IsPerpetualCustom = false;
            licence.DateEndCustom = DateTime.Today.AddDays(-1);
            licence.DateEndCustom = DateTime.Today;
            Assert.Equal(new[] { true, false, true, false, false, true }, reported);
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), licence.ExpirationDateString);
        }

        [Fact]
        public void AddLicenceWizardSavesTheLicenceWithItsProducts()
        {
            var repository = NewRepository();
            Inventory(repository, Windows("PC-01"), DateTime.Now, Office, Zip);

            // Step 2 picks products and hands them to the licence through its own repository; the
            // last step saves through the wizard's.
            var licence = new LicenseInfo { DateStartCustom = DateTime.Now, IsPerpetualCustom = true, NumberRightsCustom = 1, LicenseType = 0, NameForCustom = "Office 2016" };
            var step2 = NewRepository();
            var products = step2.SoftwareLibraryCatalog.SoftwareLibrariesDictionaryForLicense.ToDictionary(p => p.Name, p => p.Id);
            licence = step2.LicensesInfoOperation.AddProductListToLicense(licence, new[] { products["Office"], products["7-Zip"] });
            // Back to step 2, where 7-Zip is taken out again before the licence was ever saved.
            licence = step2.LicensesInfoOperation.AddProductListToLicense(licence, new[] { products["Office"] });
            NewRepository().LicensesInfoOperation.CreateUpdateLicenseInfo(licence);

            var reread = NewRepository();
            var saved = reread.LicensesInfoOperation.Licenses.Single();
            Assert.Equal(new object[] { "Office 2016", true, 1 }, new object[] { saved.Name, saved.IsPerpetual, saved.NumberRights });
            Assert.Equal("Office", reread.SoftwareLibraryCatalog.GetSoftwareLibraryByLicense(saved).Single().Name);
        }

        [Fact]
        public void LicenceDetailsSaveTheEditedFieldsAndProducts()
        {
            var repository = NewRepository();
            Inventory(repository, Windows("PC-01"), DateTime.Now, Office, Zip);
            var products = repository.SoftwareLibraryCatalog.SoftwareLibrariesDictionaryForLicense.ToDictionary(p => p.Name, p => p.Id);
            var created = repository.LicensesInfoOperation.AddProductListToLicense(
                new LicenseInfo { DateStartCustom = DateTime.Today, IsPerpetualCustom = true, NumberRightsCustom = 1, NameForCustom = "Office" }, new[] { products["Office"] });
            repository.LicensesInfoOperation.CreateUpdateLicenseInfo(created);

            // LicenseDetailsViewModel: GetLicense by Id, edit, then SaveButtonMethod.
            var details = NewRepository();
            var item = details.LicensesInfoOperation.Licenses.FirstOrDefault(l => l.Id == created.Id);
            Assert.Equal("Office", details.SoftwareLibraryCatalog.GetSoftwareLibraryByLicense(item).Single().Name);
            item.NameForCustom = "Office 365";
            item.NumberRightsCustom = 10;
            item = details.LicensesInfoOperation.AddProductListToLicense(item, new[] { products["7-Zip"] });
            details.LicensesInfoOperation.CreateUpdateLicenseInfo(item);

            var reread = NewRepository();
            var saved = reread.LicensesInfoOperation.Licenses.Single();
            Assert.Equal(new object[] { "Office 365", 10 }, new object[] { saved.Name, saved.NumberRights });
            Assert.Equal("7-Zip", reread.SoftwareLibraryCatalog.GetSoftwareLibraryByLicense(saved).Single().Name);
        }
    }
}
