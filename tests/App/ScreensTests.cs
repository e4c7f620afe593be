/*
 * The business screens of rentaDor: the add-licence wizard through the repository calls its view
 * model makes, in the same form, and the WPF-free helpers the screens run (JsonDataParser,
 * LicenseInfo's field check); RepositoryTests covers the calls of the lists and details. The view
 * models themselves need WPF and do not load under Mono.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        public void OsFieldsComeFromTheInventoriedRecordAndAreEmptyWhenItIsMissingOrBroken()
        {
            // ComputersViewModel.GetDataCollection: the OS columns from the computer's OsInfo.
            var record = JsonConvert.SerializeObject(Windows("PC-01"));
            Assert.Equal(new[] { "Windows 10 Pro", "10.0.19045", "Microsoft Corporation" },
                new[] { "OSName", "OSVersion", "OSPublisher" }.Select(field => JsonDataParser.ParseOsInfo(record, field)));
            Assert.Equal("", JsonDataParser.ParseOsInfo(null, "OSName"));
            Assert.Equal("", JsonDataParser.ParseOsInfo("Windows Server", "OSName"));
            Assert.Equal("", JsonDataParser.ParseOsInfo("{\"OSName\":null}", "OSName"));
            Assert.Equal("", JsonDataParser.ParseOsInfo("{\"OSName\":\"Windows\"}", "OSVersion"));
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

    }
}
