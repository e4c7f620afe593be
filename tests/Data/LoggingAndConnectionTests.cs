/*
 * The data library's jobs that need no database: its log files and the connection settings of the
 * database-creation form.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using Xunit;

namespace rentaDor.Tests
{
    public class LoggingAndConnectionTests
    {
        [Fact]
        public void LogLinesGoToTheFileOfTheirTypeBesideTheProgram()
        {
            // The program's folder ends in a separator, as LogDirectory needs; the test host's may not.
            var folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // LogDirectory is static, so this setting holds for every later WriteLog in the
            // process.
            Logging.LogDirectory = folder;
            // A fresh GUID makes the message unique, so the Contains checks cannot pass on lines
            // left in these files by earlier runs.
            var message = Guid.NewGuid().ToString();
            Logging.WriteLog(LogTypeEnum.Info, message);
            Logging.WriteLog(LogTypeEnum.LogEvents, message);

            Assert.Contains(message, File.ReadAllText(Path.Combine(folder, "log.txt")));
            // Info lines go to the fixed log.txt. LogEvents lines go to a file whose name carries
            // the current date as yyyy.MM.dd.
            Assert.Contains(message, File.ReadAllText(Path.Combine(folder, $"logEvents_{DateTime.Now:yyyy.MM.dd}.txt")));
        }

        [Fact]
        public void ConnectionSettingsFollowTheLoginOfTheForm()
        {
            var changes = 0;
            // The initializer assigns IsErrorsClearChangeAction last, so the two empty assignments
            // before it are not counted. Only the two assignments below count, which makes changes
            // 2. With only Username filled the form still has errors; filling Password clears
            // them.
            var account = new SqlAuthenticationConnection { Username = "", Password = "", IsErrorsClearChangeAction = () => changes++ };
            account.Username = "sa";
            Assert.False(account.IsErrorsClear);
            account.Password = "secret";
            Assert.True(account.IsErrorsClear);
            Assert.Equal(2, changes);

            // Each generated string is parsed back by the builder, so the checks compare parsed
            // values and do not depend on key order or spelling.
            var sql = new SqlConnectionStringBuilder(new SqlAuthenticationConnection { ServerName = @".\SQLEXPRESS", DataBaseName = "InventData", Username = "sa", Password = "secret" }.ConnectionString);
            var windows = new SqlConnectionStringBuilder(new WindowsConnection { ServerName = @".\SQLEXPRESS", DataBaseName = "InventData" }.ConnectionString);
            // The SQL login gives IntegratedSecurity false with the given user and password. The
            // Windows connection below gives IntegratedSecurity true and also turns on
            // MultipleActiveResultSets.
            Assert.Equal(new object[] { @".\SQLEXPRESS", "InventData", false, "sa", "secret" }, new object[] { sql.DataSource, sql.InitialCatalog, sql.IntegratedSecurity, sql.UserID, sql.Password });
            Assert.Equal(new object[] { @".\SQLEXPRESS", "InventData", true, true }, new object[] { windows.DataSource, windows.InitialCatalog, windows.IntegratedSecurity, windows.MultipleActiveResultSets });
        }
    }
}
