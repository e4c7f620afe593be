/*
 * What a new database needs: the context's CreateDatabaseScript() makes the tables, keys and
 * cascades of the model, and the SoftwareAgregations view, which the model reads but cannot
 * create, follows it as a statement of its own.
 */
using System.Data.Entity.Core.EntityClient;
using rentaDor.Data.Implementation.Sqlite;

namespace rentaDor.Data.Model
{
    public static class InventModelSchema
    {
        /// <summary>
        /// Each catalogue row with its licensing type and category names and the licence rights
        /// of the licences that are not archived.
        /// </summary>
        public const string SoftwareAgregationsView =
            "CREATE VIEW SoftwareAgregations AS SELECT l.Id, l.ProgramVersion, l.Manufacturer, l.Name, l.TypeSoftware, l.InstallationCount, " +
            "(SELECT CAST(SUM(i.NumberRights) AS INTEGER) FROM LicenseProducts p JOIN LicenseInfoes i ON i.Id = p.LicenseInfoId " +
            "WHERE p.SoftwareLibraryId = l.Id AND i.IsArchive = 0) AS NumberRights, t.Name AS LicensongType, c.Name AS SoftwareCategory " +
            "FROM SoftwareLibraries l LEFT JOIN LicensingTypes t ON t.Id = l.LicensingTypeId LEFT JOIN SoftwareCategories c ON c.Id = l.SoftwareCategoryId";

        /// <summary>
        /// Builds the tables and the view in the empty database that the context connects to.
        /// </summary>
        public static void CreateDatabaseObjects(InventDataEntities context)
        {
            context.ExecuteStoreCommand(context.CreateDatabaseScript());
            context.ExecuteStoreCommand(SoftwareAgregationsView);
        }

        /// <summary>
        /// The same for an empty SQL Server database, given by a SqlClient connection string as
        /// Repository(string) takes it.
        /// </summary>
        public static void CreateDatabaseObjects(string sqlConnectionString)
        {
            var entityBuilder = new EntityConnectionStringBuilder { Metadata = Repository.meta, Provider = "System.Data.SqlClient", ProviderConnectionString = sqlConnectionString };
            using (var context = new InventDataEntities(entityBuilder.ConnectionString))
                CreateDatabaseObjects(context);
        }
    }
}
