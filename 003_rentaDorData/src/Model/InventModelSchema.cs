/*
 * What a new database needs beside the tables: the context's CreateDatabaseScript() makes the
 * tables, keys and cascades of the model, and this view, which the model reads as
 * SoftwareAgregations but cannot create, follows it as a statement of its own.
 */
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
    }
}
