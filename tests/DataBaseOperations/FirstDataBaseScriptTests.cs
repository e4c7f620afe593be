/*
 * Exercises the first-run database workflow in two ways. Against a schema built by the shared
 * fixture, CheckDataBase must fail until a Repository is constructed on the same context. Against
 * a local socket that drops connections, Start must send exactly one report through
 * ProcessResults, for the failed rights check, and go no further.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using DataBaseOperations.Helper.Enumerators;
using DataBaseOperations.Workflow;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;
using Xunit;

namespace rentaDor.Tests
{
    public class DataBaseOperationsFixture : MariaDbFixture
    {
        public DataBaseOperationsFixture() : base("database_operations") { }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one DataBaseOperationsFixture and hand that same instance to
    /// every test instance of this class.
    /// </summary>
    public class FirstDataBaseScriptTests : IClassFixture<DataBaseOperationsFixture>
    {
        private readonly DataBaseOperationsFixture _database;

        public FirstDataBaseScriptTests(DataBaseOperationsFixture database) => _database = database;

        // The structure step builds the tables as the fixture does (InventModelSchema.CreateDatabaseObjects);
        // the check step refuses them until the dictionaries step, a Repository, has filled the lookup tables.
        [Fact]
        public void CheckPassesOnlyOnceTheDictionariesStepFilledTheLookupTables()
        {
            _database.CreateDatabase();
            using (var context = _database.CreateContext())
            {
                Assert.Throws<InvalidOperationException>(() => FirstDataBaseScript.CheckDataBase(context));

                // Constructing the Repository is the whole dictionaries step here; the instance
                // itself is not kept.
                new Repository(context);
                FirstDataBaseScript.CheckDataBase(context);
            }
        }

        [Fact]
        public void StartReportsTheFailedStepAsErrorAndStops()
        {
            // A server that closes every connection: the rights check is the step that fails.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // Accepts only the first connection and closes it at once; the listener is stopped
            // only after Start has returned.
            server.BeginAcceptTcpClient(r => server.EndAcceptTcpClient(r).Close(), null);
            var reports = new List<KeyValuePair<OperationStep, string>>();
            // Every report goes into the list, so the asserts below can count the reports and
            // check which step sent each one.
            var script = new FirstDataBaseScript { ProcessResults = (step, message) => reports.Add(new KeyValuePair<OperationStep, string>(step, message)) };

            script.Start(new ConnectionSettings
            {
                ConnectionString = "Data Source=127.0.0.1," + ((IPEndPoint)server.LocalEndpoint).Port + ";Initial Catalog=InventData;User ID=sa;Password=pass"
            }, "InventData");
            server.Stop();

            Assert.Single(reports);
            Assert.Equal(OperationStep.CheckUserRights, reports[0].Key);
            Assert.StartsWith("Error", reports[0].Value);
        }
    }
}
