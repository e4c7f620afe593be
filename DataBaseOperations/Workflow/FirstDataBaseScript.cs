/*
 * Creates the inventory database on SQL Server and reports each step to ProcessResults: the
 * creating login's right to create a database; the database with the tables of rentaDor.Data's
 * model and the SoftwareAgregations view; the lookup tables, filled by Repository; the working
 * account's connection string (the caller asks PrepareUserConnection for it when that step is
 * reported); and a check of the result through that connection. A failed step is reported with a
 * message that begins with "Error" and ends the run. EndOperation carries the working connection
 * string.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Linq;
using DataBaseOperations.Helper;
using DataBaseOperations.Helper.Enumerators;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Data.Model;

namespace DataBaseOperations.Workflow
{
    public class FirstDataBaseScript
    {
        private string _creationConnectionString;
        private string _userConnectionString;

        public Action<OperationStep, string> ProcessResults { get; set; }

        /// <summary>
        /// Runs every step on the calling thread. The creation login's connection string gives the
        /// server and the login; the database is named by dataBaseName.
        /// </summary>
        public void Start(IConnectionSettings creation, string dataBaseName)
        {
            var master = new SqlConnectionStringBuilder(creation.ConnectionString) { InitialCatalog = "master" }.ConnectionString;
            _creationConnectionString = _userConnectionString =
                new SqlConnectionStringBuilder(creation.ConnectionString) { InitialCatalog = dataBaseName }.ConnectionString;

            if (Run(OperationStep.CheckUserRights, () =>
                {
                    if (Convert.ToInt32(SqlServerScripts.Execute(master, SqlServerScripts.CanCreateDataBase)) != 1)
                        throw new InvalidOperationException("the login may not create a database");
                })
                && Run(OperationStep.CreateDataBaseStructure, () =>
                {
                    SqlServerScripts.Execute(master, SqlServerScripts.CreateDataBase, new SqlParameter("@name", dataBaseName));
                    using (var context = CreateContext(_creationConnectionString))
                        InventModelSchema.CreateDatabaseObjects(context);
                })
                && Run(OperationStep.FillDictionaries, () =>
                {
                    using (var context = CreateContext(_creationConnectionString))
                        new Repository(context);
                })
                && Run(OperationStep.PrepareConnectionString, () => { }))
            {
                Run(OperationStep.EndOperation, () =>
                {
                    using (var context = CreateContext(_userConnectionString))
                        CheckDataBase(context);
                }, _userConnectionString);
            }
        }

        /// <summary>
        /// Returns the working account's connection string to the new database. A SQL account gets
        /// its login, if the server has none, and a reading and writing user in the database.
        /// </summary>
        public string PrepareUserConnection(IConnectionSettings connection)
        {
            var account = connection as SqlAuthenticationConnection;
            if (account != null)
                SqlServerScripts.Execute(_creationConnectionString, SqlServerScripts.CreateWorkingAccount,
                    new SqlParameter("@login", account.Username), new SqlParameter("@password", account.Password));
            return _userConnectionString = connection.ConnectionString;
        }

        /// <summary>
        /// The database is whole when every lookup table holds its rows and the view answers.
        /// </summary>
        internal static void CheckDataBase(InventDataEntities context)
        {
            if (context.HardwareTypes.Count() != Enum.GetValues(typeof(rentaDor.Data.Enumerators.HardwareType)).Length
                || context.LicensingTypes.Count() != 2
                || !context.SoftwareCategories.Any()
                || !context.AgentStatuses.Any())
                throw new InvalidOperationException("the lookup tables are incomplete");
            context.SoftwareAgregations.Count();
        }

        private bool Run(OperationStep step, Action action, string result = "OK")
        {
            try
            {
                action();
                if (ProcessResults != null) ProcessResults(step, result);
                return true;
            }
            catch (Exception e)
            {
                if (ProcessResults != null) ProcessResults(step, "Error: " + e.Message);
                return false;
            }
        }

        private static InventDataEntities CreateContext(string connectionString)
        {
            return new InventDataEntities(new EntityConnectionStringBuilder
            {
                Metadata = "res://*/Model.InventModel.csdl|res://*/Model.InventModel.ssdl|res://*/Model.InventModel.msl",
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = connectionString
            }.ConnectionString);
        }
    }
}
