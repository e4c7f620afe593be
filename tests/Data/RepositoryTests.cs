/*
 * The jobs of the data library, each through Repository over a new database on the MariaDB
 * stand-in, as the program builds it: one shared context handed to every operations object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using Xunit;

namespace rentaDor.Tests
{
    public class RepositoryTests : IClassFixture<MariaDbFixture>
    {
        private readonly MariaDbFixture _database;

        public RepositoryTests(MariaDbFixture database)
        {
            _database = database;
            _database.CreateDatabase();
        }

        private Repository NewRepository() => new Repository(_database.CreateContext());

        [Fact]
        public void NewRepositorySeedsLookupRowsOnce()
        {
            NewRepository();
            var repository = NewRepository();

            Assert.True(repository.DatabaseExit());
            Assert.Equal(new[] { "1:По умолчанию", "2:test" }, repository.AgentStatusOperations.AgentStatuses.Select(s => s.Id + ":" + s.Name));
            var hardwareTypes = repository.HardwareTypeOperations.HardwareTypes.ToList();
            Assert.Equal(26, hardwareTypes.Count);
            Assert.Equal("Видеоконтроллер", hardwareTypes.Single(t => t.Id == (long)Data.Enumerators.HardwareType.VideoController).Name);
            Assert.Equal(new[] { "Бесплатное", "Платное" }, repository.context.LicensingTypes.OrderBy(t => t.Id).Select(t => t.Name));
            Assert.Equal("Без категории", repository.context.SoftwareCategories.Single().Name);
        }
    }
}
