/*
 * The kind of licence key the program runs under.
 */
namespace rentaDor.Enumerators
{
    public enum InventoryLicenseType
    {
        Demo
    }
}
