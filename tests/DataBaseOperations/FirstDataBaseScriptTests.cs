using System;
using DataBaseOperations.Workflow;
using MySql.Data.MySqlClient;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using Xunit;

namespace rentaDor.Tests
{
    public class DataBaseOperationsFixture : MariaDbFixture
    {
        public DataBaseOperationsFixture() : base("database_operations") { }
    }

    // MySqlProviderServices builds its create scripts in shared state: no other fixture may build
    // tables at the same time.
    [CollectionDefinition(nameof(FirstDataBaseScriptTests), DisableParallelization = true)]
    public class FirstDataBaseScriptCollection { }

    [Collection(nameof(FirstDataBaseScriptTests))]
    public class FirstDataBaseScriptTests : IClassFixture<DataBaseOperationsFixture>
    {
        private readonly DataBaseOperationsFixture _database;

        public FirstDataBaseScriptTests(DataBaseOperationsFixture database) => _database = database;

        [Fact]
        public void StructureAndDictionariesStepsGiveADatabaseThatPassesTheCheck()
        {
            using (var connection = new MySqlConnection(_database.ConnectionString.Replace("Database=" + _database.DatabaseName + ";", "")))
            using (var command = new MySqlCommand($"DROP DATABASE {_database.DatabaseName}; CREATE DATABASE {_database.DatabaseName}", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }

            using (var context = _database.CreateContext())
            {
                FirstDataBaseScript.CreateTables(context);
                Assert.Throws<InvalidOperationException>(() => FirstDataBaseScript.CheckDataBase(context));

                new Repository(context);
                FirstDataBaseScript.CheckDataBase(context);
            }
        }
    }
}
