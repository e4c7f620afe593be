/*
 * How a login connects to SQL Server in the database-creation wizard.
 */
namespace rentaDor.Enumerators
{
    public enum DataBaseAuthentication
    {
        WindowsAuthentication,
        SqlAuthentication
    }
}
