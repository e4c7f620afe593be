/*
 * The T-SQL that database creation runs on SQL Server itself: the creating login's right to create
 * a database, the database, and the working SQL account with its user in the new database. Values
 * are passed as parameters; the names that T-SQL can't take as parameters are quoted by the
 * server's QUOTENAME.
 */
using System.Data.SqlClient;

namespace DataBaseOperations.Helper
{
    internal static class SqlServerScripts
    {
        internal const string CanCreateDataBase = "SELECT HAS_PERMS_BY_NAME(NULL, NULL, 'CREATE ANY DATABASE')";

        internal const string CreateDataBase =
            "DECLARE @sql nvarchar(max) = N'CREATE DATABASE ' + QUOTENAME(@name); EXEC (@sql);";

        internal const string CreateWorkingAccount = @"
IF SUSER_ID(@login) IS NULL
BEGIN
    DECLARE @login_sql nvarchar(max) = N'CREATE LOGIN ' + QUOTENAME(@login) + N' WITH PASSWORD = ' + QUOTENAME(@password, '''');
    EXEC (@login_sql);
END
IF NOT EXISTS (SELECT 1 FROM sys.database_principals WHERE sid = SUSER_SID(@login))
BEGIN
    DECLARE @user_sql nvarchar(max) = N'CREATE USER ' + QUOTENAME(@login) + N' FOR LOGIN ' + QUOTENAME(@login);
    EXEC (@user_sql);
    EXEC sp_addrolemember N'db_datareader', @login;
    EXEC sp_addrolemember N'db_datawriter', @login;
END";

        internal static object Execute(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
