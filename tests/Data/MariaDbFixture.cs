/*
 * The SQL Server stand-in for tests: MariaDB (Debian's mariadb-server). The first fixture starts one
 * mariadbd for the whole run, on 127.0.0.1 at a free port with a data folder of its own, and the
 * run's end stops it and deletes the folder. Each fixture owns one database and builds its tables
 * as a new product database is built, by InventModelSchema.CreateDatabaseObjects(context). EF reaches MariaDB through the served MySql.Data.Entity
 * provider, registered by MariaDbConfiguration with MariaDbQueryRewriter for two query forms it
 * lacks, over the library's own model with only the SSDL's Provider and ProviderManifestToken swapped.
 * Another test class gets a database of its own from a fixture that names it:
 *     public class LicenceDbFixture : MariaDbFixture { public LicenceDbFixture() : base("licences") { } }
 *     public class LicenceTests : IClassFixture<LicenceDbFixture> { ... fixture.CreateDatabase(); new Repository(fixture.CreateContext()) ... }
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.Interception;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using MySql.Data.MySqlClient;
using rentaDor.Data.Model;

namespace rentaDor.Tests
{
    public class MariaDbConfiguration : DbConfiguration
    {
        public MariaDbConfiguration()
        {
            SetProviderFactory("MySql.Data.MySqlClient", new MySqlClientFactory());
            SetProviderServices("MySql.Data.MySqlClient", new MySqlProviderServices());
            AddInterceptor(new MariaDbQueryRewriter());
        }
    }

    /// <summary>
    /// Restates for MySql.Data.Entity 6.9.5 two query forms that SQL Server runs and it cannot:
    /// Contains with a parameter, which EF states as IndexOf(parameter, text) > 0 and the provider
    /// writes as LIKE '%parameter name%', gets the parameter through CONCAT;
    /// INTERSECT, which it lacks, becomes the distinct left rows that some right row equals.
    /// </summary>
    public class MariaDbQueryRewriter : DefaultExpressionVisitor, IDbCommandTreeInterceptor
    {
        public void TreeCreated(DbCommandTreeInterceptionContext interceptionContext)
        {
            if (interceptionContext.Result is DbQueryCommandTree query && query.DataSpace == DataSpace.CSpace)
                interceptionContext.Result = new DbQueryCommandTree(query.MetadataWorkspace, query.DataSpace, query.Query.Accept(this));
        }

        public override DbExpression Visit(DbFunctionExpression expression)
        {
            if (expression.Function.FullName != "Edm.IndexOf") return base.Visit(expression);
            return expression.Function.Invoke(expression.Arguments.Select(argument =>
                argument is DbParameterReferenceExpression ? argument.Concat(DbExpression.FromString("")) : VisitExpression(argument)));
        }

        public override DbExpression Visit(DbIntersectExpression expression)
        {
            var left = VisitExpression(expression.Left).BindAs("IntersectLeft");
            var right = VisitExpression(expression.Right).BindAs("IntersectRight");
            var leftRow = ((CollectionType)left.Expression.ResultType.EdmType).TypeUsage.EdmType as RowType;
            var rightRow = ((CollectionType)right.Expression.ResultType.EdmType).TypeUsage.EdmType as RowType;
            var same = leftRow == null ? left.Variable.Equal(right.Variable)
                : leftRow.Properties.Zip(rightRow.Properties, (l, r) => (DbExpression)left.Variable.Property(l.Name).Equal(right.Variable.Property(r.Name))).Aggregate((a, b) => a.And(b));
            return left.Filter(right.Any(same)).Distinct();
        }
    }

    public class MariaDbFixture : IDisposable
    {
        private static readonly Lazy<int> Port = new Lazy<int>(StartServer);
        private static readonly Lazy<MetadataWorkspace> Workspace = new Lazy<MetadataWorkspace>(LoadWorkspace);

        public MariaDbFixture() : this("rentador_data")
        {
        }

        protected MariaDbFixture(string databaseName)
        {
            DatabaseName = databaseName;
            CreateDatabase();
        }

        public string DatabaseName { get; }

        public string ConnectionString => $"Server=127.0.0.1;Port={Port.Value};User Id=root;Database={DatabaseName};ConnectionReset=true;CharacterSet=utf8mb4;";

        /// <summary>
        /// Drops this fixture's database and builds it anew, empty.
        /// </summary>
        public void CreateDatabase()
        {
            Execute($"DROP DATABASE IF EXISTS {DatabaseName}");
            Execute($"CREATE DATABASE {DatabaseName}");
            using (var context = CreateContext())
                InventModelSchema.CreateDatabaseObjects(context);
        }

        /// <summary>
        /// A new context over this database, as Repository(InventDataEntities) takes it.
        /// </summary>
        public InventDataEntities CreateContext() =>
            new InventDataEntities(new EntityConnection(Workspace.Value, Connection(ConnectionString), true));

        public void Dispose() => Execute($"DROP DATABASE IF EXISTS {DatabaseName}");

        private static MySqlConnection Connection(string connectionString)
        {
            var connection = new MySqlConnection(connectionString);
            // Connector/NET reads each column, warnings included, in its own character set and
            // knows no encoding for the utf8mb3 of MariaDB's nvarchar: results come as utf8mb4.
            connection.StateChange += (sender, e) =>
            {
                if (e.CurrentState != ConnectionState.Open) return;
                using (var command = new MySqlCommand("SET NAMES utf8mb4", connection))
                    command.ExecuteNonQuery();
            };
            return connection;
        }

        private void Execute(string sql)
        {
            using (var connection = Connection($"Server=127.0.0.1;Port={Port.Value};User Id=root;Pooling=false;"))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static MetadataWorkspace LoadWorkspace()
        {
            Func<string, string> model = name =>
            {
                using (var reader = new StreamReader(typeof(InventDataEntities).Assembly.GetManifestResourceStream("Model.InventModel." + name)))
                    return reader.ReadToEnd();
            };
            Func<string, XmlReader[]> read = text => new[] { XmlReader.Create(new StringReader(text)) };
            var ssdl = model("ssdl").Replace("Provider=\"System.Data.SqlClient\" ProviderManifestToken=\"2008\"",
                "Provider=\"MySql.Data.MySqlClient\" ProviderManifestToken=\"5.5\"");
            var edm = new EdmItemCollection(read(model("csdl")));
            var store = new StoreItemCollection(read(ssdl));
            var mapping = new StorageMappingItemCollection(edm, store, read(model("msl")));
            return new MetadataWorkspace(() => edm, () => store, () => mapping);
        }

        private static int StartServer()
        {
            DbConfiguration.SetConfiguration(new MariaDbConfiguration());
            var folder = Path.Combine(Path.GetTempPath(), "rentaDor-mariadb-" + Process.GetCurrentProcess().Id);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            var data = Path.Combine(folder, "data");
            var user = "--user=" + Environment.UserName;
            using (var install = Process.Start(new ProcessStartInfo("mariadb-install-db", $"--no-defaults --datadir={data} {user} --skip-test-db")
                { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                install.StandardOutput.ReadToEnd();
                install.WaitForExit();
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // A shell starts mariadbd and stops it, deleting its folder, once this test process is gone.
            var server = $"{(File.Exists("/usr/sbin/mariadbd") ? "/usr/sbin/mariadbd" : "mariadbd")} --no-defaults --datadir={data} {user} " +
                $"--bind-address=127.0.0.1 --port={port} --socket={folder}/mariadb.sock --pid-file={folder}/mariadb.pid " +
                $"--log-error={folder}/error.log --skip-grant-tables --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS";
            var watcher = Process.Start(new ProcessStartInfo("sh", $"-c \"{server} & s=$!; while kill -0 {Process.GetCurrentProcess().Id} 2>/dev/null; " +
                $"do sleep 1; done; kill $s; wait $s; rm -rf {folder}\"") { UseShellExecute = false });

            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    using (var connection = new MySqlConnection($"Server=127.0.0.1;Port={port};User Id=root;"))
                        connection.Open();
                    return port;
                }
                catch (MySqlException) when (attempt < 300 && !watcher.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
