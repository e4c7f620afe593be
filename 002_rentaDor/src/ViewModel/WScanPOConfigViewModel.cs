/*
 * Backs the software scan credentials dialog, holding the user name, password and domain and
 * enabling the scan button only when all three are non-empty. Defaults come from static fields on
 * MainWindowViewModel. The domain list is read from the "Domains" application resource, and when
 * the list has entries its first entry's Value replaces the default domain. ScanRun writes the
 * entered credentials back to those static fields and then opens WScanPOView as a modal window.
 */
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.View;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace rentaDor.ViewModel
{
    internal class WScanPOConfigViewModel : INotifyPropertyChanged
    {
        #region  Свойства

        private bool _scanButtonEnabled;
        public bool ScanButtonEnabled
        {
            get { return _scanButtonEnabled; }
            set
            {
                _scanButtonEnabled = value;
                OnPropertyChanged("ScanButtonEnabled");
            }
        }

        /// <summary>
        /// Each of the three credential setters recomputes ScanButtonEnabled, so the button state
        /// follows every edit.
        /// </summary>
        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
                SetScanButtonEnabled();
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                OnPropertyChanged("Password");
                SetScanButtonEnabled();
            }
        }

        private string _domainName;
        public string DomainName
        {
            get { return _domainName; }
            set
            {
                _domainName = value;
                OnPropertyChanged("DomainName");
                SetScanButtonEnabled();
            }
        }

        private DomainData _selectedItem;

        private int _selectedIndex;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; OnPropertyChanged("SelectedIndex"); }
        }

        /// <summary>
        /// Expects a List&lt;DomainData&gt; stored under the "Domains" key in the application
        /// resources. The cast throws InvalidCastException for any other type.
        /// </summary>
        public List<DomainData> Domain
        {
            get
            {
                OnPropertyChanged("DomainName");
                return (List<DomainData>)System.Windows.Application.Current.Resources["Domains"];
            }
        }

        public ICommand CommandKeyUp { get; set; }
        public ICommand CommandSelection { get; set; }
        public ICommand CommandScanRun { get; set; }

        #endregion

        public WScanPOConfigViewModel()
        {
            // When exactly two windows are open, the last one in the application's window list is
            // hidden before this dialog's state is set up.
            if (Application.Current.Windows.Count == 2)
                System.Windows.Application.Current.Windows[Application.Current.Windows.Count - 1].Hide();

            CommandScanRun = new Command(arg => ScanRun());
            SetDefaultScanPOConfig();

            CommandSelection = new Command(Selection);
            CommandKeyUp = new Command(KeyUp);

            // This runs after SetDefaultScanPOConfig, so a non-empty domain list overrides the
            // stored default domain name with its first entry's Value.
            if(Domain.Count > 0)
            {
                SelectedIndex = 0;
                DomainName = Domain[SelectedIndex].Value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public static event PropertyChangedEventHandler StaticPropertyChanged;

        private void KeyUp(object par)
        {
            // Whatever the view passes becomes the domain name through its ToString text, and null
            // is ignored.
            if (par != null)
            {
                string str = par.ToString();
                DomainName = str;
            }
        }

        private void Selection(object par)
        {
            if (par != null)
            {
                // The parameter must be a DomainData, otherwise the cast throws. Selection copies
                // the entry's Value, as the constructor does.
                DomainData dd = (DomainData)par;
                DomainName = dd.Value;
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public static void OnStaticPropertyChanged(string name)
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }

        #region Обработчики событий
        public void SetDefaultScanPOConfig()
        {
            UserName = MainWindowViewModel.ScanSoftwareUserName;
            // The password is cleared every time the dialog opens. The scan button therefore stays
            // disabled until a password is typed, even when a user name and domain were
            // remembered.
            Password = "";
            DomainName = MainWindowViewModel.ScanSoftwareDomainName;
        }

        public void SetScanButtonEnabled()
        {
            // Reads the backing fields, so while SetDefaultScanPOConfig assigns them one by one
            // the button stays disabled until all three are set.
            if (string.IsNullOrEmpty(_userName) ||
                string.IsNullOrEmpty(_password) ||
                string.IsNullOrEmpty(_domainName))
            {
                ScanButtonEnabled = false;
            }
            else
            {
                ScanButtonEnabled = true;
            }
        }

        public void ScanRun()
        {
            MainWindowViewModel.ScanSoftwareUserName = UserName;
            MainWindowViewModel.ScanSoftwarePassword = Password;
            MainWindowViewModel.ScanSoftwareDomainName = DomainName;

            List<string> OptionList = new List<string>
            {
                 MainWindowViewModel.ScanSoftwareUserName,
                 MainWindowViewModel.ScanSoftwarePassword,
                 MainWindowViewModel.ScanSoftwareDomainName
            };

            WScanPOView ww = new WScanPOView();
            ww.Owner = System.Windows.Application.Current.MainWindow;
            ww.WindowState = WindowState.Normal;
            ww.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ww.CanMove = true;
            ww.ResizeMode = ResizeMode.NoResize;
            // The result window is 300 units shorter than the main window's current height and is
            // centred on the main window. ShowDialog blocks until the user closes it.
            ww.Height = System.Windows.Application.Current.MainWindow.ActualHeight - 300;
            Thread.Sleep(100);
            ww.ShowDialog();
        }

        #endregion
    }
}
