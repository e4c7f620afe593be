/*
 * Connection settings for a SQL Server login. Its data are complete once user name and password
 * are given; the connection string follows every change once server and database are named.
 */
using System;
using System.Data.SqlClient;

namespace rentaDor.Data.Model
{
    public class SqlAuthenticationConnection : ConnectionSettings
    {
        private string _username;
        private string _password;

        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                CheckAllData();
                OnPropertyChanged("Username");
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                CheckAllData();
                OnPropertyChanged("Password");
            }
        }

        public override void CheckAllData()
        {
            IsErrorsClear = !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_password);
            if (ServerName != null && DataBaseName != null) ConnectionString = CreateBuilder().ConnectionString;
        }

        protected override SqlConnectionStringBuilder CreateBuilder()
        {
            var builder = base.CreateBuilder();
            builder.UserID = _username ?? "";
            builder.Password = _password ?? "";
            return builder;
        }
    }
}
