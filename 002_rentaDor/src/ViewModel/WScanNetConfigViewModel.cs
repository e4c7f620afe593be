/*
 * Backs the network scan settings dialog, where the user chooses a scan of one address, an address
 * range or a domain. The start address is edited in Ip00–Ip03 and the end address in Ip10–Ip13,
 * one string per octet. The fields are seeded from static values on ScanNetViewModel. ScanNetRun
 * writes them back there, puts the range in order, sets ScanNetType and NeedScanRun, and closes
 * the dialog. The scan is therefore handed over through that shared static state and is not
 * started here.
 */
using rentaDor.Helpers;
using rentaDor.View;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace rentaDor.ViewModel 
{
    internal class WScanNetConfigViewModel : INotifyPropertyChanged
    {
        #region  Свойства

        public enum IPClass
        {
            ClassA = 0,
            ClassB = 1,
            ClassC = 2,
            Undefined = 3
        }

        private Visibility _visip0; 
        public Visibility VisIp0
        {
            get
            {
               return _visip0;
            }
            set
            {
                _visip0 = value;
                OnPropertyChanged("VisIp0");
            }
        }

        private Visibility _visip1;
        public Visibility VisIp1
        {
            get
            {
               return _visip1;
            }
            set
            {
                _visip1 = value;
                OnPropertyChanged("VisIp1");
            }
        }

        /// <summary>
        /// The three radio flags set ScanType only when they become true, so ScanType follows
        /// whichever button was checked last, and clearing a flag leaves it unchanged. The values
        /// are 0 for one address, 1 for a range and 2 for a domain.
        /// </summary>
        private bool _rbcheckoneip; 
        public bool RBCheckOneIp
        {
            get { return _rbcheckoneip; }
            set {
                _rbcheckoneip = value;
                OnPropertyChanged("RBCheckOneIp");
                if (_rbcheckoneip)
                    ScanType = 0; }
        }

        private bool _rbcheckdiapip;
        public bool RBCheckDiapIp
        {
            get { return _rbcheckdiapip; }
            set {
                _rbcheckdiapip = value;
                OnPropertyChanged("RBCheckDiapIp");
                if (_rbcheckdiapip)
                    ScanType = 1;
                }
        }

        private bool _rbcheckdomain;
        public bool RBCheckDomain
        {
            get { return _rbcheckdomain; }
            set {
                _rbcheckdomain = value;
                OnPropertyChanged("RBCheckDomain");
                if (_rbcheckdomain)
                    ScanType = 2; }
        }

        private string _ip00;
        public string Ip00
        {
            get { return _ip00; }
            set
            {
                _ip00 = value;
                OnPropertyChanged("Ip00");
            }
        }

        private string _ip01;
        public string Ip01
        {
            get { return _ip01; }
            set
            {
                _ip01 = value;
                OnPropertyChanged("Ip01");
            }
        }

        private string _ip02;
        public string Ip02
        {
            get { return _ip02; }
            set
            {
                _ip02 = value;
                OnPropertyChanged("Ip02");
            }
        }

        private string _ip03;
        public string Ip03
        {
            get { return _ip03; }
            set
            {
                _ip03 = value;
                OnPropertyChanged("Ip03");
            }
        }

        private string _ip10;
        public string Ip10
        {
            get { return _ip10; }
            set
            {
                _ip10 = value;
                OnPropertyChanged("Ip10");
            }
        }

        private string _ip11;
        public string Ip11
        {
            get { return _ip11; }
            set
            {
                _ip11 = value;
                OnPropertyChanged("Ip11");
            }
        }

        private string _ip12;
        public string Ip12
        {
            get { return _ip12; }
            set
            {
                _ip12 = value;
                OnPropertyChanged("Ip12");
            }
        }

        private string _ip13;
        public string Ip13
        {
            get { return _ip13; }
            set
            {
                _ip13 = value;
                OnPropertyChanged("Ip13");
            }
        }
       
        /// <summary>
        /// ScanType raises no change notification. It is read only when ScanNetRun copies it to
        /// ScanNetViewModel.ScanNetType.
        /// </summary>
        public int ScanType { get; set; }

        public ICommand CommandChangeScanType { get; set; }
        public ICommand CommandScanNetRun { get; set; }
        public ICommand CommandScanNetCancel { get; set; }

        #endregion

        public WScanNetConfigViewModel()
        {
            CommandChangeScanType = new Command(arg => ChangeScanType());
            CommandScanNetRun = new Command(arg => ScanNetRun());
            CommandScanNetCancel = new Command(arg => ScanNetCancel());
            SetDefaultScanNetConfig();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public static event PropertyChangedEventHandler StaticPropertyChanged;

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
        /// <summary>
        /// The dialog defaults to a range scan with both address rows shown, so ScanType starts at
        /// 1.
        /// </summary>
        public void SetDefaultScanNetConfig()
        {
            RBCheckDiapIp = true;

            VisIp0 = Visibility.Visible;
            VisIp1 = Visibility.Visible;

            Ip00 = ScanNetViewModel.Ip00;
            Ip01 = ScanNetViewModel.Ip01;
            Ip02 = ScanNetViewModel.Ip02;
            Ip03 = ScanNetViewModel.Ip03;

            Ip10 = ScanNetViewModel.Ip00;
            Ip11 = ScanNetViewModel.Ip11;
            Ip12 = ScanNetViewModel.Ip12;
            Ip13 = ScanNetViewModel.Ip13;
        }

        /// <summary>
        /// One address shows only the first row, a range shows both rows, and a domain hides both.
        /// If no flag is set, the visibility stays as it was.
        /// </summary>
        private void ChangeScanType()
        {

            if (RBCheckOneIp)
            {
                VisIp0 = Visibility.Visible;
                VisIp1 = Visibility.Collapsed;
            }
            else if (RBCheckDiapIp)
            {
                VisIp0 = Visibility.Visible;
                VisIp1 = Visibility.Visible;
            }
            else if (RBCheckDomain)
            {
                VisIp0 = Visibility.Collapsed;
                VisIp1 = Visibility.Collapsed;
            }

        }

        public void ScanNetRun()
        {
            ScanNetViewModel.Ip00 = Ip00;
            ScanNetViewModel.Ip01 = Ip01;

            // The end address reuses the start's first two octets, so the Ip10 and Ip11 values
            // from the dialog are not copied.
            ScanNetViewModel.Ip10 = Ip00;
            ScanNetViewModel.Ip11 = Ip01;

            // Swaps the ends so the range runs upward, comparing the third octet first and the
            // fourth only on a tie. For start x.x.5.20 and end x.x.3.10, 5 > 3 swaps both octets,
            // giving 3.10 to 5.20. For 7.40 and 7.10, only the fourth octets swap, giving 7.10 to
            // 7.40. A null octet counts as 0. The comparison runs only for a range scan, and the
            // ends are left as entered when an octet is empty or non-numeric.
            int s2 = 0, e2 = 0, s3 = 0, e3 = 0;
            var isValidRange = ScanType == 1
                && ScanNetViewModel.TryOctet(Ip02, out s2) && ScanNetViewModel.TryOctet(Ip12, out e2)
                && ScanNetViewModel.TryOctet(Ip03, out s3) && ScanNetViewModel.TryOctet(Ip13, out e3);
            if (isValidRange && s2 == e2)
            {
                if (s3 > e3)
                {
                    string last = Ip03;
                    Ip03 = Ip13;
                    Ip13 = last;
                }
            }
            else
            if (isValidRange && s2 > e2)
            {
                string last = Ip02;
                string last2 = Ip03;
                Ip02 = Ip12;
                Ip12 = last;

                Ip03 = Ip13;
                Ip13 = last2;
            }

            ScanNetViewModel.Ip02 = Ip02;
            ScanNetViewModel.Ip03 = Ip03;
            ScanNetViewModel.Ip12 = Ip12;
            ScanNetViewModel.Ip13 = Ip13;
            ScanNetViewModel.ScanNetType = ScanType;
            // This flag is set last, after every address field and the scan type are written, so
            // all values are in place once it is true.
            ScanNetViewModel.NeedScanRun = true;

            // Closes whichever window is last in the application's window list, which dismisses
            // this dialog when it is the most recently opened window. Cancel does the same without
            // copying any values back.
            Window currentWindow = System.Windows.Application.Current.Windows[Application.Current.Windows.Count - 1];
            currentWindow?.Close();
        }


        public void ScanNetCancel()
        {
            System.Windows.Application.Current.Windows[Application.Current.Windows.Count - 1].Close();
        }
        #endregion
    }
}
