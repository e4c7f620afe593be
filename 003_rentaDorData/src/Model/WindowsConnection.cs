/*
 * Connection settings for a Windows (integrated security) login. The connection string follows
 * the server and database names once both are given.
 */
using System.Data.SqlClient;

namespace rentaDor.Data.Model
{
    public class WindowsConnection : ConnectionSettings
    {
        public override void CheckAllData()
        {
            base.CheckAllData();
            if (IsErrorsClear) ConnectionString = CreateBuilder().ConnectionString;
        }

        protected override SqlConnectionStringBuilder CreateBuilder()
        {
            var builder = base.CreateBuilder();
            builder.IntegratedSecurity = true;
            return builder;
        }
    }
}
