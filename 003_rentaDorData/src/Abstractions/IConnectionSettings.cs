/*
 * Where and how to reach the SQL Server database: server, database and the connection string of
 * the chosen login.
 */
namespace rentaDor.Data.Abstractions
{
    public interface IConnectionSettings
    {
        string ServerName { get; set; }
        string DataBaseName { get; set; }
        string ConnectionString { get; set; }
        bool IsErrorsClear { get; }
        bool ConnectionTest();
    }
}
