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
using rentaDor.Data.Implementation;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using rentaDor.Helpers;
using rentaDor.Model;
using Xunit;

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
            RepositoryTests.Scan(repository, "PC-01", DateTime.Now, RepositoryTests.Office, RepositoryTests.Zip);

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
