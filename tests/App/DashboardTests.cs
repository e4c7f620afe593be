/*
 * The dashboard's three cards over a database on the MariaDB stand-in. DashboardViewModel gets its
 * repository from BaseViewModel, which builds it from MainWindowViewModel's settings (WPF, not
 * loadable under Mono): the test hands it a repository first and runs its InitializeViewModel as
 * its constructor does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using rentaDor.Data.Implementation;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using rentaDor.Properties;
using rentaDor.ViewModel;
using Xunit;

namespace rentaDor.Tests
{
    /// <summary>
    /// The base constructor drops any database named "dashboard" and builds it anew with the
    /// product tables, so this test class starts from an empty database of its own.
    /// </summary>
    public class DashboardDbFixture : MariaDbFixture
    {
        public DashboardDbFixture() : base("dashboard") { }
    }

    public class DashboardTests : IClassFixture<DashboardDbFixture>
    {
        private readonly DashboardDbFixture _database;

        public DashboardTests(DashboardDbFixture database) => _database = database;

        [Fact]
        public void CardsCountComputersProgramsAndLicencesOfTheRepository()
        {
            // Three computers, two with ComputerStatus 1 and one with 2, give the first card its
            // total of 3 and tile counts of 2 and 1.
            var repository = new Repository(_database.CreateContext());
            foreach (var (name, status) in new[] { ("PC-01", 1), ("PC-02", 1), ("PC-03", 2) })
                repository.ComputerOperations.CreateOrUpdateComputerByName(new Computer { Name = name, ProcessorType = "", AgentStatusId = 0, ComputerStatus = status }, true);
            // One program installed on two computers: one program, two installations.
            var office = repository.SoftwareLibraryCatalog.GetSoftwareLibraryItem(new SoftLibraryProductItem("Office", "Microsoft", "16.0.4266")).Id;
            // The same library item installed on two computers counts as one program on the second
            // card, whose two tiles stay at 0.
            foreach (var name in new[] { "PC-01", "PC-02" })
                repository.SoftwareInstallationOperations.UpdateAllSoftwareInstallationInComputer(repository.ComputerOperations.GetComputerIdByName(name),
                    new List<SoftwareInstallation> { new SoftwareInstallation { CreatedAt = DateTime.Now.AddDays(-1), LastupdateAt = DateTime.Now, ProgramPath = "", UninstallString = "", AdditionalInformation = "", SoftwareLibraryId = office } });
            // Three licences are saved (one ending in 30 days, one ended yesterday, one archived),
            // yet the third card's total is 2 and each of its four tiles shows 1.
            foreach (var (name, end, archive) in new (string, DateTime, bool)[] { ("Office", DateTime.Today.AddDays(30), false), ("Visio", DateTime.Today.AddDays(-1), false), ("Project", DateTime.Today.AddDays(300), true) })
                repository.LicensesInfoOperation.CreateUpdateLicenseInfo(new LicenseInfo { Name = name, DateStart = DateTime.Today.AddYears(-1), DateEnd = end, IsArchive = archive, NumberRights = 1, Quontity = 1 });

            // No constructor or field initializer runs here, so nothing reaches the settings, and
            // _repository stays null until it is set below.
            var dashboard = (DashboardViewModel)FormatterServices.GetUninitializedObject(typeof(DashboardViewModel));
            // The view model gets a repository over a new context, so it reads the rows back from
            // the database rather than the objects the seeding context still tracks; this must
            // happen before InitializeViewModel, which reads through it.
            typeof(BaseViewModel).GetField("_repository", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dashboard, new Repository(_database.CreateContext()));
            dashboard.InitializeViewModel();

            var cards = dashboard.DashBoardCollection;
            // Each card is flattened into its total followed by its tile counts in order, so one
            // comparison checks both the numbers and the tile order.
            Assert.Equal(new[] { 3, 2, 1 }, new[] { cards[0].TotalItemsCount }.Concat(cards[0].TilesCollection.Select(t => t.ItemsCount)));
            Assert.Equal(Resources.DeclineData_Computers2, cards[0].TotalItemsCountCaption);
            Assert.Equal(new[] { 1, 0, 0 }, new[] { cards[1].TotalItemsCount }.Concat(cards[1].TilesCollection.Select(t => t.ItemsCount)));
            Assert.Equal(Resources.DeclineData_Software, cards[1].TotalItemsCountCaption);
            Assert.Equal(new[] { 2, 1, 1, 1, 1 }, new[] { cards[2].TotalItemsCount }.Concat(cards[2].TilesCollection.Select(t => t.ItemsCount)));
            Assert.Equal(Resources.DeclineData_Licenses2, cards[2].TotalItemsCountCaption);
            // After initialisation, no card has a selected item.
            Assert.All(cards, card => Assert.Equal(-1, card.SelectedItemIndex));
        }
    }
}
