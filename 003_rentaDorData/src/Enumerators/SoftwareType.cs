/*
 * The software types as SoftwareLibrary.TypeSoftware holds them; the member names are the keys of
 * the SoftwareType resources, and Software stands for an unset type.
 */
namespace rentaDor.Data.Enumerators
{
    public enum SoftwareType
    {
        Software = 0,
        OperationSystem = 1,
        Program = 2,
        Update = 3
    }
}
