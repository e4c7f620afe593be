/*
 * Drives the main window: it builds the page table and the section list, moves between pages with
 * query strings, keeps breadcrumbs and a short back history, and runs the first-run prompts. Most
 * state is static, so page view models and views can read and set it, and static setters raise
 * StaticPropertyChanged so bindings refresh. Every navigation goes through NavigateToPage, which
 * builds the query, records history, updates _currentPage and rebuilds breadcrumbs from it.
 * Start-up order matters: AllPagesInitial must fill AllPages before Divisions and the commands
 * index it, and the notifications must exist before the first prompt is shown. The first-run chain
 * is licence prompt, then database creation if needed, then the dashboard.
 */
using rentaDor.Abstractions;
using rentaDor.Abstractions.Notifications;
using rentaDor.Enumerators;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Properties;
using rentaDor.View.Modal;
using rentaDor.View.Notifications;
using rentaDor.ViewModel.Notifications;
using Settings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading;
using ScanOperations.Data;
using System.Windows.Shell;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using ScanOperations;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// The view model for the main window. One instance holds the per-window state, and static
    /// members carry navigation state shared with other view models.
    /// </summary>
    public class MainWindowViewModel : BaseViewModel
    {
        /// <summary>
        /// Read in the constructor to decide between demo and full start-up, so it must be assigned
        /// before this view model is created.
        /// </summary>
        public static SecurityKey CurretSecurityKey;
        public static SettingsClass Settings;

        //Notifications
        private Dictionary<NotificationEnum, BaseNotificationContentViewModel> _notifications;

        /// <summary>
        /// The page last navigated to. It is static because NavigateToPage and BreadCrumsChanged
        /// are static, and it stays null until the first navigation.
        /// </summary>
        private static Model.Page _currentPage;
        private Model.Division _currentDivision;

        /// <summary>
        /// When false, the first-run chain shows the database-creation prompt before the dashboard.
        /// When true, it skips straight to the dashboard.
        /// </summary>
        public static bool DateBaseIsInit = true;

        //Init application
        public MainWindowViewModel()
        {
            InitializeViewModel();
        }

        #region Notifications

        /// <summary>
        /// Builds the four prompt contents and chains them together. Confirming the licence runs
        /// CreateDataBaseNotification, and confirming database creation opens the dashboard.
        /// </summary>
        public void InitializeNotifications()
        {
            _notifications = new Dictionary<NotificationEnum, BaseNotificationContentViewModel>
            {
                {NotificationEnum.SignIn, new SignViewModel()},
                {NotificationEnum.Registration, new RegistrationViewModel()},
                {NotificationEnum.InventoryLicense, new InventoryLicenseViewModel { AfterConfirmAction = () => CreateDataBaseNotification()}},
                {NotificationEnum.CreateDataBase, new CreateDataBaseViewModel{AfterConfirmAction = () => DashboardFirstRun()} }
            };
            // Sign-in and registration each switch to the other through their first custom action.
            // Each re-initialises the target before swapping it into the shared notification
            // window.
            _notifications[NotificationEnum.SignIn].BeforeFirstCustomMethodAction = () =>
                {
                    _notifications[NotificationEnum.Registration].Initialize();
                    CurrentNotificationViewModel.ChangeContent(_notifications[NotificationEnum.Registration]);
                };
            // After sign-in or registration is confirmed, the authorisation state is re-read so
            // IsAuthNeed matches the stored registration.
            _notifications[NotificationEnum.SignIn].AfterConfirmAction = RegistrationRefresh;

            _notifications[NotificationEnum.Registration].BeforeFirstCustomMethodAction = () =>
            {
                _notifications[NotificationEnum.SignIn].Initialize();
                CurrentNotificationViewModel.ChangeContent(_notifications[NotificationEnum.SignIn]);
            };
            _notifications[NotificationEnum.Registration].AfterConfirmAction = RegistrationRefresh;
        }

        #region Propertis



        private Boolean _isBuyNeed = false;

        /// <summary>
        /// The back stack, newest entry last. NavigateToPage pushes to it, HistoryBackOneStep pops
        /// from it, and it holds at most nine entries.
        /// </summary>
        public static RangeEnabledObservableCollection<HistoryElement> HistoryPageCollection
        {
            get; set;
        }

        #endregion
        private static ScanNetSettingsPanel.ScanNetSettingsViewModel _scanNetSettings;

        /// <summary>
        /// Настройки сканирования конкретного компьютера
        /// Привязан к настройкам сканирования сети.
        /// </summary>
        public static ScanNetSettingsPanel.ScanNetSettingsViewModel ScanNetSettings
        {
            get { return _scanNetSettings; }
            set
            {
                _scanNetSettings = value;
                OnStaticPropertyChanged("ScanNetSettings");
            }
        }
        /// <summary>
        /// Arrow image for the back button. It is set to the white arrow when history gains an
        /// entry and to the grey arrow when history empties.
        /// </summary>
        private static string _historyBackImage;
        public static string HistoryBackImage
        {
            get { return _historyBackImage; }
            set
            { 
                _historyBackImage = value;
                OnStaticPropertyChanged("HistoryBackImage");
            }
        }

        /// <summary>
        /// Set to 1 only while HistoryBackOneStep runs. During that time NavigateToPage does not
        /// push history and CurrentIndex does not record LastCurrentIndex.
        /// </summary>
        public static int HistoryType { get; set; }

        /// <summary>
        /// Index of the section that the current page belongs to, with -1 meaning none.
        /// DivisionIndex is the same value kept in step with CurrentDivision.
        /// </summary>
        private static int _currentIndex = -1;
        public static int DivisionIndex;
        /// <summary>
        /// The CurrentIndex value before its last ordinary change. It is not updated during a back
        /// step.
        /// </summary>
        public static int LastCurrentIndex { get; set; }

        public Boolean IsAuthNeed
        {
            get { return _isAuthNeed; }
            set { _isAuthNeed = value; OnPropertyChanged("IsAuthNeed"); }
        }

        /// <summary>
        /// Setter of the current section index, shared with history steps and page navigation.
        /// </summary>
        public static int CurrentIndex
        {
            get { return _currentIndex; }
            set
            {
                // A back step restores an older index, so remembering the value it replaces would
                // record the wrong previous section.
                if (HistoryType != 1)
                {
                    LastCurrentIndex = _currentIndex;
                }

                _currentIndex = value;
                OnStaticPropertyChanged("CurrentIndex");
            }
        }

        /// <summary>
        /// One Page per PageEnum name, positioned so that AllPages[(int)PageEnum.X] is page X. It
        /// is filled by AllPagesInitial.
        /// </summary>
        public static List<Model.Page> AllPages
        {
            get; set;
        }
        /// <summary>
        /// Selecting a section rebuilds the breadcrumbs and the big section images and re-derives
        /// DivisionIndex. Setting it to null resets all images to inactive and DivisionIndex to -1.
        /// </summary>
        public Model.Division CurrentDivision
        {
            get { return _currentDivision; }
            set
            {
                _currentDivision = value;
                OnPropertyChanged("CurrentDivision");
                // BreadCrumsChanged reads _currentPage, so a page must already have been navigated
                // to before this setter runs.
                BreadCrumsChanged();
                SetDivisionImage();
                if (_currentDivision == null)
                    DivisionIndex = -1;
                else
                    DivisionIndex = Divisions.IndexOf(CurrentDivision);
            }
        }


        private static RangeEnabledObservableCollection<BreadCrumbsElement> _breadCrums;
        /// <summary>
        /// Six fixed slots, one per page level 0 to 5. Slot n shows the ancestor of the current
        /// page at level n, and slots above the current level are blank.
        /// </summary>
        public static RangeEnabledObservableCollection<BreadCrumbsElement> BreadCrums
        {
            get { return _breadCrums; }
            set
            {
                _breadCrums = value;
                OnStaticPropertyChanged("BreadCrums");
            }
        }

        private static RangeEnabledObservableCollection<Model.Division> _divisions;
        /// <summary>
        /// The selectable sections. Their order gives the DivisionIndex values used by pages and
        /// history entries (0 Computers, 1 Programs, 2 Licenses, 3 ScanNetwork).
        /// </summary>
        public static RangeEnabledObservableCollection<Model.Division> Divisions
        {
            get { return _divisions; }
            set
            {
                _divisions = value;
                OnStaticPropertyChanged("Divisions");
            }
        }

        /// <summary>
        /// Action tiles, addressed by position. The mouse handlers receive that position as their
        /// parameter.
        /// </summary>
        private RangeEnabledObservableCollection<BAction> _generalActions;
        public RangeEnabledObservableCollection<BAction> GeneralActions
        {
            get { return _generalActions; }
            set
            {
                _generalActions = value;
                OnPropertyChanged("GeneralActions");
            }
        }

        private static string _globalSearchString;
        /// <summary>
        /// Global search text, copied into every page query. Callers replace null with an empty
        /// string before navigating so the query does not carry a missing value.
        /// </summary>
        public static string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                OnStaticPropertyChanged("GlobalSearchString");
            }
        }


        private SettingsViewModel _mainSettingsViewModel;

        /// <summary>
        /// The page that was current when the network scan or the About page was opened from a
        /// general action. LastDivision holds the section selected at that time.
        /// </summary>
        public static Model.Page LastPage { get; set; }

        public static Model.Division LastDivision { get; set; }

        //BusyIndicator
        private static Boolean _mainBusyIndicatorEnabled;
        /// <summary>
        /// Visibility state for the main busy indicator, shared by all pages through the static
        /// change event.
        /// </summary>
        public static Boolean MainBusyIndicatorEnabled
        {
            get { return _mainBusyIndicatorEnabled; }
            set
            {
                _mainBusyIndicatorEnabled = value;
                OnStaticPropertyChanged("MainBusyIndicatorEnabled");
            }
        }
        private static String _mainBusyIndicatorContent;
        public static String MainBusyIndicatorContent
        {
            get { return _mainBusyIndicatorContent; }
            set
            {
                _mainBusyIndicatorContent = value;
                OnStaticPropertyChanged("MainBusyIndicatorContent");
            }
        }
        //MainGrid
        private static Boolean _mainGridEnabled;
        /// <summary>
        /// Enables or disables the main content grid. It is set to true at start-up.
        /// </summary>
        public static Boolean MainGridEnabled
        {
            get { return _mainGridEnabled; }
            set
            {
                _mainGridEnabled = value;
                OnStaticPropertyChanged("MainGridEnabled");
            }
        }

        /// <summary>
        /// Computers chosen for scanning. It is created empty at start-up.
        /// </summary>
        public static List<string> SelectedComputers { get; set; }

        /// <summary>
        /// Set to true when the network scan or the About page is opened through the main window's
        /// own actions rather than a section.
        /// </summary>
        public static Boolean ScanNetGeneralAction { get; set; }

        public static String ScanSoftwareUserName { get; set; }
        public static String ScanSoftwarePassword { get; set; }
        public static String ScanSoftwareDomainName { get; set; }
        /// <summary>
        /// Set by either ScanNetCancel (this one or the TCP panel's) and cleared when a scan starts.
        /// </summary>
        public static Boolean ScanNetCancelFlag { get; set; }

        private static Visibility _bScanNetCancelVis = Visibility.Collapsed;
        /// <summary>
        /// Visibility of the two scan-cancel elements. ScanNetCancel swaps them, collapsing this
        /// one and showing TScanNetCancelVis.
        /// </summary>
        public static Visibility BScanNetCancelVis
        {
            get { return _bScanNetCancelVis; }
            set
            {
                _bScanNetCancelVis = value;
                OnStaticPropertyChanged("BScanNetCancelVis");
            }
        }
        private static Visibility _tScanNetCancelVis;
        public static Visibility TScanNetCancelVis
        {
            get { return _tScanNetCancelVis; }
            set
            {
                _tScanNetCancelVis = value;
                OnStaticPropertyChanged("TScanNetCancelVis");
            }
        }

        //Scroll
        public static double ComputersScrollTiles;
        /// <summary>
        /// Scroll offsets and view mode of each list page, kept here so they survive navigation.
        /// Start-up resets the offsets to 0 and the modes to "Table".
        /// </summary>
        public static double ProgramsScrollTiles;
        public static double ScanNetScrollTiles;
        public static double ComputersScrollTable;
        public static double ProgramsScrollTable;
        public static double ScanNetScrollTable;
        public static double LicensesScrollTiles;
        public static double LicensesScrollTable;
        public static String ComputersViewType;
        public static String ProgramsViewType;
        public static String ScanNetViewType;

        /// <summary>
        /// True when the licence type is Demo. It is set once at start-up.
        /// </summary>
        public Boolean IsBuyNeed
        {
            get { return _isBuyNeed; }
            set { _isBuyNeed = value; OnPropertyChanged("IsBuyNeed"); }
        }

        public SettingsViewModel MainSettingsViewModel
        {
            get { return _mainSettingsViewModel; }
            set
            {
                _mainSettingsViewModel = value;
                OnPropertyChanged("MainSettingsViewModel");
            }
        }

        private ICommand _commandBuy;
        /// <summary>
        /// Commands bound by the window. Each is assigned once in InitializeViewModel.
        /// </summary>
        public ICommand CommandBuy
        {
            get { return _commandBuy; }
            set { _commandBuy = value; }
        }

        private ICommand _commandShowDataBaseCreation;
        public ICommand CommandShowDataBaseCreation
        {
            get { return _commandShowDataBaseCreation; }
            set { _commandShowDataBaseCreation = value; }
        }

        private ICommand _commandAuthorization;
        public ICommand CommandAuthorization
        {
            get { return _commandAuthorization; }
            set { _commandAuthorization = value; }
        }

        /// <summary>
        /// Opens the authorisation window (AuthorisationShow).
        /// </summary>
        public ICommand CommandAuthorisationShow { get; set; }

        private ICommand _commandAuthorizationEnd;
        private ICommand _commandPageChanged;
        public ICommand CommandPageChanged
        {
            get { return _commandPageChanged; }
            set { _commandPageChanged = value; }
        }

        private ICommand _commandBreadCrumsMouseUp;
        public ICommand CommandBreadCrumsMouseUp
        {
            get { return _commandBreadCrumsMouseUp; }
            set { _commandBreadCrumsMouseUp = value; }
        }

        private ICommand _commandCurrentDivisionChanged;
        public ICommand CommandCurrentDivisionChanged
        {
            get { return _commandCurrentDivisionChanged; }
            set { _commandCurrentDivisionChanged = value; }
        }

        private ICommand _commandHistoryGoBack;
        public ICommand CommandHistoryGoBack
        {
            get { return _commandHistoryGoBack; }
            set { _commandHistoryGoBack = value; }
        }

        private ICommand _commandHistoryGoForward;
        public ICommand CommandHistoryGoForward
        {
            get { return _commandHistoryGoForward; }
            set { _commandHistoryGoForward = value; }
        }

        private ICommand _commandGeneralActionMouseEnter;
        public ICommand CommandGeneralActionMouseEnter
        {
            get { return _commandGeneralActionMouseEnter; }
            set { _commandGeneralActionMouseEnter = value; }
        }

        private ICommand _commandGeneralActionMouseDown;
        public ICommand CommandGeneralActionMouseDown
        {
            get { return _commandGeneralActionMouseDown; }
            set { _commandGeneralActionMouseDown = value; }
        }

        private ICommand _commandGeneralActionMouseLeave;
        public ICommand CommandGeneralActionMouseLeave
        {
            get { return _commandGeneralActionMouseLeave; }
            set { _commandGeneralActionMouseLeave = value; }
        }

        private ICommand _commandGeneralActionMouseUp;
        public ICommand CommandGeneralActionMouseUp
        {
            get { return _commandGeneralActionMouseUp; }
            set { _commandGeneralActionMouseUp = value; }
        }

        private ICommand _commandHistoryBackOneStep;
        public ICommand CommandHistoryBackOneStep
        {
            get { return _commandHistoryBackOneStep; }
            set { _commandHistoryBackOneStep = value; }
        }

        private ICommand _commandPageAboutShow;
        public ICommand CommandPageAboutShow
        {
            get { return _commandPageAboutShow; }
            set { _commandPageAboutShow = value; }
        }

        private ICommand _commandScanNetCancel;
        public ICommand CommandScanNetCancel
        {
            get { return _commandScanNetCancel; }
            set { _commandScanNetCancel = value; }
        }

        private ICommand _commandHideSearchPanelInPage;
        public ICommand CommandHideSearchPanelInPage
        {
            get { return _commandHideSearchPanelInPage; }
            set { _commandHideSearchPanelInPage = value; }
        }

        private ICommand _commandGoToDashBoard;
        public ICommand CommandGoToDashBoard
        {
            get { return _commandGoToDashBoard; }
            set { _commandGoToDashBoard = value; }
        }


        /// <summary>
        /// Инициализация Модели
        /// </summary>
        public void InitializeViewModel()
        {
            // A demo licence makes the buy option visible and later shows the licence prompt
            // first.
            if (CurretSecurityKey.Type == InventoryLicenseType.Demo)
                IsBuyNeed = true;

            // Domain discovery runs on a worker thread so start-up is not blocked. When it
            // finishes, the result is published as the application resource "Domains".
            BackgroundWorker bwLoadDomains = new BackgroundWorker();
            bwLoadDomains.DoWork += new DoWorkEventHandler(delegate(object sender, DoWorkEventArgs args)
            {
                IDomainCollector dc = new DomainCollector();
                var data = dc.CollectDomains();

                // A ResourceDictionary throws when a key is added twice, so any earlier entry is
                // removed first.
                if (Application.Current.Resources.Contains("Domains"))
                    Application.Current.Resources.Remove("Domains");

                Application.Current.Resources.Add("Domains", data);

            });
            bwLoadDomains.RunWorkerAsync();
            // An empty scan result collection is stored under this session key so consumers find a
            // collection rather than nothing before the first scan.
            SessionResources.SetResource("LastScanNetDataCollection", new ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<ScanNetInfo>());

            //Убираем стандартные циклы
            NavigationCommands.BrowseBack.InputGestures.Clear();
            // Removing the default key gestures of the browse back and forward commands means
            // those keys no longer trigger navigation. Movement then goes only through this view
            // model's own history.
            NavigationCommands.BrowseForward.InputGestures.Clear();



            // The settings view model is created before the first-run chain, so the
            // database-creation page has settings to show.
            MainSettingsViewModel = new SettingsViewModel();

            //Sets current theme
            Model.CurrentTheme.SetCurrentTheme(0);

            //clear history
            LastCurrentIndex = -1;

            // Scroll and view-mode state restarts for every new main view model.
            ComputersScrollTiles = 0;
            ProgramsScrollTiles = 0;
            ScanNetScrollTiles = 0;
            ComputersScrollTable = 0;
            ProgramsScrollTable = 0;
            ScanNetScrollTable = 0;
            ComputersViewType = "Table";
            ProgramsViewType = "Table";
            ScanNetViewType = "Table";

            // Filter -1 keeps each list page's own stored filter. This page's index has no case in
            // NavigateToPage, so it takes the default query.
            CommandShowDataBaseCreation = new Command(o =>
                {
                    NavigateToPage(AllPages[(int)PageEnum.DataBaseCreation], -1);
                });

            // Opens the purchase page in the default browser through the shell.
            CommandBuy = new Command((o => Process.Start(new ProcessStartInfo("http://allsoft.ru/software/business-managemet-crm-erp/pc-audit/dorderex-inventory/"))));
            CommandAuthorization = new Command(arg => RegistrationStart());
            CommandAuthorisationShow = new Command(AuthorisationShow);

            CommandBreadCrumsMouseUp = new Command(BreadCrumsMouseUp);
            CommandCurrentDivisionChanged = new Command(arg => CurrentDivisionChanged());
            CommandGeneralActionMouseDown = new Command(GeneralActionMouseDown);
            CommandGeneralActionMouseEnter = new Command(GeneralActionMouseEnter);
            CommandGeneralActionMouseLeave = new Command(GeneralActionMouseLeave);
            CommandGeneralActionMouseUp = new Command(GeneralActionMouseUp);
            // Each command forwards to the instance or static method of the same purpose, so the
            // view can bind without code-behind.
            CommandHistoryBackOneStep = new Command(arg => HistoryBackOneStep());
            CommandPageAboutShow = new Command(arg => PageAboutShow());
            CommandScanNetCancel = new Command(arg => ScanNetCancel());            
            CommandHideSearchPanelInPage = new Command(arg => HideSearchPanelInPage());
            CommandGoToDashBoard = new Command(arg => GoToDashBoard());

            // The cancel flag starts clear and both cancel elements start hidden.
            ScanNetCancelFlag = false;
            BScanNetCancelVis = Visibility.Collapsed;
            TScanNetCancelVis = Visibility.Collapsed;

            MainGridEnabled = true;
            MainBusyIndicatorEnabled = false;

            // Scan credentials start empty and are filled elsewhere before a software scan.
            ScanSoftwareUserName = "";
            ScanSoftwarePassword = "";
            ScanSoftwareDomainName = "";

            // History must exist before any navigation, because NavigateToPage adds to it.
            HistoryPageCollection = new RangeEnabledObservableCollection<HistoryElement>();
            HistoryBackImage = @"pack://application:,,,/Images/ArrowLeftGray48.png";
            // Must run before the Divisions list and the commands that index AllPages.
            AllPagesInitial();
            SelectedComputers = new List<string>();

            // One slot per level. BreadCrumsChanged writes into slot [Level], so a page deeper
            // than level 5 would fall outside this list.
            BreadCrums = new RangeEnabledObservableCollection<BreadCrumbsElement>
            {
                new BreadCrumbsElement(0, "", "", "", ""),
                new BreadCrumbsElement(1, "", "", "", ""),
                new BreadCrumbsElement(2, "", "", "", ""),
                new BreadCrumbsElement(3, "", "", "", ""),
                new BreadCrumbsElement(4, "", "", "", ""),
                new BreadCrumbsElement(5, "", "", "", "")
            };


            // The order here fixes each section's index: Computers 0, Programs 1, Licenses 2,
            // ScanNetwork 3. These match the divisionindex values passed in AllPagesInitial. The
            // ImageActive and ImageNotActive values are base names that SetDivisionImage extends
            // with "64.png".
            Divisions = new RangeEnabledObservableCollection<Model.Division>
            {
                new Model.Division
                {
                    Name = "Computers", 
                    TitleBig = Resources.BackMenu_Computers, 
                    DivisionPage = AllPages[(int)PageEnum.Computers],
                    ImageNotActive = @"Images/ComputersNotActive", 
                    ImageActive = @"Images/ComputersActive", 
                    ImageBig = @"Images/ComputersNotActive64.png"
                },
                new Model.Division
                {
                    Name = "Programs", 
                    TitleBig = Resources.BackMenu_Software, 
                    DivisionPage = AllPages[(int)PageEnum.Programs],
                    ImageNotActive = @"Images/ProgramsNotActive", 
                    ImageActive = @"Images/ProgramsActive", 
                    ImageBig = @"Images/ProgramsNotActive64.png"
                },
                new Model.Division
                {
                    Name = "Licenses", 
                    TitleBig = Resources.BackMenu_Licenses, 
                    DivisionPage = AllPages[(int)PageEnum.Licenses],
                    ImageNotActive = @"Images/License/LicenseNotActive", 
                    ImageActive = @"Images/License/LicenseActive", 
                    ImageBig = @"Images/License/LicenseNotActive64.png"
                },
                new Model.Division
                {
                    Name = "ScanNetwork", 
                    TitleBig = Resources.BackMenu_NetScan + "\n"+ Resources.BackMenu_NetScan2, 
                    DivisionPage = AllPages[(int)PageEnum.ScanNetwork],
                    ImageNotActive = @"Images/NetWorkBlack",
                    ImageActive = @"Images/NetWorkWhite", 
                    ImageBig = @"Images/NetWorkBlack64.png"
                }
            };
            // Only one action is defined, so GeneralActionMouseUp handles only index 0.
            GeneralActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction
                {
                    Caption = Resources.BackMenu_NetScan + Resources.BackMenu_NetScan2, 
                    BackgroundDefault = "White",
                    BackgroundFocus = "#FFB9B9B9",
                    BackgroundMouseDown = "#25a0da",
                    ForegroundDefault = "Black",
                    ForegroundMouseDown = "White",
                    ImageDefault = "Images/NetWorkBlack64.png",
                    ImageMouseDown = "Images/NetWorkWhite64.png",
                    Background = "White",
                    Foreground = "Black",
                    Image = "Images/NetWorkBlack64.png"
                }
            };

            // Sets IsAuthNeed from the stored registration before any prompt appears.
            RegistrationRefresh();
            InitializeNotifications();

            // The shared prompt window is created with the licence content. Later steps swap its
            // content instead of creating new windows.
            CurrentNotificationViewModel = new GeneralNotificationViewModel(_notifications[NotificationEnum.InventoryLicense]);

            // A demo licence shows the licence prompt, whose confirmation continues to
            // CreateDataBaseNotification. Other licences go there directly.
            if (CurretSecurityKey.Type == InventoryLicenseType.Demo)
                CurrentNotificationViewModel.Show();
            else
                CreateDataBaseNotification();

            // This overrides the value that RegistrationRefresh just computed, so no authorisation
            // is flagged on start-up.
            IsAuthNeed = false;
        }
        private static GeneralNotificationViewModel _currentNotificationViewModel;

        /// <summary>
        /// The single prompt window shared by all notifications. It is static so other view models
        /// can change its content.
        /// </summary>
        public static GeneralNotificationViewModel CurrentNotificationViewModel
        {
            get { return _currentNotificationViewModel; }
            set
            {
                _currentNotificationViewModel = value;
                OnStaticPropertyChanged("CurrentNotificationViewModel");
            }
        }

        /// <summary>
        /// The middle step of the first-run chain. It is reached after the licence prompt or
        /// directly at start-up.
        /// </summary>
        public void CreateDataBaseNotification()
        {
            // The database is not initialised when the settings hold no connection string or one
            // whose database doesn't open.
            try
            {
                ReInitDataBase();
            }
            catch (Exception)
            {
                DateBaseIsInit = false;
            }
            // When the database is not initialised, the creation prompt is shown and its
            // confirmation calls DashboardFirstRun. Otherwise the dashboard opens at once.
            if (!DateBaseIsInit)
            {
                CurrentNotificationViewModel.ChangeContent(_notifications[NotificationEnum.CreateDataBase]);
                CurrentNotificationViewModel.Show();
            }
            else
                DashboardFirstRun();
        }

        /// <summary>
        /// Opens the main page with filter 0 and then clears the section index so no section
        /// appears selected.
        /// </summary>
        public void DashboardFirstRun()
        {
            NavigateToPage(AllPages[(int)PageEnum.Main], 0);
            // NavigateToPage already sets -1 for a page outside every section, but only when the
            // index was not already -1. Setting it here also records LastCurrentIndex.
            CurrentIndex = -1;
        }

        /// <summary>
        /// Shows sign-in content in the shared prompt window, re-initialising it first so old input
        /// is cleared.
        /// </summary>
        public void RegistrationStart()
        {
            _notifications[NotificationEnum.SignIn].Initialize();
            CurrentNotificationViewModel.ChangeContent(_notifications[NotificationEnum.SignIn]);
            CurrentNotificationViewModel.Show();
        }
        /// <summary>
        /// IsAuthNeed becomes the inverse of the registration's authorisation check. Sign-in,
        /// registration and auth_Closed all call this afterwards.
        /// </summary>
        private void RegistrationRefresh()
        {
            IRegistrationWork<RegistrationData> reg = new Registration(true);
            IsAuthNeed = !reg.IsAuthorisation();
        }

        /// <summary>
        /// The open authorisation window, if any. auth_Closed clears it.
        /// </summary>
        Authorisation auth;

        /// <summary>
        /// Refreshes the authorisation state, then detaches the handler and drops the window
        /// reference so the closed window is not kept alive by this view model.
        /// </summary>
        private void auth_Closed(object sender, WindowClosedEventArgs e)
        {
            RegistrationRefresh();
            auth.Closed -= auth_Closed;
            auth = null;
        }

        /// <summary>
        /// Инициализация переменной со всеми страницами в приложении
        /// </summary>
        public void OnePageInitial(int divisionindex, int index, int level, string caption, string url, Model.Page parentpage)
        {
            // Fills the page already placed at this index. The parent page passed in must already
            // be initialised, because the breadcrumb walk copies its Caption, Url and Level.
            AllPages[index].Index = index;
            AllPages[index].Level = level;
            AllPages[index].Caption = caption;
            AllPages[index].Url = url;
            AllPages[index].ParentPage = parentpage;
            AllPages[index].DivisionIndex = divisionindex;
        }

        private Boolean _isAuthNeed;
        /// <summary>
        /// Builds the page table. Level 0 is the main page, level 1 is a section page or a
        /// standalone page, and level 2 is a detail page. Each parent link points one level up,
        /// ending at Main.
        /// </summary>
        public void AllPagesInitial()
        {
            AllPages = new List<Model.Page>();

            // Adds one empty Page per enum name, so list positions line up with enum values only
            // if those values run 0, 1, 2, and so on.
            for (var i = 0; i < Enum.GetNames(typeof(PageEnum)).Length; i++)
            {
                AllPages.Add(new Model.Page());
            }
            // Division index -1 marks a page outside every section. Opening it clears CurrentIndex
            // in NavigateToPage.
            OnePageInitial(-1, (int)PageEnum.Main, 0, Properties.Resources.BackMenu_Main, @"pack://application:,,,/View/Page0.xaml", null);
            OnePageInitial(0, (int)PageEnum.Computers, 1, Properties.Resources.BackMenu_Computers, @"pack://application:,,,/View/Page1.xaml", AllPages[(int)PageEnum.Main]);
            OnePageInitial(1, (int)PageEnum.Programs, 1, Properties.Resources.BackMenu_Software, @"pack://application:,,,/View/Page2.xaml", AllPages[(int)PageEnum.Main]);
            OnePageInitial(2, (int)PageEnum.Licenses, 1, Properties.Resources.BackMenu_Licenses, @"pack://application:,,,/View/pageLicenses.xaml", AllPages[(int)PageEnum.Main]);
            // A detail page shares its section's division index. For example, ComputerDetails has
            // index 0 under Computers, so history and the section list stay on Computers.
            OnePageInitial(0, (int)PageEnum.ComputerDetails, 2, Properties.Resources.ComputerData_Title, @"pack://application:,,,/View/Page3.xaml", AllPages[(int)PageEnum.Computers]);
            OnePageInitial(1, (int)PageEnum.ProgramDetails, 2, Properties.Resources.DeclineData_Software, @"pack://application:,,,/View/PProgramDetails.xaml", AllPages[(int)PageEnum.Programs]);
            OnePageInitial(2, (int)PageEnum.LicenseDetails, 2, Properties.Resources.DeclineData_License, @"pack://application:,,,/View/pageLicenseDetails.xaml", AllPages[(int)PageEnum.Licenses]);
            OnePageInitial(3, (int)PageEnum.ScanNetwork, 1, Properties.Resources.BackMenu_NetScanFull, @"pack://application:,,,/View/Page4.xaml", AllPages[(int)PageEnum.Main]);
            OnePageInitial(0, (int)PageEnum.ScanSoftware, 2, Properties.Resources.Control_SoftwareInventarisation, @"pack://application:,,,/View/Page5.xaml", AllPages[(int)PageEnum.Computers]);
            OnePageInitial(-1, (int)PageEnum.About, 1, Properties.Resources.Menu_About, @"pack://application:,,,/View/PAbout.xaml", AllPages[(int)PageEnum.Main]);
            OnePageInitial(2, (int)PageEnum.AddLicense, 2, Properties.Resources.BackMenu_AddLicense, @"pack://application:,,,/View/pageWizardView.xaml", AllPages[(int)PageEnum.Licenses]);
            // An empty caption leaves this page's breadcrumb slot with no text.
            OnePageInitial(-1, (int)PageEnum.DataBaseCreation, 1, "", @"pack://application:,,,/View/SettingsViews/MainSettingsView.xaml", AllPages[(int)PageEnum.Main]);
        }

        /// <summary>
        /// Builds the page URL with query parameters, pushes the outgoing page onto history, and
        /// navigates and rebuilds breadcrumbs when the target differs from the current page. A
        /// filter of -1 means the filter stored by the matching list view model is used.
        /// </summary>
        public static void NavigateToPage(Model.Page page, int filter)
        {
            // Each query carries the search text, a filter or item, and the current time to the
            // second. The time makes two queries for the same page differ when they are built at
            // different seconds.
            String query = "";
            // The pages read the query by position, so the search text is escaped: "&", "#" or
            // "+" in it would otherwise split or end the query.
            var search = Uri.EscapeDataString(GlobalSearchString ?? "");
            // Only a back step restores the search text and scroll offsets of the list pages.
            IsHistoryStep = HistoryType == 1;
            switch (page.Index)
            {
                case 1:
                    // Indexes 1, 2, 3 and 7 are list pages, and each takes its filter from its own
                    // view model when filter is -1. For example, NavigateToPage(page, -1) with
                    // ComputersViewModel.CurrentFilterIndex 2 yields "...&filter=2&date=...".
                    query = page.Url + "?globalsearch=" + search + "&filter=" + (filter == -1 ? ComputersViewModel.CurrentFilterIndex : filter) + "&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
                case 2:
                    query = page.Url + "?globalsearch=" + search + "&filter=" + (filter == -1 ? ProgramsViewModel.CurrentFilterIndex : filter) + "&date="+ DateTime.Now.ToString("hh:mm:ss");
                    break;
                case 3:
                    query = page.Url + "?globalsearch=" + search + "&filter=" + (filter == -1 ? LicensesViewModel.CurrentFilterIndex : filter) + "&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
                case 7:
                    query = page.Url + "?globalsearch=" + search + "&filter=" + (filter == -1 ? ScanNetViewModel.CurrentFilterIndex : filter) + "&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
                case 4:
                    // Indexes 4, 5 and 6 are detail pages. They pass the selected item from
                    // AdditionalInfo instead of a filter.
                    query = page.Url + "?item=" + page.AdditionalInfo + "&globalsearch=" + search + "&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
                case 5:
                    query = page.Url + "?item=" + page.AdditionalInfo + "&globalsearch=" + search + "&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
                case 6:
                    query = page.Url + "?item=" + page.AdditionalInfo + "&globalsearch=" + search + "&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
                default:
                    // Any other page gets filter 0, whatever filter was passed.
                    query = page.Url + "?globalsearch=" + search + "&filter=0&date=" + DateTime.Now.ToString("hh:mm:ss");
                    break;
            }

            // The page being left is pushed only when a page was already open, its URL differs
            // from the target, and this is not a back step. Re-opening the same page therefore
            // adds nothing.
            if (_currentPage != null && _currentPage.Url != page.Url && HistoryType != 1)
            {
                HistoryPageCollection.Add(new HistoryElement
                {
                    Caption = "",
                    HistoryDivisionIndex = _currentPage.DivisionIndex,
                    GlobalSearchString = _globalSearchString,
                    HistoryPage = new Model.Page
                    {
                        Index = _currentPage.Index,
                        Caption = _currentPage.Caption,
                        Level = _currentPage.Level,
                        ParentPage = _currentPage.ParentPage,
                        Url = _currentPage.Url,
                        UrlAndQuery = query,
                        DivisionIndex = _currentPage.DivisionIndex,
                        AdditionalInfo = _currentPage.AdditionalInfo
                    }
                });

                // The check runs after adding, so the stack tops out at nine. For example, adding
                // a tenth entry makes Count 10, and the oldest entry is removed, leaving 9.
                if (HistoryPageCollection.Count == 10)
                {
                    HistoryPageCollection.Remove(HistoryPageCollection[0]);
                }

                // Any entry in history makes the back arrow active.
                if (HistoryBackImage != @"pack://application:,,,/Images/ArrowLeftWhite48.png")
                    HistoryBackImage = @"pack://application:,,,/Images/ArrowLeftWhite48.png";
            }

            // Leaving all sections also clears the section index. The guard avoids a needless
            // change event and a LastCurrentIndex update when it is already -1.
            if (page.DivisionIndex == -1 && _currentIndex != -1)
                CurrentIndex = -1;

            // The first navigation, and any navigation to page 7, always navigates. Page 7 is
            // reloaded even when it is already current.
            if (_currentPage == null || page.Index == 7)
            {
                _currentPage = new Model.Page
                {
                    Index = page.Index,
                    Caption = page.Caption,
                    Level = page.Level,
                    ParentPage = page.ParentPage,
                    Url = page.Url,
                    UrlAndQuery = query,
                    DivisionIndex = page.DivisionIndex,
                    AdditionalInfo = page.AdditionalInfo
                };
                Navigation.Navigate(query);
                BreadCrumsChanged();
            }
            else
            {
                // Other pages navigate only when caption, level, URL or index differ. A repeat
                // call for the current page does nothing, so a new filter or search on the same
                // page is not applied here.
                if (_currentPage.Caption != page.Caption || _currentPage.Level != page.Level || 
                    _currentPage.Url != page.Url || _currentPage.Index != page.Index)
                {
                    _currentPage = new Model.Page
                    {
                        Index = page.Index,
                        Caption = page.Caption,
                        Level = page.Level,
                        ParentPage = page.ParentPage,
                        Url = page.Url,
                        UrlAndQuery = query,
                        DivisionIndex = page.DivisionIndex,
                        AdditionalInfo = page.AdditionalInfo
                    };

                    //Navigate to new page
                    Navigation.Navigate(query);

                    BreadCrumsChanged();
                }
            }
        }
        /// <summary>
        /// Opens the selected section's own page with filter 0. A null selection, such as after
        /// clearing, does nothing.
        /// </summary>
        public void CurrentDivisionChanged()
        {
            if (CurrentDivision != null)
            {
                if (GlobalSearchString == null)
                    GlobalSearchString = "";

                NavigateToPage(CurrentDivision.DivisionPage, 0);
            }
        }
        /// <summary>
        /// True while a back step navigates; NavigateToPage clears it for any other navigation.
        /// </summary>
        public static Boolean IsHistoryStep = false;
        /// <summary>
        /// Receives the index of the clicked breadcrumb slot.
        /// </summary>
        public void BreadCrumsMouseUp(Object par)
        {
            // Slots are filled from 0 upward, so the last non-empty slot is the current page, and
            // clicking it is ignored. For example, on a detail page slots 0 to 2 are filled, and
            // clicking slot 2 returns.
            if (Convert.ToInt32(par) == BreadCrums.Count(p => !string.IsNullOrEmpty(p.PageUrl)) - 1)
                return;
            if (!String.IsNullOrEmpty(BreadCrums[Convert.ToInt32(par)].PageUrl))
            {
                // The page is found by URL, because breadcrumbs store only the URL and the
                // captions.
                var findpage = AllPages.FirstOrDefault(r => r.Url == BreadCrums[Convert.ToInt32(par)].PageUrl);
                if (findpage != null)
                {
                    if (String.IsNullOrEmpty(GlobalSearchString))
                        GlobalSearchString = "";

                    NavigateToPage(findpage, 0);
                    // If the clicked page is a section's own page, that section becomes selected.
                    // Otherwise the section index is cleared, as for the main page.
                    var currdiv = Divisions.FirstOrDefault(r => r.DivisionPage.Url == findpage.Url);
                    if (currdiv != null)
                    {
                        CurrentDivision = currdiv;
                        DivisionIndex = Divisions.IndexOf(currdiv);
                    }
                    else
                        CurrentIndex = -1;
                }
            }
        }

        /// <summary>
        /// Rebuilds the breadcrumbs from _currentPage by walking the ParentPage links. Slots above
        /// the current level are blanked. For example, on ComputerDetails (level 2), slot 2 is the
        /// details page, slot 1 is Computers, slot 0 is Main, and slots 3 to 5 are emptied.
        /// </summary>
        public static void BreadCrumsChanged()
        {
            // _currentPage must be set before this runs. Calls made before the first navigation
            // would find it null.
            var temp = _currentPage;
            foreach (var elem in BreadCrums.Where(r => r.Level > temp.Level))
            {
                elem.SmallCaption = "";
                elem.FullCaption = "";
                elem.PageUrl = "";
                elem.ImageUrl = "";
            }

            // The loop stops at the page with no parent, which is Main at level 0 for every page
            // in AllPagesInitial.
            while (true)
            {
                BreadCrums[temp.Level].Level = temp.Level;
                BreadCrums[temp.Level].SmallCaption = temp.Caption;
                BreadCrums[temp.Level].FullCaption = temp.Caption;
                BreadCrums[temp.Level].PageUrl = temp.Url;
                BreadCrums[temp.Level].ImageUrl = "Images/BreadCrumbsArrowLeft.png";

                if (temp.ParentPage != null)
                {
                    temp = temp.ParentPage;
                }
                else
                    break;
            }
        }

        /// <summary>
        /// Gives each section the 64-pixel image of its active or inactive state. For example, the
        /// selected Computers section gets "Images/ComputersActive64.png" and the others get their
        /// NotActive variants. With no selection, all sections are inactive.
        /// </summary>
        public void SetDivisionImage()
        {
            foreach (var item in Divisions)
            {
                if (CurrentDivision != null)
                {
                    if (item.Name != CurrentDivision.Name)
                        item.ImageBig = item.ImageNotActive + "64.png";
                    else
                        item.ImageBig = item.ImageActive + "64.png";
                }
                else
                    item.ImageBig = item.ImageNotActive + "64.png";
            }
        }

        /// <summary>
        /// Opens the authorisation window modally; auth_Closed refreshes the authorisation state
        /// and clears the field.
        /// </summary>
        private void AuthorisationShow(Object par)
        {
            auth = new Authorisation();
            auth.Closed += new System.EventHandler<WindowClosedEventArgs>(auth_Closed);
            auth.ShowDialog();
        }

        /// <summary>
        /// Hover state: the focus background with the default text colour and image.
        /// </summary>
        public void GeneralActionMouseEnter(Object par)
        {
            GeneralActions[Convert.ToInt32(par)].Background = GeneralActions[Convert.ToInt32(par)].BackgroundFocus;
            GeneralActions[Convert.ToInt32(par)].Foreground = GeneralActions[Convert.ToInt32(par)].ForegroundDefault;
            GeneralActions[Convert.ToInt32(par)].Image = GeneralActions[Convert.ToInt32(par)].ImageDefault;
        }

        /// <summary>
        /// Pressed state: the pressed background, text colour and image.
        /// </summary>
        public void GeneralActionMouseDown(Object par)
        {
            GeneralActions[Convert.ToInt32(par)].Background = GeneralActions[Convert.ToInt32(par)].BackgroundMouseDown;
            GeneralActions[Convert.ToInt32(par)].Foreground = GeneralActions[Convert.ToInt32(par)].ForegroundMouseDown;
            GeneralActions[Convert.ToInt32(par)].Image = GeneralActions[Convert.ToInt32(par)].ImageMouseDown;
        }

        /// <summary>
        /// Restores the default look when the pointer leaves without releasing.
        /// </summary>
        public void GeneralActionMouseLeave(Object par)
        {
            GeneralActions[Convert.ToInt32(par)].Background = GeneralActions[Convert.ToInt32(par)].BackgroundDefault;
            GeneralActions[Convert.ToInt32(par)].Foreground = GeneralActions[Convert.ToInt32(par)].ForegroundDefault;
            GeneralActions[Convert.ToInt32(par)].Image = GeneralActions[Convert.ToInt32(par)].ImageDefault;
        }

        /// <summary>
        /// Release returns the tile to its hover look and then runs the action at the given index.
        /// </summary>
        public void GeneralActionMouseUp(Object par)
        {
            GeneralActions[Convert.ToInt32(par)].Background = GeneralActions[Convert.ToInt32(par)].BackgroundFocus;
            GeneralActions[Convert.ToInt32(par)].Foreground = GeneralActions[Convert.ToInt32(par)].ForegroundDefault;
            GeneralActions[Convert.ToInt32(par)].Image = GeneralActions[Convert.ToInt32(par)].ImageDefault;

            switch (Convert.ToInt32(par))
            {
                case 0:
                    // Opening the scan from here saves the current page and section in LastPage
                    // and LastDivision. Clearing CurrentDivision resets the section images and
                    // DivisionIndex before navigating.
                    ScanNetGeneralAction = true;
                    LastPage = _currentPage;
                    LastDivision = this.CurrentDivision;
                    // The division setter rebuilds breadcrumbs from the page still current here.
                    // NavigateToPage then rebuilds them for the scan page.
                    this.CurrentDivision = null;
                    AllPages[(int)PageEnum.ScanNetwork].Caption = Properties.Resources.BackMenu_NetScanFull;
                    if (GlobalSearchString == null)
                        GlobalSearchString = "";

                    NavigateToPage(AllPages[(int)PageEnum.ScanNetwork], 0);
                    break;
            }
        }

        /// <summary>
        /// Goes back one entry: it restores the entry's search text and section index, navigates to
        /// its page, and then removes the entry. HistoryType stays 1 throughout, so this navigation
        /// is neither pushed to history nor recorded in LastCurrentIndex.
        /// </summary>
        public static void HistoryBackOneStep()
        {
            IsHistoryStep = true;
            if (HistoryPageCollection.Count > 0)
            {
                // Must be set before CurrentIndex and NavigateToPage, which both check it.
                HistoryType = 1;
                GlobalSearchString = HistoryPageCollection[HistoryPageCollection.Count - 1].GlobalSearchString;
                CurrentIndex = HistoryPageCollection[HistoryPageCollection.Count - 1].HistoryDivisionIndex;
                NavigateToPage(HistoryPageCollection[HistoryPageCollection.Count - 1].HistoryPage, -1);
                // The entry is removed after navigating. Because HistoryType is 1, NavigateToPage
                // did not push, so the stack shrinks by exactly one.
                HistoryPageCollection.Remove(HistoryPageCollection[HistoryPageCollection.Count - 1]);
                // Back to ordinary mode so later navigations push history again.
                HistoryType = 0;
            }

            // An empty stack turns the back arrow grey. This also runs when the stack was already
            // empty on entry.
            if (HistoryPageCollection.Count == 0 && HistoryBackImage != @"pack://application:,,,/Images/ArrowLeftGray48.png")
                HistoryBackImage = @"pack://application:,,,/Images/ArrowLeftGray48.png";
        }

        /// <summary>
        /// Waits about 300 ms on a pool thread, then runs on the UI thread through the dispatcher.
        /// The work sets bound properties and navigates, so it must run there. It saves and clears
        /// the section the same way the scan action does.
        /// </summary>
        public void PageAboutShow()
        {
            Task.Factory.StartNew(new Action(() => { Thread.Sleep(300); }))
                .ContinueWith(ret => Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    ScanNetGeneralAction = true;
                    LastPage = _currentPage;
                    LastDivision = this.CurrentDivision;
                    this.CurrentDivision = null;
                    AllPages[(int)PageEnum.About].Caption = Properties.Resources.Menu_About;
                    NavigateToPage(AllPages[(int)PageEnum.About], -1);
                })));
        }
        /// <summary>
        /// Sets the cancel flag, stops the running network scan and swaps the cancel elements:
        /// BScanNetCancelVis is collapsed and TScanNetCancelVis is shown.
        /// </summary>
        public void ScanNetCancel()
        {
            ScanNetCancelFlag = true;
            ScanNetSettings?.EndScanAction?.Invoke();
            BScanNetCancelVis = Visibility.Collapsed;
            TScanNetCancelVis = Visibility.Visible;
        }
        //Встает, когда на странице с вкладками(вкл/выкл параметров) нажимают поиск
        public void HideSearchPanelInPage()
        {
            // For each page, the local search panel is collapsed only when the pointer has left
            // the search box and the search text is empty. When that happens, search action 2 is
            // shown.
            if (ComputersViewModel.SearchStringMouseLeave && String.IsNullOrEmpty(ComputersViewModel.StaticSearchString))
            {
                ComputersViewModel.LocalSearchPanelVis = Visibility.Collapsed;
                ComputersViewModel.SearchActions[2].Vis = Visibility.Visible;
            }
            if (ProgramsViewModel.SearchStringMouseLeave && String.IsNullOrEmpty(ProgramsViewModel.StaticSearchString))
            {
                ProgramsViewModel.LocalSearchPanelVis = Visibility.Collapsed;
                ProgramsViewModel.SearchActions[2].Vis = Visibility.Visible;
            }
            if (ScanNetViewModel.SearchStringMouseLeave && String.IsNullOrEmpty(ScanNetViewModel.StaticSearchString))
            {
                // For the scan, program-detail and computer-detail pages, the condition is read
                // from each page's own view model, but the panel and the action are set on
                // SearchBaseViewModel.
                SearchBaseViewModel.LocalSearchPanelVis = Visibility.Collapsed;
                SearchBaseViewModel.SearchActions[2].Vis = Visibility.Visible;
            }
            if (ProgramDetailsViewModel.SearchStringMouseLeave && String.IsNullOrEmpty(ProgramDetailsViewModel.StaticSearchString))
            {
                SearchBaseViewModel.LocalSearchPanelVis = Visibility.Collapsed;
                SearchBaseViewModel.SearchActions[2].Vis = Visibility.Visible;
            }
            if (ComputerDetailsViewModel.SearchStringMouseLeave && String.IsNullOrEmpty(ComputerDetailsViewModel.StaticSearchString))
            {
                SearchBaseViewModel.LocalSearchPanelVis = Visibility.Collapsed;
                SearchBaseViewModel.SearchActions[2].Vis = Visibility.Visible;
            }
        }

        private bool isSign;
        /// <summary>
        /// Each call alternates the shared prompt's content between a new sign-in view model and a
        /// new registration view model, then opens the main page. isSign starts false, so the first
        /// call sets sign-in.
        /// </summary>
        public void GoToDashBoard()
        {
            if (isSign)
            {
                isSign = false;
                CurrentNotificationViewModel.WindowContent = new RegistrationViewModel();
            }
            else
            {
                isSign = true;
                CurrentNotificationViewModel.WindowContent = new SignViewModel();
            }
            // Filter -1 reuses a stored filter only for the indexes handled in NavigateToPage.
            // Other indexes take the default filter 0.
            NavigateToPage(AllPages[(int)PageEnum.Main], -1);
        }      

        /// <summary>
        /// WPF 4.5 binds to static properties through a static event with this name, so bindings to
        /// the static members above stay current.
        /// </summary>
        public static event PropertyChangedEventHandler StaticPropertyChanged;

        /// <summary>
        /// Raises the change with a null sender, which is what static-property binding expects.
        /// </summary>
        public static void OnStaticPropertyChanged(string name)
        {
            // The handler is copied first so it cannot become null between the check and the call
            // if the last subscriber detaches.
            var handler = StaticPropertyChanged;
            if (handler != null)
            {
                handler(null, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
