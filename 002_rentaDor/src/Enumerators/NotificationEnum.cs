/*
 * The prompts the main window shows in its shared notification window.
 */
namespace rentaDor.Enumerators
{
    public enum NotificationEnum
    {
        SignIn,
        Registration,
        InventoryLicense,
        CreateDataBase
    }
}
