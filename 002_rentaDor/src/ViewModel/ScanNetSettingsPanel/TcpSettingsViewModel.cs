/*
 * TCP scan settings panel. Three radio flags choose one address, a range or the domain, and store
 * 0, 1 or 2 in ScanType. Two visibility flags show the start and end address rows, and eight
 * string octets hold those addresses. Defaults come from static fields of ScanNetViewModel.
 * ScanNetRun orders the range, writes it back with the scan type, sets NeedScanRun and calls
 * StartScanAction. The cancel and busy-indicator properties are static, so all instances share
 * them through StaticPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using rentaDor.Abstractions;
using rentaDor.Helpers;


namespace rentaDor.ViewModel.ScanNetSettingsPanel
{
    public class TcpSettingsViewModel : BaseViewModel, IScanNetSettingsPanel
    {
        public enum IPClass
        {
            ClassA = 0,
            ClassB = 1,
            ClassC = 2,
            Undefined = 3,
        };

        /// <summary>
        /// Commands are wired before the defaults load, and the defaults switch the panel to range
        /// mode.
        /// </summary>
        public TcpSettingsViewModel()
        {
            CommandChangeScanType = new Command(arg => ChangeScanType());
            CommandScanNetRun = new Command(arg => ScanNetRun());
            CommandScanNetCancel = new Command(arg => ScanNetCancel());
            SetDefaultScanNetConfig();
        }

        #region Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Action StartScanAction { get; set; }
        public Action EndScanAction { get; set; }

        #endregion

        #region View properties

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
        /// Setting true stores ScanType 0; setting false leaves ScanType unchanged, so the last
        /// flag set to true decides the type.
        /// </summary>
        public bool RBCheckOneIp
        {
            get
            {
                return _rbcheckoneip;
            }
            set
            {
                _rbcheckoneip = value;
                OnPropertyChanged("RBCheckOneIp");
                if (_rbcheckoneip)
                {
                    ScanType = 0;
                }
            }
        }

        /// <summary>
        /// True stores ScanType 1 (address range); false changes nothing.
        /// </summary>
        public bool RBCheckDiapIp
        {
            get
            {
                return _rbcheckdiapip;
            }
            set
            {
                _rbcheckdiapip = value;
                OnPropertyChanged("RBCheckDiapIp");
                if (_rbcheckdiapip)
                {
                    ScanType = 1;
                }
            }
        }

        /// <summary>
        /// True stores ScanType 2 (domain); false changes nothing.
        /// </summary>
        public bool RBCheckDomain
        {
            get
            {
                return _rbcheckdomain;
            }
            set
            {
                _rbcheckdomain = value;
                OnPropertyChanged("RBCheckDomain");
                if (_rbcheckdomain)
                {
                    ScanType = 2;
                }
            }
        }

        /// <summary>
        /// Ip00 to Ip03 are the octets of the start or single address, and Ip10 to Ip13 those of
        /// the end address. They are kept as text for binding, and only the last two of each are
        /// converted to numbers in ScanNetRun.
        /// </summary>
        public string Ip00
        {
            get
            {
                return _ip00;
            }
            set
            {
                _ip00 = value;
                OnPropertyChanged("Ip00");
            }
        }

        public string Ip01
        {
            get
            {
                return _ip01;
            }
            set
            {
                _ip01 = value;
                OnPropertyChanged("Ip01");
            }
        }

        public string Ip02
        {
            get
            {
                return _ip02;
            }
            set
            {
                _ip02 = value;
                OnPropertyChanged("Ip02");
            }
        }

        public string Ip03
        {
            get
            {
                return _ip03;
            }
            set
            {
                _ip03 = value;
                OnPropertyChanged("Ip03");
            }
        }

        public string Ip10
        {
            get
            {
                return _ip10;
            }
            set
            {
                _ip10 = value;
                OnPropertyChanged("Ip10");
            }
        }

        public string Ip11
        {
            get
            {
                return _ip11;
            }
            set
            {
                _ip11 = value;
                OnPropertyChanged("Ip11");
            }
        }

        public string Ip12
        {
            get
            {
                return _ip12;
            }
            set
            {
                _ip12 = value;
                OnPropertyChanged("Ip12");
            }
        }

        public string Ip13
        {
            get
            {
                return _ip13;
            }
            set
            {
                _ip13 = value;
                OnPropertyChanged("Ip13");
            }
        }

        public string ScanNetStatusString
        {
            get
            {
                return _scanNetStatusString;
            }
            set
            {
                _scanNetStatusString = value;
                OnPropertyChanged("ScanNetStatusString");
            }
        }

        /// <summary>
        /// Static, and announced through StaticPropertyChanged so bindings to the static property
        /// update; every instance shares one value.
        /// </summary>
        public static Visibility BScanNetCancelVis
        {
            get
            {
                return _bScanNetCancelVis;
            }
            set
            {
                _bScanNetCancelVis = value;
                OnStaticPropertyChanged("BScanNetCancelVis");
            }
        }

        public static Visibility TScanNetCancelVis
        {
            get
            {
                return _tScanNetCancelVis;
            }
            set
            {
                _tScanNetCancelVis = value;
                OnStaticPropertyChanged("TScanNetCancelVis");
            }
        }

        /// <summary>
        /// Shared busy-indicator state, static like the cancel flags, so any instance can change it
        /// for the whole window.
        /// </summary>
        public static bool MainBusyIndicatorEnabled
        {
            get
            {
                return _mainBusyIndicatorEnabled;
            }
            set
            {
                _mainBusyIndicatorEnabled = value;
                OnStaticPropertyChanged("MainBusyIndicatorEnabled");
            }
        }

        public static String MainBusyIndicatorContent
        {
            get
            {
                return _mainBusyIndicatorContent;
            }
            set
            {
                _mainBusyIndicatorContent = value;
                OnStaticPropertyChanged("MainBusyIndicatorContent");
            }
        }

        

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        public static event PropertyChangedEventHandler StaticPropertyChanged;

        /// <summary>
        /// A null sender marks a static property change; the name must match the property exactly
        /// or bindings won't refresh.
        /// </summary>
        public static void OnStaticPropertyChanged(string name)
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }

        static Visibility _bScanNetCancelVis = Visibility.Collapsed;
        static Visibility _tScanNetCancelVis = Visibility.Collapsed;
        Visibility _visip0;
        Visibility _visip1;
        bool _rbcheckoneip;
        bool _rbcheckdiapip;
        bool _rbcheckdomain;
        string _ip00;
        string _ip01;
        string _ip02;
        string _ip03;
        string _ip10;
        string _ip11;
        string _ip12;
        string _ip13;
        string _scanNetStatusString;
        string _name;
        static bool _mainBusyIndicatorEnabled;
        static String _mainBusyIndicatorContent;
        
        public int ScanType { get; set; }
        public ICommand CommandChangeScanType { get; set; }
        public ICommand CommandScanNetRun { get; set; }
        public ICommand CommandScanNetCancel { get; set; }

        /// <summary>
        /// Selects range mode, shows both address rows and loads both addresses from
        /// ScanNetViewModel's static values. A new panel therefore starts from the last saved
        /// range.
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

        // изменение диапазона сканирования
        void ChangeScanType()
        {
            // Flags are tested in order, so if several are true, one-address mode wins. If none is
            // true, both rows keep their current visibility.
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
        #region запуск сканирования

        /// <summary>
        /// Reads the octets of a range with Convert.ToInt32. Null gives 0, and non-numeric text
        /// makes it return without saving anything, so no scan starts.
        /// </summary>
        public void ScanNetRun()
        {
            if (ScanType == 1 && !(ScanNetViewModel.TryOctet(Ip02, out _) && ScanNetViewModel.TryOctet(Ip03, out _)
                && ScanNetViewModel.TryOctet(Ip12, out _) && ScanNetViewModel.TryOctet(Ip13, out _)))
            {
                return;
            }
            // сохраняем
            ScanNetViewModel.Ip00 = Ip00;
            ScanNetViewModel.Ip01 = Ip01;
            ScanNetViewModel.Ip10 = Ip00;
            ScanNetViewModel.Ip11 = Ip01;
            // если класс одинаковый 
            if (ScanType == 1 && Convert.ToInt32(Ip02) == Convert.ToInt32(Ip12))
            {
                if (Convert.ToInt32(Ip03) > Convert.ToInt32(Ip13))
                {
                    string temp = Ip03;
                    Ip03 = Ip13;
                    Ip13 = temp;
                }
            }
            else if (ScanType == 1 && Convert.ToInt32(Ip02) > Convert.ToInt32(Ip12))
            {
                string temp1 = Ip02, temp2 = Ip03;
                Ip02 = Ip12; Ip12 = temp1;
                Ip03 = Ip13; Ip13 = temp2;
            }
            // Written after ordering, so a range (ScanType 1) is saved with start ≤ end in the last
            // two octets; one address keeps its start row whatever the hidden end row holds.
            ScanNetViewModel.Ip02 = Ip02;
            ScanNetViewModel.Ip03 = Ip03;
            ScanNetViewModel.Ip12 = Ip12;
            ScanNetViewModel.Ip13 = Ip13;
            ScanNetViewModel.ScanNetType = ScanType;
            // The request flag is set before the callback runs; with no callback assigned, only
            // the flag and saved values change.
            ScanNetViewModel.NeedScanRun = true;
            StartScanAction?.Invoke();
        }

        #endregion

        /// <summary>
        /// The callback runs first and the cancel flag the result dialogs read is set. Then the
        /// cancel button is hidden and TScanNetCancelVis is shown; both are static, so every
        /// instance sees the change.
        /// </summary>
        public void ScanNetCancel()
        {
            EndScanAction?.Invoke();
            MainWindowViewModel.ScanNetCancelFlag = true;
            BScanNetCancelVis = Visibility.Collapsed;
            TScanNetCancelVis = Visibility.Visible;
        }

    }
}
