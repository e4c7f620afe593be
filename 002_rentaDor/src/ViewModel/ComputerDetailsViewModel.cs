/*
 * Holds the state and commands behind a detail screen for one computer, which has three divisions:
 * system details, installed software and hardware. The constructor builds the divisions, action
 * buttons and commands, then queues a one-shot dispatcher tick that loads the computer's data from
 * the repository. Details, Programs and HardwareDivisions are filled and then reloaded by the
 * division, field and search commands. The static CurrentItemName chooses the computer for every
 * repository query, and the static search and sort values are shared with other code. ExportToCsv
 * turns the current division into semicolon-separated rows, orders them as the grid was last
 * sorted, and saves them with the CSV helper.
 */
using rentaDor.Abstractions.BaseClass;
using rentaDor.Data.Model;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Model.Hardware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using rentaDor.Data.Enumerators;
using HardwareType = rentaDor.Data.Enumerators.HardwareType;
using Telerik.Windows.Controls;
using Yandex.Metrica;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// Builds on SearchBaseViewModel, which supplies repository, SearchActions,
    /// LocalSearchPanelVis, SetVisibilityActions and the POSITION_SEARCH_ACTION_* constants used
    /// here.
    /// </summary>
    public class ComputerDetailsViewModel : SearchBaseViewModel
    {
        #region Variabels
        /// <summary>
        /// Starts true so that division and field changes raised while the screen is being built do
        /// not reload Programs. The loading tick clears it once every collection is filled.
        /// </summary>
        private bool _initializeActions = true;
        private string _title;
        private RangeEnabledObservableCollection<IDetail> _detailsdivisions;
        private IDetail _currentdetailsdivision;
        /// <summary>
        /// The division index 0, 1 or 2 matches the order in which InitializeViewModel adds the
        /// system, software and hardware divisions. Every switch on this value depends on that
        /// order.
        /// </summary>
        private int _currentdetailsdivisionIndex;
        /// <summary>
        /// Static, so it holds the name from the most recently constructed instance. Every
        /// repository lookup in this class reads it, not Title.
        /// </summary>
        public static string CurrentItemName;
        private ComputerDetails _details;
        private RangeEnabledObservableCollection<Program> _programs;
        private RangeEnabledObservableCollection<BAction> _localActions;
        private static Visibility _searchActionClearVisibility;
        private Visibility _globalSearchStringVis;
        private string _globalSearchString;
        private bool _userShouldEditValueNow;

        /// <summary>
        /// Set by the CurrentDetailsDivisionIndex setter when the same index is assigned again.
        /// CurrentDetailsDivisionChangedOld reads it, and clears it, to skip a redundant switch.
        /// </summary>
        private bool _noneedupdate = false;

        /// <summary>
        /// Both start at -2, a value no division or field index can take (field indexes start at
        /// -1). The first call to CurrentDetailsDivisionChanged therefore always counts as a change
        /// and loads the software list.
        /// </summary>
        private int _lastdivisionindex = -2;
        private int _lastfieldindex = -2;

        //hardware
        public Dictionary<HardwareType, List<String>> HardwareDivisionCaptions = new Dictionary<HardwareType, List<string>>()
        {
            {HardwareType.BaseBoard, new List<String>
                {Properties.Resources.HardwareType_BaseBoard, Application.Current.FindResource("BaseBoardVector") as String}
            },
            {HardwareType.BIOS, new List<String>
                {Properties.Resources.HardwareType_BIOS, Application.Current.FindResource("BiosVector") as String}
            },
            {HardwareType.CacheMemory, new List<String>
                {Properties.Resources.HardwareType_CacheMemory, Application.Current.FindResource("MemoryVector") as String}
            },
            {HardwareType.OpticalDrive, new List<String>
                {Properties.Resources.HardwareType_OpticalDrive, Application.Current.FindResource("OpticalDriveVector") as String}
            },
            {HardwareType.ComputerSystemProduct, new List<String>
                {Properties.Resources.HardwareType_ComputerSystemProduct, Application.Current.FindResource("ComputerProductVector") as String}
            },
            {HardwareType.DesktopMonitor, new List<String>
                {Properties.Resources.HardwareType_DesktopMonitor, Application.Current.FindResource("MonitorVector") as String}
            },
            {HardwareType.DiskDrive, new List<String>
                {Properties.Resources.HardwareType_DiskDrive, Application.Current.FindResource("DiskDriveVector") as String}
            },
            {HardwareType.DiskPartition, new List<String>
                {Properties.Resources.HardwareType_DiskPartition, Application.Current.FindResource("DiskPartitionVector") as String}
            },
            {HardwareType.Keyboard, new List<String>
                {Properties.Resources.HardwareType_Keyboard, Application.Current.FindResource("KeyboardVector") as String}
            },
            {HardwareType.LogicalDisk, new List<String>
                {Properties.Resources.HardwareType_LogicalDisk, Application.Current.FindResource("DiskPartitionVector") as String}
            },
            {HardwareType.NetworkAdapter, new List<String>
                {Properties.Resources.HardwareType_NetworkAdapter, Application.Current.FindResource("NetworkAdapterVector") as String}
            },
            {HardwareType.ParallelPort, new List<String>
                {Properties.Resources.HardwareType_ParallelPort, Application.Current.FindResource("PortVector") as String}
            },
            {HardwareType.PhysicalMemory, new List<String>
                {Properties.Resources.HardwareType_PhysicalMemory, Application.Current.FindResource("MemoryVector") as String}
            },
            {HardwareType.PointingDevice, new List<String>
                {Properties.Resources.HardwareType_PointingDevice, Application.Current.FindResource("MouseVector") as String}
            },
            {HardwareType.Printer, new List<String>
                {Properties.Resources.HardwareType_Printer, Application.Current.FindResource("PrinterVector") as String}
            },
            {HardwareType.Processor, new List<String>
                {Properties.Resources.HardwareType_Processor, Application.Current.FindResource("ProcessorVector") as String}
            },
            {HardwareType.SerialPort, new List<String>
                {Properties.Resources.HardwareType_SerialPort, Application.Current.FindResource("PortVector") as String}
            },
            {HardwareType.SoundDevice, new List<String>
                {Properties.Resources.HardwareType_SoundDevice, Application.Current.FindResource("SoundVector") as String}
            },
            {HardwareType.USBController, new List<String>
                {Properties.Resources.HardwareType_USBController, Application.Current.FindResource("UsbControllerVector") as String}
            },
            {HardwareType.USBHub, new List<String>
                {Properties.Resources.HardwareType_USBHub, Application.Current.FindResource("UsbControllerVector") as String}
            },
            {HardwareType.VideoController, new List<String>
                {Properties.Resources.HardwareType_VideoController, Application.Current.FindResource("VideoAdapterVector") as String}
            },
        };
        /// <summary>
        /// Filled by GetHardware with one HardwareDivision per hardware type that has data for this
        /// computer, except BIOS.
        /// </summary>
        private RangeEnabledObservableCollection<Model.Hardware.HardwareDivision> _hardwareDivisions;
        #endregion

        #region Constructor
        /// <summary>
        /// The globalsearch argument is not read here. GetPrograms starts with an empty search
        /// string.
        /// </summary>
        public ComputerDetailsViewModel(string computername, string globalsearch)
        {
            // Runs synchronously, so the divisions, action lists and commands exist before any
            // binding reads them. The data itself is only loaded later, by the timer tick.
            InitializeViewModel(computername);

            // A 1 ms dispatcher timer that is stopped on its first tick. It moves the repository
            // loading out of the constructor to the next pass of the UI dispatcher, on the same
            // thread.
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1) };
            timer.Tick += delegate
            {
                timer.Stop();
                // The order matters. SetDetailsDivisionFields reads Details, so GetSystemInfo must
                // run first. GetHardware writes Fields[0] of the hardware division, so the fields
                // must already exist.
                GetSystemInfo();
                SetDetailsDivisionFields();
                // SelectedFieldIndex is still -1 at this point, and GetPrograms turns that into 0,
                // so the first list shown is the first software filter (active software) with no
                // search.
                Programs.InsertRange(GetPrograms("", DetailsDivisions[1].SelectedFieldIndex));
                GetHardware();
                GetFieldsValues();

                // From here on, CurrentDetailsDivisionChanged reloads Programs when the user
                // switches to the software division or changes its field.
                _initializeActions = false;
            };
            timer.Start();
        }
        #endregion

        #region Properties
        public string Title { get { return _title; } set { _title = value; OnPropertyChanged("Title"); } }

        //divisions for LargeContent
        public RangeEnabledObservableCollection<IDetail> DetailsDivisions
        { get { return _detailsdivisions; } set { _detailsdivisions = value; OnPropertyChanged("DetailsDivisions"); } }

        /// <summary>
        /// Setting this also repaints every division icon through SetDetailsDivisionsImage, so the
        /// selected division shows its active image.
        /// </summary>
        public IDetail CurrentDetailsDivision
        {
            get { return _currentdetailsdivision; }
            set { _currentdetailsdivision = value; OnPropertyChanged("CurrentDetailsDivision"); SetDetailsDivisionsImage(); }
        }


        public int CurrentDetailsDivisionIndex
        {
            get { return _currentdetailsdivisionIndex; }
            set
            {
                // Remembers whether the assigned index equals the current one, before the field is
                // overwritten.
                _noneedupdate = _currentdetailsdivisionIndex == value;
                _currentdetailsdivisionIndex = value;
                OnPropertyChanged("CurrentDetailsDivisionIndex");
                // LocalActions[0] is the CSV export button. It is shown for the system (0) and
                // software (1) divisions and hidden for hardware (2). Any other index leaves it as
                // it is. LocalActions must be built before the first assignment, which
                // InitializeViewModel ensures.
                if (LocalActions[0] != null)
                {
                    switch (_currentdetailsdivisionIndex)
                    {
                        case 0:
                        case 1:
                            LocalActions[0].Vis = Visibility.Visible;
                            break;
                            case 2:
                            LocalActions[0].Vis = Visibility.Collapsed;
                            break;
                    }

                }
            }
        }


        public ComputerDetails Details { get { return _details; } set { _details = value; OnPropertyChanged("Details"); } }

        public RangeEnabledObservableCollection<Program> Programs { get { return _programs; } set { _programs = value; OnPropertyChanged("Programs"); } }
        public RangeEnabledObservableCollection<Model.Hardware.HardwareDivision> HardwareDivisions { get { return _hardwareDivisions; } set { _hardwareDivisions = value; OnPropertyChanged("HardwareDivisions"); } }

        public RangeEnabledObservableCollection<BAction> LocalActions { get { return _localActions; } set { _localActions = value; OnPropertyChanged("LocalActions"); } }

        /// <summary>
        /// Static, so its value and change notice are shared by every instance and by anything
        /// bound to it statically.
        /// </summary>
        public static Visibility SearchActionClearVisibility
        { get { return _searchActionClearVisibility; } set { _searchActionClearVisibility = value; OnStaticPropertyChanged("SearchActionClearVisibility"); } }

        public Visibility GlobalSearchStringVis { get { return _globalSearchStringVis; } set { _globalSearchStringVis = value; OnPropertyChanged("GlobalSearchStringVis"); } }
        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                // Also copied to the static StaticSearchString so that other code can read the
                // current text without an instance.
                StaticSearchString = value;
                OnPropertyChanged("GlobalSearchString");
                // Switches the clear button in SearchActions between shown and hidden to match
                // whether any text is present. It assigns Vis only when it differs, which avoids
                // redundant change notices on every keystroke.
                if (string.IsNullOrEmpty(_globalSearchString) &&
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis != Visibility.Collapsed)
                {
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis = Visibility.Collapsed;
                }
                else if (!string.IsNullOrEmpty(_globalSearchString) &&
                         SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis != Visibility.Visible)
                {
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis = Visibility.Visible;
                }
            }
        }
        public bool UserShouldEditValueNow { get { return _userShouldEditValueNow; } set { _userShouldEditValueNow = value; OnPropertyChanged("UserShouldEditValueNow"); } }


        public System.Windows.Data.CollectionViewSource DataCollectionViewSource { get; set; }
        /// <summary>
        /// Static and assigned outside this class. When it is set, ExportToCsv sorts the exported
        /// programs by its column and direction, so the file follows the grid's last sort.
        /// </summary>
        public static DataGridSortingEventArgs DataCollectionSortingEventArgs;
        private Visibility _csvExportVis;
        public Visibility CsvExportVis { get { return _csvExportVis; } set { _csvExportVis = value; OnPropertyChanged("CsvExportVis"); } }

        private int _hardwareCount { get; set; }


        #endregion

        #region Commands

        public ICommand CommandCurrentDetailsDivisionChanged { get; set; }
        public ICommand CommandCurrentFieldChanged { get; set; }
        public ICommand CommandLocalActionMouseEnter { get; set; }
        public ICommand CommandLocalActionMouseDown { get; set; }
        public ICommand CommandLocalActionMouseLeave { get; set; }
        public ICommand CommandLocalActionMouseUp { get; set; }
        public ICommand CommandSearchActionMouseEnter { get; set; }
        public ICommand CommandSearchActionMouseDown { get; set; }
        public ICommand CommandSearchActionMouseLeave { get; set; }
        public ICommand CommandSearchActionMouseUp { get; set; }
        public ICommand CommandLocalSearchStringTextChanged { get; set; }
        public ICommand CommandGlobalSearchKeyEnter { get; set; }
        public ICommand CommandGridSeachMouseLeave { get; set; }
        public ICommand CommandGridSeachMouseEnter { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Initializing the VM commands
        /// </summary>
        public void InitializeViewModel(string computername)
        {
            // command, for usage in XAML
            CommandCurrentDetailsDivisionChanged = new Command(arg => CurrentDetailsDivisionChanged(arg));
            CommandCurrentFieldChanged = new Command(arg => CurrentFieldChanged(arg));
            CommandLocalActionMouseDown = new Command(arg => LocalActionMouseDown(arg));
            CommandLocalActionMouseEnter = new Command(arg => LocalActionMouseEnter(arg));
            CommandLocalActionMouseLeave = new Command(arg => LocalActionMouseLeave(arg));
            CommandLocalActionMouseUp = new Command(arg => LocalActionMouseUp(arg));
            CommandSearchActionMouseDown = new Command(arg => SearchActionMouseDown(arg));
            CommandSearchActionMouseEnter = new Command(arg => SearchActionMouseEnter(arg));
            CommandSearchActionMouseLeave = new Command(arg => SearchActionMouseLeave(arg));
            CommandSearchActionMouseUp = new Command(arg => SearchActionMouseUp(arg));
            CommandGlobalSearchKeyEnter = new Command(arg => GlobalSearchKeyEnter());
            CommandGridSeachMouseEnter = new Command(arg => GridSeachMouseEnter());
            CommandGridSeachMouseLeave = new Command(arg => GridSeachMouseLeave());

            // Title and CurrentItemName start equal. Only CurrentItemName is used to look up data.
            Title = computername;
            CurrentItemName = computername;

            // Fresh empty collections for every instance. The timer tick later fills them, and a
            // binding that reads them before then sees empty lists, not null.
            DetailsDivisions = new RangeEnabledObservableCollection<IDetail>();
            Details = new ComputerDetails();

            Programs = new RangeEnabledObservableCollection<Program>();
            HardwareDivisions = new RangeEnabledObservableCollection<Model.Hardware.HardwareDivision>();


            #region LocalActions
            // Has one entry, the CSV export button. Its caption is empty and it has black and
            // white icon variants, which the LocalAction mouse handlers swap between.
            LocalActions = new RangeEnabledObservableCollection<BAction>
            {
                    new BAction {
                        Caption = "",
                        Vis = Visibility.Visible,
                        BackgroundDefault = "White",
                        BackgroundFocus = "#e9e9e9",
                        BackgroundMouseDown = "#25a0da",
                        Background = "White",
                        Foreground = "#FFFFFFFF",
                        ImageDefault = @"pack://application:,,,/Images/CSVBlack48.png",
                        ImageMouseDown = @"pack://application:,,,/Images/CSVWhite48.png",
                        Image = @"pack://application:,,,/Images/CSVBlack48.png",
                    },
            };
            #endregion

            #region SearchActions
            // The search UI starts closed. Only the search and open-panel buttons are visible and
            // the clear and cancel buttons stay collapsed.
            GlobalSearchStringVis = Visibility.Collapsed;
            SearchActionClearVisibility = Visibility.Collapsed;
            LocalSearchPanelVis = Visibility.Collapsed;
            // The entries are clear, search, open search panel and cancel, in that order. The
            // search handlers index this list by the POSITION_SEARCH_ACTION_* constants, so the
            // order must agree with them.
            SearchActions = new RangeEnabledObservableCollection<BAction>()
            {
                new BAction{
                    Caption = Properties.Resources.Control_ClearSearch,
                    BackgroundDefault = "Transparent",
                    BackgroundFocus = "#FFABADB3",
                    BackgroundMouseDown = "#E5414141",
                    ForegroundDefault = "White",
                    ForegroundMouseDown = "White",
                    ImageDefault = @"pack://application:,,,/Images/SearchActionClearBlack26.png",
                    ImageMouseDown = @"pack://application:,,,/Images/SearchActionClearWhite26.png",
                    Background = "Transparent",
                    Foreground = "White",
                    Image = @"pack://application:,,,/Images/SearchActionClearBlack26.png",
                    Vis= Visibility.Collapsed,
                },
                new BAction{
                    Caption = Properties.Resources.Control_Search,
                    BackgroundDefault = "#E5414141",
                    BackgroundFocus = "#FFABADB3",
                    BackgroundMouseDown = "#25a0da",
                    ForegroundDefault = "White",
                    ForegroundMouseDown = "White",
                    ImageDefault = @"pack://application:,,,/Images/SearchActionSearchWhite26.png",
                    ImageMouseDown = @"pack://application:,,,/Images/SearchActionSearchWhite26.png",
                    Background = "#E5414141",
                    Foreground = "White",
                    Image = @"pack://application:,,,/Images/SearchActionSearchWhite26.png",
                    Vis= Visibility.Visible,
                },
                new BAction
                {
                    Caption = Properties.Resources.Control_OpenSearch,
                    BackgroundDefault = "White",
                    BackgroundFocus = "White",
                    BackgroundMouseDown = "White",
                    ForegroundDefault = "Black",
                    ForegroundMouseDown = "Black",
                    ImageDefault = @"pack://application:,,,/Images/SearchBlack36.png",
                    ImageMouseDown = @"pack://application:,,,/Images/SearchBlack36.png",
                    Background = "White",
                    Foreground = "Black",
                    Image = @"pack://application:,,,/Images/SearchBlack36.png",
                    Vis = Visibility.Visible,
                },
                new BAction
                {
                    Caption = Properties.Resources.Control_CancelSearch,
                    BackgroundDefault = "White",
                    BackgroundFocus = "White",
                    BackgroundMouseDown = "White",
                    ForegroundDefault = "Black",
                    ForegroundMouseDown = "Black",
                    ImageDefault = @"pack://application:,,,/Images/SearchClearBlack36.png",
                    ImageMouseDown = @"pack://application:,,,/Images/SearchClearBlack36.png",
                    Background = "White",
                    Foreground = "Black",
                    Image = @"pack://application:,,,/Images/SearchClearBlack36.png",
                    Vis = Visibility.Collapsed,
                }
            };
            #endregion
            //large content
            //Computer all data
            DetailsDivisions.Add(new DetailsDivision()
            {
                Id = 0,
                Title = Properties.Resources.DetailedInfo_Title,
                TitleForLargeContent = Properties.Resources.DetailedInfo_Title,
                ImageActive = @"pack://application:,,,/Images/ComputersActive24.png",
                ImageNotActive = @"pack://application:,,,/Images/ComputersNotActive24.png",
                Image = @"pack://application:,,,/Images/ComputersActive24.png",
                LargeContentVis = Visibility.Visible,
                FieldsEnabled = false,
                SelectedFieldIndex = -1
            });
            //software
            DetailsDivisions.Add(new DetailsDivision()
            {
                Id = 1,
                Title = Properties.Resources.BackMenu_Software,
                TitleForLargeContent = Properties.Resources.BackMenu_Software,
                ImageActive = @"pack://application:,,,/Images/ProgramsActive24.png",
                ImageNotActive = @"pack://application:,,,/Images/ProgramsNotActive24.png",
                Image = @"pack://application:,,,/Images/ProgramsNotActive24.png",
                LargeContentVis = Visibility.Collapsed,
                FieldsEnabled = true,
                SelectedFieldIndex = -1
            });
            //hardware
            DetailsDivisions.Add(new DetailsDivision()
            {
                Id = 2,
                Title = Properties.Resources.BackMenu_Hardware,
                TitleForLargeContent = Properties.Resources.BackMenu_Hardware,
                ImageActive = @"pack://application:,,,/Images/Hardware/HDDWhite24.png",
                ImageNotActive = @"pack://application:,,,/Images/Hardware/HDDBlack24.png",
                Image = @"pack://application:,,,/Images/Hardware/HDDBlack24.png",
                LargeContentVis = Visibility.Collapsed,
                FieldsEnabled = false,
                SelectedFieldIndex = -1
            });
            // Must come after the three divisions are added and after LocalActions exists, because
            // the setter reads LocalActions[0]. Selecting index 0 makes the system details the
            // starting view.
            CurrentDetailsDivisionIndex = 0;
            // Assigning the division object paints the system icon active and the other two
            // inactive.
            CurrentDetailsDivision = DetailsDivisions[0];

            // Sends a "Computer detail" event to Yandex.Metrica every time the screen is built.
            Counter.ReportEvent("Computer detail");

        }

        /// <summary>
        /// The match is done by Title, not by reference, so two divisions with the same title would
        /// both appear active. When nothing is selected, every division gets its inactive image.
        /// </summary>
        public void SetDetailsDivisionsImage()
        {
            foreach (var division in DetailsDivisions)
            {
                if (CurrentDetailsDivision != null)
                {
                    if (division.Title != CurrentDetailsDivision.Title)
                    {
                        division.Image = division.ImageNotActive;
                    }
                    else
                    {
                        division.Image = division.ImageActive;
                    }
                }
                else
                {
                    division.Image = division.ImageNotActive;
                }
            }
        }

        /// <summary>
        /// Replaces the small summary fields of all three divisions, reading the values that
        /// Details and the repository hold at the time of the call. For the software division, the
        /// position of each field is later used as the software filter value in GetPrograms.
        /// </summary>
        public void SetDetailsDivisionFields()
        {
            // Looked up once and reused for the three software counts below.
            var computer = repository.ComputerOperations.GetComputerByName(CurrentItemName);
            //General
            DetailsDivisions[0].Fields = new List<DetailsSmallContentField>()
            {
                new DetailsSmallContentField() {Caption = Properties.Resources.ComputerData_Name, Value = Details.ComputerName, Vis = Visibility.Visible, },
                new DetailsSmallContentField() {Caption = Properties.Resources.ComputerData_OsName, Value = Details.OSName, Vis = Visibility.Visible, },
                new DetailsSmallContentField() {Caption = Properties.Resources.ComputerData_OsVersion, Value = Details.OSVersion, Vis = Visibility.Visible, },
                new DetailsSmallContentField() {Caption = Properties.Resources.ComputerData_OsManufacturer, Value = Details.OSManufacturer, Vis = Visibility.Visible, },
            };

            //software
            DetailsDivisions[1].Fields = new List<DetailsSmallContentField>()
            {
                new DetailsSmallContentField()
                {
                    // Each of the three counts runs its own filtered query for this computer, in
                    // the order active, new, archived. The position in this list is what
                    // SelectedFieldIndex refers to.
                    Caption = Properties.Resources.Dashboard_SoftwareActive,
                    Value = repository.SoftwareInstallationOperations.SelectSoftWithFilterSearch(computer, (int)SoftwareStatus.Normal).Count().ToString(),
                    Vis = Visibility.Visible,
                },
                new DetailsSmallContentField()
                {
                    Caption = Properties.Resources.Dashboard_SoftwareNew,
                    Value = repository.SoftwareInstallationOperations.SelectSoftWithFilterSearch(computer, (int)SoftwareStatus.New).Count().ToString(),
                    Vis = Visibility.Visible,
                },
                new DetailsSmallContentField()
                {
                    Caption = Properties.Resources.Dashboard_SoftwareArchive,
                    Value = repository.SoftwareInstallationOperations.SelectSoftWithFilterSearch(computer, (int)SoftwareStatus.Archive).Count().ToString(),
                    Vis = Visibility.Visible,
                },
            };

            //hardware
            DetailsDivisions[2].Fields = new List<DetailsSmallContentField>()
            {
                new DetailsSmallContentField()
                {
                    // A placeholder. GetHardware overwrites this value with the real number of
                    // hardware records.
                    Caption = Properties.Resources.Hardware_All,
                    Value = "0",
                    Vis = Visibility.Visible,
                },
            };
        }
        /// <summary>
        /// Receiving data on the selected computer
        /// </summary>
        public void GetSystemInfo()
        {
            // The operating system record for the computer keeps its details as JSON in
            // AdditionalInformation. This line turns that JSON into the ComputerDetails shown in
            // the system division.
            Details = JsonConvert.DeserializeObject<ComputerDetails>(repository.SoftwareInstallationOperations.GetOSByComputerName(CurrentItemName).AdditionalInformation);
            // When the JSON gives no object, an empty ComputerDetails takes its place, so later
            // reads and the MAC assignment have an object to work on.
            if (Details == null)
            {
                Details = new ComputerDetails();
            }
            var computer = repository.ComputerOperations.GetComputerByName(CurrentItemName);
            // The MAC address comes from the computer record, not the JSON, and overwrites
            // anything the JSON held for it.
            Details.MACAddress = computer.MACAdress;
        }

        /// <summary>
        /// Builds a fresh list of Program rows for the software filter at selectedFieldIndex,
        /// optionally narrowed by a search text. It also updates GlobalSearchString and the search
        /// visibility to match that text.
        /// </summary>
        public List<Program> GetPrograms(string globalsearch, int selectedFieldIndex)
        {
            // -1 means no field has been picked yet. It falls back to 0, the first software
            // filter.
            if (selectedFieldIndex == -1) selectedFieldIndex = 0;
            var computer = repository.ComputerOperations.GetComputerByName(CurrentItemName);
            // The field position is passed unchanged as the filter value, so the order of the
            // software fields built in SetDetailsDivisionFields must line up with the filter
            // numbering.
            var programs = repository.SoftwareInstallationOperations.SelectSoftWithFilterSearch(computer, selectedFieldIndex)
                .Select(reg => new Program
                {
                    DisplayName = reg.DisplayName,
                    DisplayVersion = reg.DisplayVersion,
                    Publisher = reg.Publisher,
                    IsSelected = false,
                    SoftwareCategory = reg.SoftwareCategory,
                });
            // Assigning GlobalSearchString here also updates the clear button and
            // StaticSearchString, so whoever calls this method sees the search state match the
            // list it gets back.
            if (!string.IsNullOrEmpty(globalsearch))
            {
                GlobalSearchString = globalsearch;
                GlobalSearchStringVis = Visibility.Visible;
                // Case-insensitive substring match on name, version or publisher. For example,
                // "off" keeps a row whose name is "Microsoft Office" and one whose publisher
                // contains "Office".
                programs = programs.Where(r => r.DisplayName.ToLower().Contains((globalsearch).ToLower()) ||
                                               r.DisplayVersion.ToLower().Contains((globalsearch).ToLower()) ||
                                               r.Publisher.ToLower().Contains((globalsearch).ToLower())).ToList();
            }
            else
            {
                // An empty or null search clears the stored text and hides the search string
                // label, so the full filtered list is shown.
                GlobalSearchString = "";
                GlobalSearchStringVis = Visibility.Collapsed;
            }
            // Passes true when no search text is active and false when a search is in effect.
            SetVisibilityActions(string.IsNullOrEmpty(GlobalSearchString));
            // Materialises the query into a new list, which callers insert with InsertRange after
            // clearing Programs.
            return programs.ToList();
        }


        public void GetFieldsValues()
        {

        }
        /// <summary>
        /// Receiving data on the selected computer
        /// </summary>
        public void GetHardware()
        {
            // Loads every hardware record of this computer once. Each type below is then picked
            // out of this set by HardwareTypeId.
            var hardwares = repository.HardwareOperations.HardwareByComputer(repository.ComputerOperations.GetComputerIdByName(CurrentItemName));
            // The total count over all hardware types, BIOS and filtered-out network adapters
            // included, is written into the hardware division's summary field.
            DetailsDivisions[2].Fields[0].Value = hardwares.Count().ToString();
            // Walks the caption table one type at a time. A type with no records is skipped and
            // gets no division in the tree.
            foreach (var hardwareDivisionCaption in HardwareDivisionCaptions)
            {
                var hwData = hardwares.Where(hw => hw.HardwareTypeId == (int)hardwareDivisionCaption.Key);
                if (hwData.Any())
                {
                    switch (hardwareDivisionCaption.Key)
                    {
                        // Replaces each cache record with the HardwareComputer reached from its
                        // first cache-memory entry, ordered by that entry's Purpose, so cache
                        // levels appear in Purpose order.
                        case HardwareType.CacheMemory:
                            var datas = hwData.Select(fh => fh.CacheMemories.First()).OrderBy(ch => ch.Purpose).Select(fh => fh.HardwareComputer);
                            hwData = datas;
                            break;
                        case HardwareType.NetworkAdapter:
                            // Keeps only adapters that have at least one network adapter entry
                            // whose PhysicalAdapter is exactly the string "True". If none pass, a
                            // division is still added below, with no items.
                            hwData = hwData.Where(hw => hw.NetworkAdapters.Any(na => na.PhysicalAdapter == "True"));
                            break;
                        case HardwareType.PhysicalMemory:
                            // Numbers the memory modules in the order they are enumerated. For
                            // example, two modules named "DIMM" become the resource format applied
                            // to (1, "DIMM") and to (2, "DIMM"). The renamed records are the ones
                            // added as items further down.
                            var i = 0;
                            foreach (var o in hwData)
                            {
                                i++;
                                o.Name = string.Format(Properties.Resources.HardwareProperty_NameFormat, i, o.Name);
                            }
                            break;
                    }

                    // BIOS gets no division of its own unless no division exists yet. Its items go
                    // into the division added most recently before it, as the add below always
                    // targets the last division.
                    if (hardwareDivisionCaption.Key != HardwareType.BIOS || HardwareDivisions.Count == 0)
                    {
                        HardwareDivisions.Add(new Model.Hardware.HardwareDivision(hardwareDivisionCaption.Value[0], hardwareDivisionCaption.Value[1]));
                    }

                    foreach (HardwareComputer hardware in hwData)
                    {
                        // Each record becomes a tree item whose text is its name and whose detail
                        // is its JSON summary, turned into readable lines.
                        HardwareDivisions[HardwareDivisions.Count - 1].HardwareItems.Add(new Model.Hardware.HardwareItem(hardware.Name, GetHardwareSummaryForTreeView(hardware.Summary)));
                    }
                }
            }
        }

        /// <summary>
        /// Turns a JSON array of RecordForSummary into lines of "caption: value", where each
        /// caption comes from the application resources by ResourceName. A string that is empty or
        /// that cannot be parsed returns an empty result instead of throwing.
        /// </summary>
        public string GetHardwareSummaryForTreeView(string jsonSummary)
        {
            var resultString = "";
            var resultSummary = new List<RecordForSummary>();
            // A parse failure is swallowed, so resultSummary keeps the empty list it started with
            // and the method returns "".
            try
            {
                resultSummary = JsonConvert.DeserializeObject<List<RecordForSummary>>(jsonSummary);
            }
            catch (Exception)
            {
                //ignored
            }
            // Covers both a JSON null, which gives a null list, and an empty array.
            if (resultSummary != null && resultSummary.Count > 0)
            {
                foreach (var rec in resultSummary)
                {
                    // The values "true" and "false", ignoring case and surrounding spaces, are
                    // replaced by the localised yes and no. Every other value is kept as written.
                    switch (rec.Value.Trim().ToLower())
                    {
                        case "true":
                            rec.Value = Properties.Resources.Message_Yes;
                            break;
                        case "false":
                            rec.Value = Properties.Resources.Message_No;
                            break;
                    }
                    // ResourceManager.GetString returns null for an unknown name, and in that case
                    // the line starts with just ": ".
                    resultString += string.Format("{0}: {1}\n", Properties.Resources.ResourceManager.GetString(rec.ResourceName), rec.Value);
                }

                // Removes the trailing newline left by the last record. Any non-empty result is at
                // least ": \n", so the test always passes once a record has been added.
                if (resultString.Length > 2)
                {
                    resultString = resultString.Substring(0, resultString.Length - 1);
                }
            }

            return resultString;
        }


        /// <summary>
        ///     Select item on right panel
        /// </summary>
        /// <param name="par"></param>
        public void CurrentDetailsDivisionChangedOld(object par)
        {
            // Skips the work when the division index was just set to the value it already had, and
            // resets the flag for the next change.
            if (_noneedupdate)
            {
                _noneedupdate = false;
                return;
            }

            switch (CurrentDetailsDivisionIndex)
            {
                case 0:
                    DetailsDivisions[0].LargeContentVis = Visibility.Visible;
                    DetailsDivisions[1].LargeContentVis = Visibility.Collapsed;
                    break;
                case 1:
                    // While startup is still running, the timer tick loads Programs itself, so a
                    // reload here is skipped.
                    if (!_initializeActions)
                    {
                        Programs.Clear();
                        Programs.InsertRange(GetPrograms(GlobalSearchString, DetailsDivisions[1].SelectedFieldIndex));
                    }
                    // Picks the first software field if none is selected. The assignment is
                    // bracketed by _initializeActions being true, so that a handler set off by
                    // this change does not reload Programs again.
                    if (DetailsDivisions[1].SelectedFieldIndex == -1)
                    {
                        _initializeActions = true;
                        DetailsDivisions[1].SelectedFieldIndex = 0;
                        _initializeActions = false;
                    }
                    DetailsDivisions[0].LargeContentVis = Visibility.Collapsed;
                    DetailsDivisions[1].LargeContentVis = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        ///     Select item on right panel
        /// </summary>
        /// <param name="par"></param>
        public void CurrentDetailsDivisionChanged(object par)
        {
            // Shows the large content of the selected division and hides the other two. For the
            // software division it reloads Programs only when the division or its selected field
            // differs from the previous call.
            switch (CurrentDetailsDivisionIndex)
            {
                case 0:
                    DetailsDivisions[0].LargeContentVis = Visibility.Visible;
                    DetailsDivisions[1].LargeContentVis = Visibility.Collapsed;
                    DetailsDivisions[2].LargeContentVis = Visibility.Collapsed;
                    break;
                case 1:
                    // For example, moving from the system division to software with field 2
                    // reloads the list, while clicking software again with field 2 still selected
                    // does nothing, because both remembered values already match.
                    if (_currentdetailsdivisionIndex != _lastdivisionindex || _detailsdivisions[1].SelectedFieldIndex != _lastfieldindex)
                    {
                        // If no field has been chosen, the first one is selected and its caption
                        // becomes the large-content heading.
                        if (DetailsDivisions[1].SelectedFieldIndex == -1)
                        {
                            DetailsDivisions[1].SelectedFieldIndex = 0;
                            DetailsDivisions[1].TitleForLargeContent = _detailsdivisions[1].Fields[_detailsdivisions[1].SelectedFieldIndex].Caption;
                        }
                        // During startup the timer tick fills Programs, so only later switches
                        // clear and reload it with the current search text and filter.
                        if (!_initializeActions)
                        {
                            Programs.Clear();
                            Programs.InsertRange(GetPrograms(GlobalSearchString, DetailsDivisions[1].SelectedFieldIndex));
                        }
                        DetailsDivisions[0].LargeContentVis = Visibility.Collapsed;
                        DetailsDivisions[1].LargeContentVis = Visibility.Visible;
                        DetailsDivisions[2].LargeContentVis = Visibility.Collapsed;
                    }
                    break;
                // The hardware tree is built once by GetHardware and is only shown here, never
                // reloaded.
                case 2:
                    DetailsDivisions[0].LargeContentVis = Visibility.Collapsed;
                    DetailsDivisions[1].LargeContentVis = Visibility.Collapsed;
                    DetailsDivisions[2].LargeContentVis = Visibility.Visible;
                    break;
            }
            // Remembers which division and software field were handled, for the change test the
            // next time this method is called.
            _lastdivisionindex = _currentdetailsdivisionIndex;
            _lastfieldindex = _detailsdivisions[1].SelectedFieldIndex;
        }


        /// <summary>
        /// The command argument identifies the division whose field was clicked. A software field
        /// (1) picked while another division is active switches to the software division, except
        /// during startup.
        /// </summary>
        public void CurrentFieldChanged(object par)
        {
            if (!_initializeActions && Convert.ToInt32(par) == 1 && _currentdetailsdivisionIndex != 1)
            {
                CurrentDetailsDivisionIndex = 1;
            }

            // Copies the selected software field's caption into the large-content heading, for
            // example the caption of the archived-software count.
            if (DetailsDivisions[1].SelectedFieldIndex != -1)
            {
                DetailsDivisions[1].TitleForLargeContent = _detailsdivisions[1].Fields[_detailsdivisions[1].SelectedFieldIndex].Caption;
            }
        }

        /// <summary>
        /// The command argument is the index of the action. Indexes beyond LocalActions are
        /// ignored. Only the export button at index 0 switches images, and on entering it goes back
        /// to the black default icon.
        /// </summary>
        public void LocalActionMouseEnter(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
                if (Convert.ToInt32(par) == 0)
                    LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
            }
        }
        /// <summary>
        /// The pressed state uses the pressed background and the white icon for the export button.
        /// </summary>
        public void LocalActionMouseDown(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundMouseDown;
                if (Convert.ToInt32(par) == 0)
                    LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageMouseDown;
            }
        }

        /// <summary>
        /// Leaving the button restores both the default background and the default icon, so a press
        /// followed by leaving does not stay highlighted.
        /// </summary>
        public void LocalActionMouseLeave(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundDefault;
                if (Convert.ToInt32(par) == 0)
                    LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
            }
        }

        /// <summary>
        /// Releasing returns to the focus background. For index 0 it restores the icon and starts
        /// the CSV export of whatever division is current.
        /// </summary>
        public void LocalActionMouseUp(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
                Thread.Sleep(200);
                switch (Convert.ToInt32(par))
                {
                    case 0:
                        LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
                        ExportToCsv("csv", "CSV");
                        break;
                }
            }
        }

        /// <summary>
        /// Only the clear (0) and search (1) buttons react to hover. Other indexes fall through
        /// without any change.
        /// </summary>
        public void SearchActionMouseEnter(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    break;
            }
        }

        /// <summary>
        /// The clear button also swaps to its pressed icon. The search button keeps its white icon
        /// and only changes background.
        /// </summary>
        public void SearchActionMouseDown(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundMouseDown;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageMouseDown;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundMouseDown;
                    break;
            }
        }

        /// <summary>
        /// Restores the default background for clear and search, and the default icon for clear.
        /// </summary>
        public void SearchActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundDefault;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageDefault;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundDefault;
                    break;
            }
        }

        /// <summary>
        /// Handles a click released on one of the four search buttons. The argument is matched
        /// against the POSITION_SEARCH_ACTION_* constants, which must match the order of
        /// SearchActions.
        /// </summary>
        public void SearchActionMouseUp(object par)
        {
            switch (Convert.ToInt32(par))
            {
                ///Очистка
                case POSITION_SEARCH_ACTION_CLEAR:
                    // Clearing only empties the text, and through the GlobalSearchString setter
                    // hides the clear button. Programs is not reloaded here.
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    GlobalSearchString = "";
                    break;
                ///Поиск
                case POSITION_SEARCH_ACTION_SEARCH:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageDefault;

                    // An empty search does nothing. Otherwise the panel is closed, the cancel
                    // button appears, and the list is reloaded for the current software filter
                    // narrowed by the text.
                    if (!string.IsNullOrEmpty(GlobalSearchString))
                    {
                        LocalSearchPanelVis = Visibility.Collapsed;
                        SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Visible;
                        Programs.Clear();
                        Programs.InsertRange(GetPrograms(GlobalSearchString, DetailsDivisions[1].SelectedFieldIndex));
                    }
                    break;

                ///Открыть панель поиска 
                case POSITION_SEARCH_ACTION_OPENSEARCHPANEL:
                    // Hides the open button and shows the input panel, the reverse of what the
                    // cancel case does.
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;

                    LocalSearchPanelVis = Visibility.Visible;
                    // Setting true then false raises two change notices in a row, so anything
                    // bound to this property sees a brief true. The stored value ends false.
                    UserShouldEditValueNow = true;
                    UserShouldEditValueNow = false;

                    break;
                ///отмена поиска
                case POSITION_SEARCH_ACTION_CANCEL:
                    // Cancelling restores the open button, hides cancel, clears the text and
                    // reloads the unfiltered list for the current software filter.
                    SearchActions[POSITION_SEARCH_ACTION_OPENSEARCHPANEL].Vis = Visibility.Visible;
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;
                    GlobalSearchString = "";
                    Programs.Clear();
                    Programs.InsertRange(GetPrograms(GlobalSearchString, DetailsDivisions[1].SelectedFieldIndex));
                    // Runs the open-panel case right away, so after a cancel the input panel is
                    // shown again and the open button is collapsed once more.
                    SearchActionMouseUp(POSITION_SEARCH_ACTION_OPENSEARCHPANEL);
                    break;
            }
        }

        /// <summary>
        /// Same effect as releasing the search button, without the button visuals. Pressing Enter
        /// with empty text changes nothing.
        /// </summary>
        public void GlobalSearchKeyEnter()
        {
            if (!string.IsNullOrEmpty(GlobalSearchString))
            {
                LocalSearchPanelVis = Visibility.Collapsed;
                SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Visible;
                Programs.Clear();
                Programs.InsertRange(GetPrograms(GlobalSearchString, DetailsDivisions[1].SelectedFieldIndex));
            }
        }

        /// <summary>
        /// Static flags shared across instances. The mouse handlers below set
        /// SearchStringMouseLeave, and StaticSearchString follows GlobalSearchString.
        /// </summary>
        public static bool SearchStringMouseLeave = false;
        public static string StaticSearchString = "";
        /// <summary>
        /// The flag is raised only when the pointer leaves the search area with no search text.
        /// Entering the area always clears it.
        /// </summary>
        public void GridSeachMouseLeave()
        {
            if (string.IsNullOrEmpty(GlobalSearchString))
            {
                SearchStringMouseLeave = true;
            }
        }
        public void GridSeachMouseEnter()
        {
            SearchStringMouseLeave = false;
        }

        /// <summary>
        /// Экспорт таблицы в csv документ
        /// </summary>
        /// <param name="extension"></param>
        /// <param name="SelectedExportFormat"></param>
        public void ExportToCsv(string extension, string SelectedExportFormat)
        {
            // Exports the current division to a file the user picks. Divisions 0 and 1 produce the
            // system details or software list, and division 2 is not reachable here while its
            // export button is hidden.
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

            dlg.DefaultExt = $".{extension}";
            // The resource format gets the extension and the format name, here "csv" and "CSV".
            // FilterIndex 1 selects that first filter.
            dlg.Filter = string.Format(Properties.Resources.Control_FileFilter, extension, SelectedExportFormat);
            dlg.FilterIndex = 1;

            // The suggested file name combines the computer name, a report kind that depends on
            // the division, and the current time. The time format gives names that differ every
            // second.
            switch (CurrentDetailsDivisionIndex)
            {
                case 0:
                    dlg.FileName = $"{CurrentItemName} SystemDetailsReport_{DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss")}";
                    break;
                case 1:
                    // An empty software list shows an alert and returns before the save dialog
                    // ever opens.
                    if (Programs.Count == 0)
                    {
                        RadWindow.Alert(new DialogParameters
                        {
                            Theme = new Windows8TouchTheme(),
                            Owner = Application.Current.MainWindow,
                            DialogStartupLocation = WindowStartupLocation.CenterOwner,
                            Header = Properties.Resources.Message_ExportData,
                            Content = new ContentPresenter { Content = Properties.Resources.MessageError_DataForExport },
                            Closed = AlertOnClosed
                        });
                        return;
                    }
                    dlg.FileName = $"{CurrentItemName} ProgramsReport_{DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss")}";
                    break;
                // Reached only for a division other than 0 or 1. No case below adds records for
                // such a division, so the saved file would have no rows.
                default:
                    dlg.FileName = $"{CurrentItemName} DetailsReport_{DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss")}";
                    break;
            }
            // The dialog opens in the application's own folder.
            dlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

            try
            {
                // Show save file dialog box
                bool? result = dlg.ShowDialog();
                // Process save file dialog box results
                if (result == true)
                {

                    // приведенние данных к нормальному виду
                    var data = new Telerik.Windows.Data.QueryableCollectionView(Programs);
                    // Reproduces the grid's last sort on a Telerik view over Programs. Any
                    // direction other than Ascending, including an unset one, becomes Descending.
                    if (DataCollectionSortingEventArgs != null)
                    {
                        data.SortDescriptors.Add(new Telerik.Windows.Data.SortDescriptor()
                        {
                            Member = DataCollectionSortingEventArgs.Column.SortMemberPath,
                            SortDirection = (DataCollectionSortingEventArgs.Column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending)

                        });
                    }
                    // Reading the view applies the sort. The list is used only by the software
                    // branch below.
                    var exportdata = data.Cast<Program>().ToList();

                    // Each inner list is one CSV row. The system rows hold one string that already
                    // contains both quoted cells joined by a semicolon, while the software rows
                    // hold three separately quoted cells.
                    var dataRecords = new List<List<string>>();
                    switch (CurrentDetailsDivisionIndex)
                    {
                        case 0:
                            // Fourteen rows of "caption";"value", taken from Details in a fixed
                            // order. A null property becomes an empty quoted value.
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_Name, Details.ComputerName),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_Username, Details.UserName),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.Access_Domain, Details.UserDomainName),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_OsName, Details.OSName),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_OsEdition, Details.OSEdition),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_OSUpdates, Details.OSServicePack),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_OsVersion, Details.OSVersion),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.DetailedInfo_OsArchitecture, Details.OSBits),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_OsManufacturer, Details.OSManufacturer),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_ProcessorArchitecture, Details.ProcessorBits),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_Framework, Details.MS_Framework_Version),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.ComputerData_Mac, Details.MACAddress),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.DetailedInfo_CountryCode, Details.CountryCode),
                            });
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\";\"{1}\"", Properties.Resources.DetailedInfo_OsLanguage, Details.OSLanguage),
                            });
                            break;
                        case 1:
                            // A header row with the name, version and manufacturer captions comes
                            // before the program rows.
                            dataRecords.Add(new List<string>()
                            {
                                String.Format("\"{0}\"", Properties.Resources.Software_Name),
                                String.Format("\"{0}\"", Properties.Resources.Software_Version),
                                String.Format("\"{0}\"", Properties.Resources.Software_Manufacturer),
                            });

                            // One row per program, in grid sort order, with each value wrapped in
                            // double quotes as it stands.
                            foreach (var record in exportdata)
                            {
                                dataRecords.Add(new List<string>()
                                {
                                    $"\"{record.DisplayName?.Replace("\"", "\"\"")}\"",
                                    $"\"{record.DisplayVersion?.Replace("\"", "\"\"")}\"",
                                    $"\"{record.Publisher?.Replace("\"", "\"\"")}\"",
                                });
                            }
                            break;
                    }

                    // Save document
                    ExportToCsv<ComputerDetails>.SaveCsvToFile(dlg.FileName, dataRecords);
                    // Confirms the save. An exception thrown by the dialog, the sort or the write
                    // skips this message and is shown in the catch block instead.
                    RadWindow.Alert(new DialogParameters
                    {
                        Theme = new Windows8TouchTheme(),
                        Owner = Application.Current.MainWindow,
                        DialogStartupLocation = WindowStartupLocation.CenterOwner,
                        Header = Properties.Resources.Message_ExportData,
                        Content = new ContentPresenter { Content = Properties.Resources.Message_FileSaveSucces },
                        Closed = AlertOnClosed
                    });
                }
            }
            catch (Exception e)
            {
                // Any failure during export is shown as an alert with the exception message, and
                // the method returns without rethrowing.
                RadWindow.Alert(new DialogParameters
                {
                    Theme = new Windows8TouchTheme(),
                    Owner = Application.Current.MainWindow,
                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                    Header = Properties.Resources.Message_Attantion,
                    Content = new ContentPresenter { Content = e.Message },
                    Closed = AlertOnClosed
                });
                return;
            }
        }

        private void AlertOnClosed(object sender, WindowClosedEventArgs e)
        {
        }

        #endregion



    }
}
