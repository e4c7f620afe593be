/*
 * Holds the server and database names and tracks whether both are filled in. Setting either name
 * recomputes IsErrorsClear, which runs the registered callback, before PropertyChanged is raised.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using rentaDor.Data.Abstractions;
using ScanOperations.Annotations;

namespace rentaDor.Data.Model
{
    public class ConnectionSettings : IConnectionSettings,INotifyPropertyChanged
    {
        private string _serverName;
        private string _dataBaseName;
        private string _connectionString;
        private bool _isErrorsClear;

        public string ServerName
        {
            get { return _serverName; }
            set
            {
                _serverName = value;
                CheckAllData();
                OnPropertyChanged("ServerName");
            }
        }

        public string DataBaseName
        {
            get { return _dataBaseName; }
            set
            {
                _dataBaseName = value;
                CheckAllData();
                OnPropertyChanged("DataBaseName");
            }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; OnPropertyChanged("ConnectionString"); }
        }

        public virtual void CheckAllData()
        {
            // Server "srv" with an empty database name gives false, and two non-empty names give
            // true. Only null and "" count as empty, so a name of spaces passes.
            IsErrorsClear = !String.IsNullOrEmpty(_serverName) && !String.IsNullOrEmpty(_dataBaseName);
        }

        public bool IsErrorsClear
        {
            get { return _isErrorsClear; }
            set
            {
                _isErrorsClear = value;
                // The callback runs on every assignment, even when the value is unchanged.
                if (IsErrorsClearChangeAction != null) IsErrorsClearChangeAction();
            }
        }

        public Action IsErrorsClearChangeAction { get; set; }

        protected virtual SqlConnectionStringBuilder CreateBuilder()
        {
            // MultipleActiveResultSets lets one connection keep several readers open at once.
            return new SqlConnectionStringBuilder()
            {
                DataSource = _serverName,
                InitialCatalog = _dataBaseName,
                MultipleActiveResultSets = true
            };
        }

        public virtual bool ConnectionTest()
        {
            // This version always returns true; it is virtual, so a derived class can replace it.
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied first, so an unsubscribe on another thread between the null
            // check and the call can't raise a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
