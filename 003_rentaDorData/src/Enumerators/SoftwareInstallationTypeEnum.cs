/*
 * The kind of a scanned software item, stored as SoftwareLibrary.TypeSoftware; 0 there means all
 * kinds in the count and select filters.
 */
namespace rentaDor.Data.Enumerators
{
    public enum SoftwareInstallationTypeEnum
    {
        OperationSystem = 1,
        Program = 2,
        Update = 3
    }
}
