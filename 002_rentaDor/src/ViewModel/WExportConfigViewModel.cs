/*
 * Backs the export dialog, where the login and password are bound to UserName and Password. Every
 * assignment to either recomputes ExportButtonEnabled from both backing fields. Running
 * CommandExportRun sets NeedExport and closes a window, so NeedExport is how this instance reports
 * that export was asked for. A static change event sits beside the instance one and is raised with
 * no sender.
 */
using System.ComponentModel;
using System.Windows.Input;
using rentaDor.Helpers;
using System.Windows;
using rentaDor.Model;

namespace rentaDor.ViewModel
{
    internal class WExportConfigViewModel : INotifyPropertyChanged
    {
        #region [x] === ПОЛЯ ===
            #region [ ] ExportButtonEnabled
        private bool _exportButtonEnabled;

        #endregion

            #region [ ] Login
        private string _userName;

        #endregion

            #region [ ] Password
        private string _password;

        #endregion

        #endregion

        /// <summary>
        /// This is a plain field, so it raises no change notification; only ExportRun sets it, and
        /// only to true.
        /// </summary>
        public bool NeedExport = false;

        #region [x] === СВОЙСТВА ===

            #region [ ] ExportButtonEnabled
        public bool ExportButtonEnabled
        {
            get => _exportButtonEnabled;
            set
            {
                _exportButtonEnabled = value;
                OnPropertyChanged(nameof(ExportButtonEnabled));
            }
        }
            #endregion

            #region [ ] Login
        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                OnPropertyChanged(nameof(UserName));
                // The check runs after the field is stored because SetScanButtonEnabled reads
                // _userName and _password, not the incoming value.
                SetScanButtonEnabled();
            }
        }
            #endregion

            #region [ ] Password
        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged(nameof(Password));
                SetScanButtonEnabled();
            }
        }
            #endregion
        #endregion

        #region [x] === КОМАНДЫ ===

            #region [ ] CommandExportRun
        public ICommand CommandExportRun { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        public static event PropertyChangedEventHandler StaticPropertyChanged;
        #endregion
        #endregion

        public WExportConfigViewModel()
        {
            // The command parameter is ignored.
            CommandExportRun = new Command(arg => ExportRun());
            SetDefaultExportConfig();
            
        }

        //Обновление данных в представлении
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public static void OnStaticPropertyChanged(string name)
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }

        public void SetDefaultExportConfig()
        {

        }

        public void SetScanButtonEnabled()
        {
            // Null and empty both count as missing, but whitespace does not: UserName "admin" with
            // Password "" gives false, and Password " " gives true.
            if (string.IsNullOrEmpty(_userName) || string.IsNullOrEmpty(_password))
            {
                ExportButtonEnabled = false;
            }
            else
            {
                ExportButtonEnabled = true;
            }
        }

        public void ExportRun()
        {
            // The window to close is found by position, as the last entry in
            // Application.Current.Windows, not through a reference held here.
            var lastWindow = Application.Current.Windows[Application.Current.Windows.Count - 1];
            if (lastWindow != null)
            {
                // The flag is set before Close, so it is already true when the window's closing
                // handlers run.
                NeedExport = true;
                lastWindow.Close();
            }
        }
    }
}
