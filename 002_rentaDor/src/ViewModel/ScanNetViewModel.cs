/*
 * Drives the page that lists computers found by a network scan and lets the user filter, search,
 * select, save, inventory and export them. A scanner fills a collection kept in session resources
 * (DataCollection), and GetData turns it into the filtered, searched copy the grid binds to
 * (DataCollectionView). Each computer is marked as in the database or not by comparing names with
 * repository computers. Filter counts are recomputed from the data before the filter itself is
 * applied. The button lists (BAction) are restyled by index on mouse enter, down and leave, and
 * mouse-up runs the real work. ScanNetRun resets the page state before it starts a scanner, whose
 * callbacks keep the view in step during the scan and open the save dialogs at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using rentaDor.Data.Model;
using rentaDor.Implementations.Exporting;
using rentaDor.Helpers;
using static rentaDor.Helpers.Navigation;
using rentaDor.Implementations.Scan;
using rentaDor.Implementations.SaveLong;
using rentaDor.Model;
using rentaDor.ViewModel.ScanNetSettingsPanel;
using Telerik.Windows.Controls;
using rentaDor.Abstractions;
using rentaDor.View;
using Yandex.Metrica;
using rentaDor.Properties;
using ScanNetCollection = ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<rentaDor.Model.ScanNetInfo>;
using NetScanner = ScanOperations.Abstractions.BaseClass.ScannerBase<rentaDor.Model.ScanNetInfo>;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// Part of the state is static and so shared by every instance: the filter index, the view
    /// type, the scan type, the IP parts and the search mirror. A newly built view model therefore
    /// starts from the values the previous one left, even though InitializeViewModel resets the
    /// filter index to 0.
    /// </summary>
    internal class ScanNetViewModel:SearchBaseViewModel, IPageBaseViewModel<ScanNetInfo>, IActions, IPagedData, ISearchable<ScanNetInfo>
    {
        /// <summary>
        /// Every set of GlobalSearchString copies its value here, so code that holds no instance
        /// can read the last search text.
        /// </summary>
        public static string StaticSearchString = "";

        #region Поля

        /// <summary>
        /// Built anew by InitSaver each time a save starts; callers then overwrite some of its
        /// callbacks before calling StartSave.
        /// </summary>
        private SaveLongNetInfo _saveData;
        /// <summary>
        /// Holds the scanner of the latest ScanNetRun so that EndScanAction can set IsWork to false
        /// on it; stays null until the first scan.
        /// </summary>
        private NetScanner _scanner;
        /// <summary>
        /// Filled once by InitData during initialization, from repository computer names, and
        /// handed to the saver. GetDataCollection compares against this list, whereas GetData
        /// queries the repository again on every call.
        /// </summary>
        private List<ScanNetInfo> DataCollectionInBD;
        private RangeEnabledObservableCollection<BAction> _localActions;
        private RangeEnabledObservableCollection<BAction> _selectionActions;
        /// <summary>
        /// The subset the grid shows. ReloadScanCollection replaces it whole, and during a scan
        /// DataCollectionOnCollectionChanged appends the new items that pass the current filter.
        /// </summary>
        private ScanNetCollection _dataCollectionView;
        /// <summary>
        /// 0 shows all computers, 1 those in the database and 2 those not in it, matching the order
        /// of FiltersCollection.
        /// </summary>
        private static int _currentFilterIndex;
        private RangeEnabledObservableCollection<Filter> _filtersCollection;
        private ScanNetInfo _currentItem;
        private int _filteredCollectionCount;        
        private Visibility _globalSearchStringVis;        
        private string _localSearchString;
        private Thickness _localSearchStringMargin;
        private Visibility _searchClearVis;
        private string _searchClearImage;
        private string _globalSearchStringEnd;
        /// <summary>
        /// Raised to true and straight back to false when the search panel opens, so a binding sees
        /// a change on each open.
        /// </summary>
        private bool _userShouldEditValueNow;
        private Visibility _selectionActionsVis;
        private Visibility _localActionsPanelVis;
        private static Visibility _searchActionClearVisibility;
        private bool _checkSelectAllTableElements;
        private string _globalSearchString;
        private Filter _currentFilter;
        /// <summary>
        /// True from InitSaver until the saver's BeforeCompleted runs; while it is set,
        /// SetLocalActionsPanelVis and SetSelectionActionsVis will not make their panels visible.
        /// </summary>
        private bool isSaving = false;
        /// <summary>
        /// Passed, together with DataCollectionView, to each new ExportScanNet on a CSV export;
        /// this class never assigns it.
        /// </summary>
        public static DataGridSortingEventArgs DataCollectionSortingEventArgs;
        /// <summary>
        /// Ip00 to Ip03, then Ip12 and Ip13, are passed to ScanIp in that order when an IP scan
        /// starts. Ip10 and Ip11 are not among the arguments ScanIp receives here. They are static
        /// strings, so values set elsewhere persist across instances.
        /// </summary>
        public static string Ip00 = "192";
        public static string Ip01 = "168";
        public static string Ip02 = "107";
        public static string Ip03 = "110";
        public static string Ip10 = "192";
        public static string Ip11 = "168";
        public static string Ip12 = "107";
        public static string Ip13 = "120";
        /// <summary>
        /// Reads an octet field as the scan settings do: null counts as 0, and false is returned
        /// for empty or non-numeric text.
        /// </summary>
        internal static bool TryOctet(string text, out int value)
        {
            value = 0;
            return text == null || int.TryParse(text, out value);
        }
        /// <summary>
        /// Set to true by GridSeachMouseLeave only while the search text is empty, and set back to
        /// false by GridSeachMouseEnter.
        /// </summary>
        public static bool SearchStringMouseLeave = false;

        #endregion
        /// <summary>
        /// Neither argument is read; all setup, including the first data load, happens in
        /// InitializeViewModel.
        /// </summary>
        public ScanNetViewModel(string globalSearch, int filter)
        {
            InitializeViewModel();            
        }

        /// <summary>
        /// Does not read globalSearch. It only refreshes the visibility of the selection panel and
        /// clears the one-shot ScanNetGeneralAction flag on MainWindowViewModel if that flag is
        /// set.
        /// </summary>
        public void DataCollectionLoad(string globalSearch)
        {
            SetSelectionActionsVis();
            if (MainWindowViewModel.ScanNetGeneralAction)
            {
                MainWindowViewModel.ScanNetGeneralAction = false;
            }
        }


        #region Properties

        public RangeEnabledObservableCollection<BAction> LocalActions
        {
            get { return _localActions; }
            set
            {
                _localActions = value;
                OnPropertyChanged("LocalActions");
            }
        }

        public RangeEnabledObservableCollection<BAction> SelectionActions
        {
            get { return _selectionActions; }
            set
            {
                _selectionActions = value;
                OnPropertyChanged("SelectionActions");
            }
        }

        public ScanNetCollection DataCollectionView
        {
            get { return _dataCollectionView; }
            set
            {
                _dataCollectionView = value;
                OnPropertyChanged("DataCollectionView");                
            }
        }

        /// <summary>
        /// The scan results live in SessionResources under "LastScanNetDataCollection" rather than
        /// in a field, so they outlive this view model and a rebuilt page shows the last results.
        /// The as cast yields null if the stored object is not a ScanNetCollection. The setter also
        /// notifies DataCollectionView, because the view is derived from this collection.
        /// </summary>
        public ScanNetCollection DataCollection
        {
            get { return SessionResources.GetResource("LastScanNetDataCollection") as ScanNetCollection; }
            set
            {
                SessionResources.SetResource("LastScanNetDataCollection", value);
                OnPropertyChanged("DataCollection");
                OnPropertyChanged("DataCollectionView");
            }
        }

        /// <summary>
        /// The settings view model is kept on MainWindowViewModel, so all pages share it;
        /// InitializeViewModel replaces it with a fresh one each time.
        /// </summary>
        public ScanNetSettingsViewModel GeneralScanNetSettingsViewModel
        {
            get { return MainWindowViewModel.ScanNetSettings; }
            set
            {
                MainWindowViewModel.ScanNetSettings = value;
                OnPropertyChanged("GeneralScanNetSettingsViewModel");
            }
        }

        /// <summary>
        /// Static, so it raises OnStaticPropertyChanged to keep static bindings current. GetData
        /// and CheckDataItemForFilter read it to pick which computers pass.
        /// </summary>
        public static int CurrentFilterIndex
        {
            get { return _currentFilterIndex; }
            set
            {
                _currentFilterIndex = value;
                OnStaticPropertyChanged("CurrentFilterIndex");
            }
        }

        public Filter CurrentFilter
        {
            get { return _currentFilter; }
            set
            {
                _currentFilter = value;
                OnPropertyChanged("CurrentFilter");
            }
        }

        public RangeEnabledObservableCollection<Filter> FiltersCollection
        {
            get { return _filtersCollection; }
            set
            {
                _filtersCollection = value;
                OnPropertyChanged("FiltersCollection");
            }
        }

        public ScanNetInfo CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                OnPropertyChanged("CurrentItem");
            }
        }

        /// <summary>
        /// The explicit interface implementation forwards to the static ViewType, so reading or
        /// writing through the interface affects every instance.
        /// </summary>
        int IPageBaseViewModel<ScanNetInfo>.ViewType
        {
            get
            {
                return ViewType;
            }
            set
            {
                ViewType = value;
            }
        }

        public int FilteredCollectionCount
        {
            get { return _filteredCollectionCount; }
            set
            {
                _filteredCollectionCount = value;
                OnPropertyChanged("FilteredCollectionCount");
            }
        }

        /// <summary>
        /// Besides storing the value, the setter mirrors it into StaticSearchString and shows the
        /// clear-text button (SearchActions[0]) only while there is text. For example, "pc" makes
        /// it visible and "" collapses it. SearchActions must already be filled, since index 0 is
        /// read on every set; InitializeViewModel builds it before the first load.
        /// </summary>
        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                StaticSearchString = value;
                OnPropertyChanged("GlobalSearchString");

                // Visibility is written only when it actually changes, which avoids change
                // notifications for an unchanged state.
                if (string.IsNullOrEmpty(_globalSearchString) && SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis != Visibility.Collapsed)
                {
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis = Visibility.Collapsed;
                }
                else if (!string.IsNullOrEmpty(_globalSearchString) && SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis != Visibility.Visible)
                {
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis = Visibility.Visible;
                }
            }
        }

        public Visibility GlobalSearchStringVis
        {
            get { return _globalSearchStringVis; }
            set
            {
                _globalSearchStringVis = value;
                OnPropertyChanged("GlobalSearchStringVis");
            }
        }

        public string LocalSearchString
        {
            get { return _localSearchString; }
            set
            {
                _localSearchString = value;
                OnPropertyChanged("LocalSearchString");
            }
        }

        public Thickness LocalSearchStringMargin
        {
            get { return _localSearchStringMargin; }
            set
            {
                _localSearchStringMargin = value;
                OnPropertyChanged("LocalSearchStringMargin");
            }
        }

        public Visibility SearchClearVis
        {
            get { return _searchClearVis; }
            set
            {
                _searchClearVis = value;
                OnPropertyChanged("SearchClearVis");
            }
        }

        public string SearchClearImage
        {
            get { return _searchClearImage; }
            set
            {
                _searchClearImage = value;
                OnPropertyChanged("SearchClearImage");
            }
        }

        public string GlobalSearchStringEnd
        {
            get { return _globalSearchStringEnd; }
            set
            {
                _globalSearchStringEnd = value;
                OnPropertyChanged("GlobalSearchStringEnd");
            }
        }

        public bool UserShouldEditValueNow
        {
            get { return _userShouldEditValueNow; }
            set
            {
                _userShouldEditValueNow = value;
                OnPropertyChanged("UserShouldEditValueNow");
            }
        }

        public Visibility SelectionActionsVis
        {
            get { return _selectionActionsVis; }
            set
            {
                _selectionActionsVis = value;
                OnPropertyChanged("SelectionActionsVis");
            }
        }

        public Visibility LocalActionsPanelVis
        {
            get { return _localActionsPanelVis; }
            set
            {
                _localActionsPanelVis = value;
                OnPropertyChanged("LocalActionsPanelVis");
            }
        }

        /// <summary>
        /// Static, like CurrentFilterIndex, so it notifies through OnStaticPropertyChanged;
        /// InitializeViewModel sets it to collapsed.
        /// </summary>
        public static Visibility SearchActionClearVisibility
        {
            get { return _searchActionClearVisibility; }
            set
            {
                _searchActionClearVisibility = value;
                OnStaticPropertyChanged("SearchActionClearVisibility");
            }
        }

        /// <summary>
        /// SetLocalActionsPanelVis sets this to true when every scanned item is selected;
        /// FilterChanged clears it.
        /// </summary>
        public bool CheckSelectAllTableElements
        {
            get { return _checkSelectAllTableElements; }
            set
            {
                _checkSelectAllTableElements = value;
                OnPropertyChanged("CheckSelectAllTableElements");
            }
        }

        public static int ViewType { get; set; }

        /// <summary>
        /// ScanNetRun uses 0 and 1 for an IP range scan, passing the value on to ScanIp, and 2 for
        /// a domain scan; any other value starts no scanner.
        /// </summary>
        public static int ScanNetType { get; set; }

        public static bool NeedScanRun { get; set; }

        public int wspPageSizeIndex { get; set; }

        public CollectionViewSource DataCollectionViewSource { get; set; }

        public ICommand CommandFilterChanged { get; set; }
        public ICommand CommandViewTypeChanged { get; set; }
        public ICommand CommandSearchClear { get; set; }
        public ICommand CommandBActionMouseEnter { get; set; }
        public ICommand CommandBActionMouseDown { get; set; }
        public ICommand CommandBActionMouseLeave { get; set; }
        public ICommand CommandBActionMouseUp { get; set; }
        public ICommand CommandTableMouseDoubleClick { get; set; }
        public ICommand CommandLocalActionMouseEnter { get; set; }
        public ICommand CommandLocalActionMouseDown { get; set; }
        public ICommand CommandLocalActionMouseLeave { get; set; }
        public ICommand CommandLocalActionMouseUp { get; set; }
        public ICommand CommandSelectionActionMouseEnter { get; set; }
        public ICommand CommandSelectionActionMouseDown { get; set; }
        public ICommand CommandSelectionActionMouseLeave { get; set; }
        public ICommand CommandSelectionActionMouseUp { get; set; }
        public ICommand CommandSetLocalActionsPanelVis { get; set; }
        public ICommand CommandSearchActionMouseEnter { get; set; }
        public ICommand CommandSearchActionMouseDown { get; set; }
        public ICommand CommandSearchActionMouseLeave { get; set; }
        public ICommand CommandSearchActionMouseUp { get; set; }
        public ICommand CommandLocalSearchStringTextChanged { get; set; }
        public ICommand CommandGlobalSearchKeyEnter { get; set; }
        public ICommand CommandGridSeachMouseLeave { get; set; }
        public ICommand CommandGridSeachMouseEnter { get; set; }

        #endregion

        #region InitializeViewModel

        /// <summary>
        /// The order of steps matters. SearchActions must exist before ReloadScanCollection,
        /// because GetData sets GlobalSearchString and that setter indexes SearchActions[0].
        /// FiltersCollection must exist before the reload, because the counts are written into it
        /// by index. The database snapshot in InitData is taken last, since GetData does not use
        /// it.
        /// </summary>
        public void InitializeViewModel()
        {
            CommandFilterChanged = new Command(arg => FilterChanged());             
            CommandSearchClear = new Command(arg => SearchClear());
            CommandViewTypeChanged = new Command(arg => ViewTypeChanged(arg));
            CommandTableMouseDoubleClick = new Command(arg => TableMouseDoubleClick());

            CommandLocalActionMouseDown = new Command(arg => LocalActionMouseDown(arg));
            CommandLocalActionMouseEnter = new Command(arg => LocalActionMouseEnter(arg));
            CommandLocalActionMouseLeave = new Command(arg => LocalActionMouseLeave(arg));
            CommandLocalActionMouseUp = new Command(arg => LocalActionMouseUp(arg));

            CommandSelectionActionMouseDown = new Command(arg => SelectionActionMouseDown(arg));
            CommandSelectionActionMouseEnter = new Command(arg => SelectionActionMouseEnter(arg));
            CommandSelectionActionMouseLeave = new Command(arg => SelectionActionMouseLeave(arg));
            CommandSelectionActionMouseUp = new Command(arg => SelectionActionMouseUp(arg));

            // CommandPageSizeChanged is declared outside this file; it is wired here together with
            // the commands this class declares.
            CommandPageSizeChanged = new Command(arg => PageSizeChanged());
            CommandSetLocalActionsPanelVis = new Command(arg => SetLocalActionsPanelVis());
            CommandSetLocalActionsPanelVis = new Command(arg => SetLocalActionsPanelVis());

            CommandSearchActionMouseDown = new Command(arg => SearchActionMouseDown(arg));
            CommandSearchActionMouseEnter = new Command(arg => SearchActionMouseEnter(arg));
            CommandSearchActionMouseLeave = new Command(arg => SearchActionMouseLeave(arg));
            CommandSearchActionMouseUp = new Command(arg => SearchActionMouseUp(arg));
            
            CommandGlobalSearchKeyEnter = new Command(arg => GlobalSearchKeyEnter());
            CommandGridSeachMouseEnter = new Command(arg => GridSeachMouseEnter());
            CommandGridSeachMouseLeave = new Command(arg => GridSeachMouseLeave());

            // The scan settings panel triggers scanning through these delegates. Start runs
            // ScanNetRun. End only clears IsWork on the current scanner and does nothing before
            // the first scan.
            GeneralScanNetSettingsViewModel = new ScanNetSettingsViewModel();
            GeneralScanNetSettingsViewModel.StartScanAction = ScanNetRun;
            GeneralScanNetSettingsViewModel.EndScanAction = () => { if (_scanner != null) _scanner.IsWork = false; };
            // Called after both delegates are assigned.
            GeneralScanNetSettingsViewModel.InitActions();

            // The position of each filter is meaningful: index 0 is all, 1 in the database and 2
            // not in it. getDictionaryFromCollection keys its counts by the same indexes. All
            // counts start at zero and are filled by the first reload.
            FiltersCollection = new RangeEnabledObservableCollection<Filter>
            {
                new Filter(Resources.Filters_All, 0),
                new Filter(Resources.Filters_InDataBase, 0),
                new Filter(Resources.Filters_NotInDataBase, 0)
            };
        
            CurrentFilterIndex = 0;
            CurrentFilter = FiltersCollection[0];

            // The shared list of selected computer names starts empty for this page; it is
            // refilled just before the inventory configuration dialog opens.
            MainWindowViewModel.SelectedComputers.Clear();
            NeedScanRun = false;

            LocalActionsPanelVis = Visibility.Collapsed;
            // LocalActionMouseUp acts on these by index: 1 saves the selection, 2 starts software
            // inventory and 3 exports to CSV. Index 3 is the only entry with a light background
            // and a dark icon, which is why the mouse handlers swap its image. Indexes 0 and 2
            // start collapsed.
            LocalActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction(Resources.BackMenu_NetScan, Visibility.Collapsed, "pack://application:,,,/Images/NetWorkWhite48.png"),
                new BAction(string.Format("{0}\n{1}", Resources.Control_SaveSelectedComputers1, Resources.Control_SaveSelectedComputers2),
                    Visibility.Visible, "pack://application:,,,/Images/SaveWhite48.png", "pack://application:,,,/Images/SaveGray48.png"),
                new BAction(Resources.Control_SoftwareInventarisation, Visibility.Collapsed, "pack://application:,,,/Images/SoftwareScanWhite48.png"),
                new BAction
                {
                    Caption = "",
                    Vis = Visibility.Visible,
                    BackgroundDefault = "White",
                    BackgroundFocus = "#e9e9e9",
                    Background = "White",
                    Foreground = "#FFFFFFFF",
                    ImageDefault = "pack://application:,,,/Images/CSVBlack48.png",
                    ImageMouseDown = "pack://application:,,,/Images/CSVWhite48.png",
                    Image = "pack://application:,,,/Images/CSVBlack48.png",
                    IsEnabled = true
                },
                new BAction(),
                new BAction()
            };

            // The selection panel stays hidden until SetSelectionActionsVis finds rows in the
            // view.
            SelectionActionsVis = Visibility.Collapsed;
            // The views address these with the numbers 100 and 101, which the selection handlers
            // turn back into indexes 0 and 1. Index 1 is the select-all toggle, whose icons
            // SetLocalActionsPanelVis rewrites to reflect the current selection state.
            SelectionActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction
                {
                    Caption = Resources.Control_CanselSelection,
                    Vis = Visibility.Visible,
                    BackgroundDefault = "#FF414141",
                    BackgroundFocus = "#FF515151",
                    BackgroundMouseDown = "#25a0da",
                    Background = "#FF414141",
                    Foreground = "#FFFFFFFF",
                    ImageDefault = "pack://application:,,,/Images/SelectionNoneWhite48.png",
                    ImageMouseDown = "pack://application:,,,/Images/SelectionNoneWhite48.png",
                    Image = "pack://application:,,,/Images/SelectionNoneWhite48.png"
                },
                new BAction
                {
                    Caption = "",
                    Vis = Visibility.Collapsed,
                    BackgroundDefault = "White",
                    BackgroundFocus = "#e9e9e9",
                    BackgroundMouseDown = "#25a0da",
                    Background = "White",
                    Foreground = "#FFFFFFFF",
                    ImageDefault = "pack://application:,,,/Images/SelectionAllBlack48.png",
                    ImageMouseDown = "pack://application:,,,/Images/SelectionAllWhite48.png",
                    Image = "pack://application:,,,/Images/SelectionAllBlack48.png"
                }
            };

            SearchActionClearVisibility = Visibility.Collapsed;
            LocalSearchPanelVis = Visibility.Collapsed;
            // Index 0 clears the search text, 1 runs the search, 2 opens the search panel and 3
            // cancels a search that has been applied. Indexes 2 and 3 are always shown one at a
            // time, swapped by SearchActionMouseUp and GlobalSearchKeyEnter.
            SearchActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction
                {
                    Caption = Resources.Control_ClearSearch,
                    BackgroundDefault = "Transparent",
                    BackgroundFocus = "#FFABADB3",
                    BackgroundMouseDown = "#E5414141",
                    ForegroundDefault = "White",
                    ForegroundMouseDown = "White",
                    ImageDefault = "pack://application:,,,/Images/SearchActionClearBlack26.png",
                    ImageMouseDown = "pack://application:,,,/Images/SearchActionClearWhite26.png",
                    Background = "Transparent",
                    Foreground = "White",
                    Image = "pack://application:,,,/Images/SearchActionClearBlack26.png",
                    Vis = Visibility.Collapsed
                },
                new BAction
                {
                    Caption = Resources.Control_Search,
                    BackgroundDefault = "#E5414141",
                    BackgroundFocus = "#FFABADB3",
                    BackgroundMouseDown = "#25a0da",
                    ForegroundDefault = "White",
                    ForegroundMouseDown = "White",
                    ImageDefault = "pack://application:,,,/Images/SearchActionSearchWhite26.png",
                    ImageMouseDown = "pack://application:,,,/Images/SearchActionSearchWhite26.png",
                    Background = "#E5414141",
                    Foreground = "White",
                    Image = "pack://application:,,,/Images/SearchActionSearchWhite26.png",
                    Vis = Visibility.Visible
                },
                new BAction
                {
                    Caption = Resources.Control_OpenSearch,
                    BackgroundDefault = "White",
                    BackgroundFocus = "White",
                    BackgroundMouseDown = "White",
                    ForegroundDefault = "Black",
                    ForegroundMouseDown = "Black",
                    ImageDefault = "pack://application:,,,/Images/SearchBlack36.png",
                    ImageMouseDown = "pack://application:,,,/Images/SearchBlack36.png",
                    Background = "White",
                    Foreground = "Black",
                    Image = "pack://application:,,,/Images/SearchBlack36.png",
                    Vis = Visibility.Visible
                },
                new BAction
                {
                    Caption = Resources.Control_CancelSearch,
                    BackgroundDefault = "White",
                    BackgroundFocus = "White",
                    BackgroundMouseDown = "White",
                    ForegroundDefault = "Black",
                    ForegroundMouseDown = "Black",
                    ImageDefault = "pack://application:,,,/Images/SearchClearBlack36.png",
                    ImageMouseDown = "pack://application:,,,/Images/SearchClearBlack36.png",
                    Background = "White",
                    Foreground = "Black",
                    Image = "pack://application:,,,/Images/SearchClearBlack36.png",
                    Vis = Visibility.Collapsed
                }
            };
            
            // Restores the view type last chosen for this page, which is stored on
            // MainWindowViewModel.
            ViewTypeChanged(MainWindowViewModel.ScanNetViewType);
            PageSizeIndex = 5;
            PageSize = 0;
            PageIndex = -1;
            SearchClearVis = Visibility.Collapsed;

            GlobalSearchStringVis = Visibility.Collapsed;
            GlobalSearchStringEnd = "\"";
            SearchClearImage = "pack://application:,,,/Images/SearchClearBlack36.png";

            // The first load builds the view from whatever scan results the session already holds,
            // so returning to the page shows them again, filtered by the freshly reset filter.
            ReloadScanCollection();
            CurrentItem = new ScanNetInfo();
            InitData();

            // Sends a "Scan" event through Yandex.Metrica each time the page's view model is
            // initialized.
            Counter.ReportEvent("Scan");
        }

        /// <summary>
        /// Projects every repository computer into a ScanNetInfo that carries only its name, so
        /// that name comparisons can be made against scan results.
        /// </summary>
        private void InitData()
        {
            var computers = repository.ComputerOperations.Computers.Select(computer => new ScanNetInfo
            {
                ComputerName = computer.Name
            });
            DataCollectionInBD = new List<ScanNetInfo>();
            DataCollectionInBD.AddRange(computers);
        }

        /// <summary>
        /// The index is looked up from the chosen Filter object, so FiltersCollection must contain
        /// that exact object. The reload clears IsSelected on every item, and
        /// SelectionActionMouseUp(0) then deselects all and refreshes both panels, so changing the
        /// filter always drops the selection.
        /// </summary>
        public void FilterChanged()
        {
            CurrentFilterIndex = FiltersCollection.IndexOf(CurrentFilter);
            ReloadScanCollection();
            CheckSelectAllTableElements = false;

            SelectionActionMouseUp(0);
        }

        /// <summary>
        /// Every call re-marks each scanned item against the current repository contents and
        /// deselects it, so any reload discards the selection. The search is a case-insensitive
        /// substring match on the computer name or on the status text. Filter counts are taken
        /// after the search but before the filter, so they show the totals each filter would give
        /// within the search. For example, with 10 computers found, 4 of them in the database, and
        /// a search "pc1" matching 3 of which 1 is in the database, the counts become 3, 1 and 2.
        /// Filter 1 then leaves 1 row.
        /// </summary>
        private ScanNetCollection GetData(string globalSearch)
        {
            // The search text is published to MainWindowViewModel before any filtering takes
            // place.
            MainWindowViewModel.GlobalSearchString = globalSearch;                                            
            
            var computers = repository.ComputerOperations.Computers;           
            foreach (var item in DataCollection)
            {
                // BDStatus holds the localized yes or no text. The filters compare against the
                // same resources, and a search for that word matches status as well as name.
                item.BDStatus = computers.Any(r => r.Name == item.ComputerName) ? Resources.Message_Yes : Resources.Message_No;
                item.IsSelected = false;
            }

            GlobalSearchString = !string.IsNullOrEmpty(globalSearch) ? globalSearch : "";
            GlobalSearchStringVis = VisibilityController.GlobalSearchVisibilityChanger(globalSearch);
            LocalSearchStringMargin = VisibilityController.LocalSearchThicknessChanger(globalSearch);

            var scanCollection = DataCollection.ToList();

            if (!string.IsNullOrEmpty(globalSearch))
                scanCollection = scanCollection.Where(r => r.ComputerName.ToLower().Contains(globalSearch.ToLower()) || r.BDStatus.ToLower().Contains(globalSearch.ToLower())).ToList();

            if (scanCollection != null)
                AssignFiltersFromDictionary(getDictionaryFromCollection(scanCollection));

            // Index 0, or any other value, keeps the whole searched list.
            switch (CurrentFilterIndex)
            {
                case 1:
                    scanCollection = scanCollection.Where(p => p.BDStatus == Resources.Message_Yes).ToList();
                    break;
                case 2:
                    scanCollection = scanCollection.Where(p => p.BDStatus == Resources.Message_No).ToList();
                    break;
            }

            // Tells the base class whether a search is active; the argument is true when there is
            // no search text.
            SetVisibilityActions(string.IsNullOrEmpty(GlobalSearchString));
            // The result is a new collection, but it holds the same ScanNetInfo objects as
            // DataCollection, because ToList copies references. Selecting a row in the grid
            // therefore marks the item in DataCollection too.
            var rangeCollection = new ScanNetCollection();
            rangeCollection.InsertRange(scanCollection);
            return rangeCollection;
        }

        /// <summary>
        /// Runs the same search, count and filter steps as GetData, but returns a plain list. It
        /// decides database membership from the DataCollectionInBD snapshot taken at initialization
        /// rather than from a fresh repository query, and it does not touch DataCollectionView.
        /// </summary>
        public List<ScanNetInfo> GetDataCollection(string globalsearch)
        {            
            MainWindowViewModel.GlobalSearchString = globalsearch;                        
            List<ScanNetInfo> scanCollection = new List<ScanNetInfo>();

            scanCollection.AddRange(DataCollection);

            foreach (var item in scanCollection)
            {
                if (DataCollectionInBD.FirstOrDefault(r => r.ComputerName == item.ComputerName) != null)
                {
                    item.BDStatus = Resources.Message_Yes;
                }
                else
                {
                    item.BDStatus = Resources.Message_No;
                }                
                item.IsSelected = false;
            }

            GlobalSearchString = !string.IsNullOrEmpty(globalsearch) ? globalsearch : "";
            GlobalSearchStringVis = VisibilityController.GlobalSearchVisibilityChanger(globalsearch);
            LocalSearchStringMargin = VisibilityController.LocalSearchThicknessChanger(globalsearch);

            if (!string.IsNullOrEmpty(globalsearch))
                scanCollection = scanCollection.Where(r => r.ComputerName.ToLower().Contains(globalsearch.ToLower()) || r.BDStatus.ToLower().Contains(globalsearch.ToLower())).ToList();

            AssignFiltersFromDictionary(getDictionaryFromCollection(scanCollection));

            switch (CurrentFilterIndex)
            {
                case 1:
                    scanCollection = scanCollection.Where(p => p.BDStatus == Resources.Message_Yes).ToList();
                    break;
                case 2:
                    scanCollection = scanCollection.Where(p => p.BDStatus == Resources.Message_No).ToList();
                    break;
            }

            SetVisibilityActions(string.IsNullOrEmpty(GlobalSearchString));
            return scanCollection;
        }

        /// <summary>
        /// Each key is a FiltersCollection index and each value a boxed int count.
        /// getDictionaryFromCollection always supplies exactly keys 0, 1 and 2, which fits the
        /// three filters created in InitializeViewModel.
        /// </summary>
        private void AssignFiltersFromDictionary(Dictionary<byte, object> dictionary)
        {
            foreach (var keyValuePair in dictionary)
            {
                FiltersCollection[keyValuePair.Key].Count = (int)keyValuePair.Value;
            }
        }

        /// <summary>
        /// The sequence is turned into an array once, so the three counts do not each enumerate a
        /// lazy sequence again. For example, five items of which two have the yes status give {0:
        /// 5, 1: 2, 2: 3}. An item whose status matches neither word counts only under key 0.
        /// </summary>
        private Dictionary<byte, object> getDictionaryFromCollection(IEnumerable<ScanNetInfo> collection)
        {
            var dictionary = new Dictionary<byte, object>();
            var items = collection as ScanNetInfo[] ?? collection.ToArray();
            dictionary.Add(0, (int)items.Count());
            dictionary.Add(1, (int)items.Count(p => p.BDStatus == Resources.Message_Yes));
            dictionary.Add(2, (int)items.Count(p => p.BDStatus == Resources.Message_No));

            return dictionary;
        }

        /// <summary>
        /// CommandSearchClear runs this method, which has an empty body, so that command changes
        /// nothing.
        /// </summary>
        public void SearchClear()
        {

        }

        /// <summary>
        /// CommandTableMouseDoubleClick runs this method, which has an empty body, so a
        /// double-click on the table changes nothing.
        /// </summary>
        public void TableMouseDoubleClick()
        {

        }

        #endregion

        #region LocalActions

        /// <summary>
        /// par is the action's index as sent by the view and converted with Convert.ToInt32.
        /// Indexes outside the list and disabled actions are ignored by every local-action handler.
        /// </summary>
        public void LocalActionMouseEnter(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par) && LocalActions[Convert.ToInt32(par)].IsEnabled)
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;

                if (Convert.ToInt32(par) == 3)
                    LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
            }
        }

        /// <summary>
        /// The press colour is a fixed value here rather than a per-action BackgroundMouseDown, and
        /// the white icon is used only for the CSV action.
        /// </summary>
        public void LocalActionMouseDown(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par) && LocalActions[Convert.ToInt32(par)].IsEnabled)
            {
                LocalActions[Convert.ToInt32(par)].Background = "#25a0da";

                if (Convert.ToInt32(par) == 3)
                    LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageMouseDown;
            }
        }

        /// <summary>
        /// Leaving the button undoes both the hover and the press styling.
        /// </summary>
        public void LocalActionMouseLeave(object par)
        {
           if (LocalActions.Count > Convert.ToInt32(par) && LocalActions[Convert.ToInt32(par)].IsEnabled)
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundDefault;

                if (Convert.ToInt32(par) == 3)
                    LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
            }
        }

        /// <summary>
        /// Releasing the button returns it to the hover background and then runs the action that
        /// matches its index.
        /// </summary>
        public void LocalActionMouseUp(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par) && LocalActions[Convert.ToInt32(par)].IsEnabled)
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;

                switch (Convert.ToInt32(par))
                {
                    case 1: //Добавить с конфигурацию WSPO
                        // InitSaver wires the saver and sets isSaving. The callbacks assigned
                        // after it replace InitSaver's BeforeCompleted, so that this path also
                        // refreshes the filter counts. StartSave gets mode 1 here, while the save
                        // offered after a scan passes 0.
                        InitSaver();
                        _saveData.BeforeStart = () =>
                        {
                            // The field is written directly and the change is raised by hand,
                            // which hides the local actions panel without going through its
                            // setter.
                            _localActionsPanelVis = Visibility.Collapsed;
                            isSaving = true;
                            OnPropertyChanged("LocalActionsPanelVis");
                        };
                        _saveData.BeforeCompleted = () =>
                        {
                            SelectionActionsVis = Visibility.Visible;
                            isSaving = false;
                            AssignFiltersFromDictionary(getDictionaryFromCollection(DataCollection));
                            // When the current navigation source is not Page4.xaml, the navigation
                            // service is refreshed. Dispatcher.Invoke runs the refresh on the UI
                            // thread whichever thread calls this callback.
                            if (!Service.CurrentSource.OriginalString.Contains("Page4.xaml"))
                                Application.Current.Dispatcher.Invoke(() => Service.Refresh());
                        };
                        _saveData.ConfirScanPORunOnClosed = ConfirScanPORunOnClosed;
                        _saveData.StartSave(1);
                        break;
                    case 2: //Инвентаризация ПО
                        // The check counts selected items across all scanned computers, while the
                        // names handed on below are taken only from the rows currently shown in
                        // the view.
                        if (DataCollection.Count(r => r.IsSelected) == 0)
                        {
                            var alert = new DialogParameters
                            {
                                Theme = new Windows8TouchTheme(),
                                Owner = Application.Current.MainWindow,
                                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                Header = Resources.Message_SoftwareInventorisation,
                                Content = new ContentPresenter()
                                {
                                    Content = Resources.MessageError_ComputersForInventError,
                                },
                                Closed = AlertOnClosed
                            };
                            // With nothing selected, only an alert is shown; when it closes,
                            // AlertOnClosed returns focus to the first application window.
                            RadWindow.Alert(alert);
                        }
                        else
                        {
                            // The shared SelectedComputers list is cleared and refilled just
                            // before the inventory configuration dialog is created.
                            MainWindowViewModel.SelectedComputers.Clear();
                            MainWindowViewModel.SelectedComputers.AddRange(DataCollectionView.Where(pc => pc.IsSelected).Select(i => i.ComputerName));
                            var wspoc = new WScanPOConfigView { DataContext = new WScanPOConfigViewModel() };
                            wspoc.WindowState = WindowState.Normal;
                            wspoc.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            wspoc.Owner = Application.Current.MainWindow;
                            wspoc.CanMove = true; ;
                            wspoc.ResizeMode = ResizeMode.NoResize;
                            // ShowDialog blocks until the configuration window closes. This path
                            // attaches no Closed handler, unlike the one opened after a save.
                            wspoc.ShowDialog();   
                        }
                        break;
                    case 3: //Выгрузить в CSV
                        // A new exporter is built on every click. It takes the current view, so
                        // only filtered and searched rows are exported, together with the last
                        // sort arguments. FilePrefix contains a {0} format placeholder.
                        Export = new ExportScanNet
                        {
                            AlertOnClosed = AlertOnClosed,
                            DataCollection = DataCollectionView,
                            FilePrefix = "ScanNetReport_{0}",
                            DataCollectionSortingEventArgs = DataCollectionSortingEventArgs
                        };
                        // Puts the dark icon back, since mouse-down switched this action to its
                        // white press icon.
                        LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
                        ExportToCsv("csv", "CSV");                        
                        break;
                }
            }
        }

        #endregion

        #region SelectionActions

        /// <summary>
        /// The view numbers the selection buttons from 100, so 100 and 101 map to indexes 0 and 1.
        /// Any other value is ignored here, including 0 and 1, which SelectionActionsVariator
        /// treats as plain deselect-all and select-all requests.
        /// </summary>
        public void SelectionActionMouseEnter(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background =
                        SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    SelectionActions[Convert.ToInt32(par) - 100].Image =
                        SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;
                    break;
            }            
        }

        public void SelectionActionMouseDown(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background =
                        SelectionActions[Convert.ToInt32(par) - 100].BackgroundMouseDown;
                    SelectionActions[Convert.ToInt32(par) - 100].Image =
                        SelectionActions[Convert.ToInt32(par) - 100].ImageMouseDown;
                    break;
            }            
        }

        public void SelectionActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background =
                        SelectionActions[Convert.ToInt32(par) - 100].BackgroundDefault;
                    SelectionActions[Convert.ToInt32(par) - 100].Image =
                        SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;
                    break;
            }            
        }

        /// <summary>
        /// This is both the button handler and the programmatic way to change the selection, with 0
        /// to clear it and 1 to select everything. The panels are recomputed after the change
        /// because their visibility depends on it. A byte argument works too, because
        /// Convert.ToInt32 accepts it.
        /// </summary>
        public void SelectionActionMouseUp(object par)
        {
            SelectionActionsVariator(par);
            SetLocalActionsPanelVis();
            SetSelectionActionsVis();
        }

        /// <summary>
        /// All branches walk DataCollection rather than the view, so they change items that the
        /// current filter or search hides as well. Each item is written only when its state
        /// differs, which avoids redundant change notifications.
        /// </summary>
        private void SelectionActionsVariator(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    foreach (var item in DataCollection)
                    {
                        if (item.IsSelected) item.IsSelected = false;
                    }
                    break;
                case 1:
                    foreach (var item in DataCollection)
                    {
                        if (!item.IsSelected) item.IsSelected = true;
                    }
                    break;
                // Index 100, the first selection button (cancel selection), sets its hover background
                // and then clears the selection of every scanned item.
                case 100:
                    SelectionActions[Convert.ToInt32(par) - 100].Background =
                        SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    foreach (var item in DataCollection)
                    {
                        if (item.IsSelected) item.IsSelected = false;
                    }
                    break;
                // The second button acts as a toggle whose state is carried by its icon.
                // SetLocalActionsPanelVis sets ImageDefault to the select-all icon when not every
                // item is selected, and to the select-none icon when all are. Resetting Image to
                // ImageDefault and comparing it picks the action. For example, with 3 of 5
                // selected the icon is select-all, so all 5 become selected; the icon then flips,
                // and the next click clears them all.
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    SelectionActions[Convert.ToInt32(par) - 100].Image = SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;

                    if (SelectionActions[Convert.ToInt32(par) - 100].Image == "pack://application:,,,/Images/SelectionAllBlack48.png")
                    {
                        foreach (var item in DataCollection)
                        {
                            if (!item.IsSelected) item.IsSelected = true;
                        }
                    }
                    else
                    {
                        foreach (var item in DataCollection)
                        {
                            if (item.IsSelected) item.IsSelected = false;
                        }
                    }
                    break;
            }
        }

        #endregion

        #region SearchActions

        /// <summary>
        /// Only the clear (0) and run (1) search buttons have hover styling. Buttons 2 and 3 use
        /// the same colour for every state.
        /// </summary>
        public void SearchActionMouseEnter(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundFocus;                    
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    break;
            }
        }

        /// <summary>
        /// Only the clear button (0) also switches to its white press icon.
        /// </summary>
        public void SearchActionMouseDown(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundMouseDown;
                    SearchActions[Convert.ToInt32(par)].Image =
                        SearchActions[Convert.ToInt32(par)].ImageMouseDown;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundMouseDown;
                    break;
            }
        }

        public void SearchActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundDefault;
                    SearchActions[Convert.ToInt32(par)].Image =
                        SearchActions[Convert.ToInt32(par)].ImageDefault;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundDefault;
                    break;
            }
        }

        /// <summary>
        /// Index 0 only empties the text and does not reload, so the grid keeps its rows until the
        /// next search. Index 1 applies the search only when there is text. It hides the input
        /// panel, shows the cancel button and reloads. Every branch ends by refreshing the
        /// selection panel.
        /// </summary>
        public void SearchActionMouseUp(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    GlobalSearchString = "";
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background =
                        SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    SearchActions[Convert.ToInt32(par)].Image =
                        SearchActions[Convert.ToInt32(par)].ImageDefault;
                    if (!string.IsNullOrEmpty(GlobalSearchString))
                    {
                        LocalSearchPanelVis = Visibility.Collapsed;
                        SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Visible;
                        ReloadScanCollection();
                    }
                    
                    break;
                case 2:
                    // Opens the search panel in place of the open button and pulses
                    // UserShouldEditValueNow from true back to false.
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;
                    LocalSearchPanelVis = Visibility.Visible;
                    UserShouldEditValueNow = true;
                    UserShouldEditValueNow = false;                    
                    break;
                // Cancelling restores the open button and clears the text, then reloads the
                // unfiltered list. The recursive call with 2 reopens the input panel right away,
                // so SetSelectionActionsVis runs twice on this path.
                case 3:
                    SearchActions[POSITION_SEARCH_ACTION_OPENSEARCHPANEL].Vis = Visibility.Visible;
                    SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Collapsed;
                    GlobalSearchString = "";
                    
                    ReloadScanCollection();
                    SearchActionMouseUp(2);
                    break;
            }

            SetSelectionActionsVis();
        }

        /// <summary>
        /// Pressing Enter in the search box acts like the search button (index 1). It also
        /// refreshes the local actions panel, because the reload clears every selection.
        /// </summary>
        public void GlobalSearchKeyEnter()
        {
            if (!string.IsNullOrEmpty(GlobalSearchString))
            {
                LocalSearchPanelVis = Visibility.Collapsed;
                SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Visible;
                ReloadScanCollection();
            }

            SetSelectionActionsVis();
            SetLocalActionsPanelVis();
        }

        #endregion

        #region ScanNetProcess

        /// <summary>
        /// Builds the busy indicator's two-line text from resource format strings: result and
        /// totalcount fill the first line, and resultsuccess fills the second. For example, (0, 40,
        /// 200, 12) formats the first line for type 0 with 40 and 200 and its second line with 12.
        /// Message types other than 0 and 1 leave the text unchanged.
        /// </summary>
        private void SetupMessage(int messageType, int result, int totalcount, int resultsuccess)
        {
            switch (messageType)
            {
                case 0:
                    TcpSettingsViewModel.MainBusyIndicatorContent = string.Format("{0}\n{1}", string.Format(Resources.Message_CheckForAllow, result, totalcount), string.Format(Resources.Message_Allowed, resultsuccess));
                    break;
                case 1:
                    TcpSettingsViewModel.MainBusyIndicatorContent = string.Format("{0}\n{1}", string.Format(Resources.Message_DefinitionNetNames, result, totalcount), string.Format(Resources.Message_Definitioned, resultsuccess));
                    break;
            }
        }

        /// <summary>
        /// The page is reset before the scanner starts: filter, search buttons and text, the view,
        /// the shared results and the selected names. The scanner fills DataCollection in place, so
        /// it has to be empty and have a fresh view before the handler is attached.
        /// </summary>
        public void ScanNetRun()
        {
            // Resets the filter to All, and the cancel flag of the previous scan.
            CurrentFilter = FiltersCollection[0];
            CurrentFilterIndex = 0;
            MainWindowViewModel.ScanNetCancelFlag = false;

            SearchActions[POSITION_SEARCH_ACTION_OPENSEARCHPANEL].Vis = Visibility.Visible;
            SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Collapsed;
            GlobalSearchString = "";

            // Clear runs before the CollectionChanged handler is attached in BeforeStart, so
            // clearing does not reach DataCollectionOnCollectionChanged.
            DataCollectionView = new ScanNetCollection();
            DataCollection.Clear();

            SetSelectionActionsVis();
            MainWindowViewModel.SelectedComputers.Clear();
            MainWindowViewModel.GlobalSearchString = "";
            GlobalSearchString = "";
            GlobalSearchStringVis = Visibility.Collapsed;
            LocalSearchString = "";

            switch (ScanNetType)
            {
                case 0:
                case 1:
                    // Types 0 and 1 both build an IP scanner; the type itself is passed on, and
                    // the program data path goes with it.
                    _scanner = new ScanIp(Ip00, Ip01, Ip02, Ip03, Ip12, Ip13, ScanNetType,
                        BaseViewModel.Programdatapath())
                    {
                        DataCollection = DataCollection,
                        BeforeStart = () => Application.Current.Dispatcher.Invoke(() =>
                        {
                            // The handler is attached only for the length of a scan, so each
                            // computer found shows up in the grid as it is added; AfterCompleted
                            // detaches it.
                            DataCollection.CollectionChanged += DataCollectionOnCollectionChanged;

                            TcpSettingsViewModel.BScanNetCancelVis = Visibility.Visible;
                            TcpSettingsViewModel.MainBusyIndicatorContent = Resources.Message_StartScaning;
                            TcpSettingsViewModel.MainBusyIndicatorEnabled = true;
                        }),
                        BeforeCompleted = () => Application.Current.Dispatcher.Invoke(() =>
                        {
                            TcpSettingsViewModel.BScanNetCancelVis = Visibility.Collapsed;
                            TcpSettingsViewModel.TScanNetCancelVis = Visibility.Collapsed;
                            TcpSettingsViewModel.MainBusyIndicatorEnabled = false;
                        }),
                        AfterCompleted = () =>
                        {
                            DataCollection.CollectionChanged -= DataCollectionOnCollectionChanged;
                            SetSelectionActionsVis();
                        },
                        WorkerMessage = SetupMessage,
                        CreateFilter = AssignFiltersFromDictionary,
                        GetFilterDictionary = getDictionaryFromCollection,
                        SaveAction = ConfirSaveComputersOrEscapeOnClosed,
                        DataRepository = repository,
                        AlertWindow = () =>
                        {
                            var alertContent = "";
                            if (MainWindowViewModel.ScanNetCancelFlag)
                            {
                                alertContent = Resources.Message_NetScanStop;
                            }
                            var alert = new DialogParameters
                            {
                                Theme = new Windows8TouchTheme(),
                                Owner = Application.Current.MainWindow,
                                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                Header = Resources.BackMenu_NetScan,
                                Content = new ContentPresenter()
                                {
                                    Content = alertContent+ Resources.MessageError_NoAllowComputers,
                                },
                                Closed = (confirmDialog, eventArgs) =>
                                {
                                    Application.Current.Windows[0].Focus();
                                    TcpSettingsViewModel.MainBusyIndicatorEnabled = false;
                                }
                            };
                            RadWindow.Alert(alert);
                        },
                        ConfirmWindow = () =>
                        {
                            var alertContent = "";
                            if (MainWindowViewModel.ScanNetCancelFlag)
                            {
                                alertContent = Resources.Message_NetScanStop;
                            }
                            if (!Service.CurrentSource.OriginalString.Contains("Page4.xaml"))
                            {
                                var confirmAlert = new DialogParameters
                                {
                                    Theme = new Windows8TouchTheme(),
                                    Owner = Application.Current.MainWindow,
                                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                    Header = Resources.Message_SavingData,
                                    Content = new ContentPresenter()
                                    {
                                        Content = alertContent + string.Format("{0}\n{1}",
                                            string.Format(Resources.Message_ScanComplated, DataCollection.Count),
                                            Resources.Message_SaveOrView),
                                    },
                                    Closed = ConfirSaveComputersOrShowResultOnClosed,
                                    CancelButtonContent = Resources.Message_NavigateScanNetResult,
                                    OkButtonContent = Resources.Message_SaveScanNetResults
                                };
                                RadWindow.Confirm(confirmAlert);
                            }
                            else
                            {
                                var confirmAlert = new DialogParameters
                                {
                                    Theme = new Windows8TouchTheme(),
                                    Owner = Application.Current.MainWindow,
                                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                    Header = Resources.Message_SavingData,
                                    Content = new ContentPresenter()
                                    {
                                        Content = alertContent + string.Format("{0}\n{1}",
                                            string.Format(Resources.Message_ScanComplated, DataCollection.Count),
                                            Resources.Message_ScanComplated1),
                                    },
                                    Closed = ConfirSaveComputersOrEscapeOnClosed,
                                    CancelButtonContent = Resources.Message_No,
                                    OkButtonContent = Resources.Message_Yes
                                };
                                RadWindow.Confirm(confirmAlert);
                            }
                        }
                    };
                    // Start is called only after every callback has been assigned in the
                    // initializer, then the "Scan IP" event is reported.
                    _scanner.Start();
                    Counter.ReportEvent("Scan IP");
                    break;
                case 2:
                    // The domain scanner's callbacks are not wrapped in the dispatcher, so they
                    // run on whatever thread the scanner calls them from. BeforeStart does not set
                    // a start message here.
                    _scanner = new ScanDomain(BaseViewModel.Programdatapath())
                    {
                        DataCollection = DataCollection,
                        BeforeStart = () =>
                        {
                            DataCollection.CollectionChanged += DataCollectionOnCollectionChanged;

                            TcpSettingsViewModel.BScanNetCancelVis = Visibility.Visible;
                            TcpSettingsViewModel.MainBusyIndicatorEnabled = true;
                        },
                        BeforeCompleted = () =>
                        {
                            TcpSettingsViewModel.BScanNetCancelVis = Visibility.Collapsed;
                            TcpSettingsViewModel.TScanNetCancelVis = Visibility.Collapsed;
                            TcpSettingsViewModel.MainBusyIndicatorEnabled = false;
                        },
                        AfterCompleted = () =>
                        {
                            DataCollection.CollectionChanged -= DataCollectionOnCollectionChanged;
                            SetSelectionActionsVis();
                        },
                        CreateFilter = AssignFiltersFromDictionary,
                        GetFilterDictionary = getDictionaryFromCollection,
                        SaveAction = ConfirSaveComputersOrEscapeOnClosed,
                        DataRepository = repository,
                        AlertWindow = () =>
                        {
                            var alertContent = "";
                            if (MainWindowViewModel.ScanNetCancelFlag)
                            {
                                alertContent = Resources.Message_NetScanStop;
                            }
                            var alert = new DialogParameters
                            {
                                Theme = new Windows8TouchTheme(),
                                Owner = Application.Current.MainWindow,
                                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                Header = Resources.BackMenu_NetScan,
                                Content = new ContentPresenter()
                                {
                                    Content = alertContent += Resources.MessageError_NoAllowComputers,
                                },
                                Closed = (confirmDialog, eventArgs) =>
                                {
                                    Application.Current.Windows[0].Focus();
                                    TcpSettingsViewModel.MainBusyIndicatorEnabled = false;
                                }
                            };
                            RadWindow.Alert(alert);
                        },
                        ConfirmWindow = () =>
                        {
                            var alertContent = "";
                            if (MainWindowViewModel.ScanNetCancelFlag)
                            {
                                alertContent = Resources.Message_NetScanStop;
                            }
                            if (!Service.CurrentSource.OriginalString.Contains("Page4.xaml"))
                            {
                                var confirmAlert = new DialogParameters
                                {
                                    Theme = new Windows8TouchTheme(),
                                    Owner = Application.Current.MainWindow,
                                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                    Header = Resources.Message_SavingData,
                                    Content = new ContentPresenter()
                                    {
                                        Content = alertContent + string.Format("{0}\n{1}",
                                            string.Format(Resources.Message_ScanComplated, DataCollection.Count),
                                            Resources.Message_SaveOrView),
                                    },
                                    Closed = ConfirSaveComputersOrShowResultOnClosed,
                                    CancelButtonContent = Resources.Message_NavigateScanNetResult,
                                    OkButtonContent = Resources.Message_SaveScanNetResults
                                };
                                RadWindow.Confirm(confirmAlert);
                            }
                            else
                            {
                                var confirmAlert = new DialogParameters
                                {
                                    Theme = new Windows8TouchTheme(),
                                    Owner = Application.Current.MainWindow,
                                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                    Header = Resources.Message_SavingData,
                                    Content = new ContentPresenter()
                                    {
                                        Content = alertContent + string.Format("{0}\n{1}",
                                            string.Format(Resources.Message_ScanComplated, DataCollection.Count),
                                            Resources.Message_ScanComplated1),
                                    },
                                    Closed = ConfirSaveComputersOrEscapeOnClosed,
                                    CancelButtonContent = Resources.Message_No,
                                    OkButtonContent = Resources.Message_Yes
                                };
                                RadWindow.Confirm(confirmAlert);
                            }
                        }
                    };
                    // The "Scan AD" event is reported after Start returns.
                    _scanner.Start();
                    Counter.ReportEvent("Scan AD");
                    break;
            }
        }

        #endregion

        #region Exporting

        /// <summary>
        /// Assigned on each CSV click in LocalActionMouseUp, so it is null until the first export.
        /// </summary>
        public IExporting<ScanNetInfo> Export { get; set; }

        /// <summary>
        /// Forwards straight to the current exporter; Export must be assigned before this is
        /// called.
        /// </summary>
        public void ExportToCsv(string extension, string SelectedExportFormat)
        {
            Export.Export(extension, SelectedExportFormat);
        }

        #endregion

        #region AlertWindowOnClose

        /// <summary>
        /// Shared close handler for alerts: it returns keyboard focus to the first application
        /// window.
        /// </summary>
        private void AlertOnClosed(object sender, WindowClosedEventArgs e)
        {
            Application.Current.Windows[0].Focus();
        }

        #endregion

        #region LocalActionsPanelVisSettings

        /// <summary>
        /// The panel is shown once something is selected, but never while a save runs; it is hidden
        /// when nothing is selected, even during a save. The second block keeps the select-all flag
        /// and toggle icon in step with whether every item is selected. An empty DataCollection
        /// counts as all selected, because 0 equals 0.
        /// </summary>
        public void SetLocalActionsPanelVis()
        {
            if (DataCollection.FirstOrDefault(r => r.IsSelected) != null && LocalActionsPanelVis != Visibility.Visible && !isSaving)
            {
                LocalActionsPanelVis = Visibility.Visible;
            }
            else if (DataCollection.FirstOrDefault(r => r.IsSelected) == null && LocalActionsPanelVis != Visibility.Collapsed)
            {
                LocalActionsPanelVis = Visibility.Collapsed;
            }

            if (DataCollection.Where(r => r.IsSelected).ToList().Count != DataCollection.Count)
            {
                CheckSelectAllTableElements = false;
                SelectionActions[1].ImageDefault = "pack://application:,,,/Images/SelectionAllBlack48.png";
                SelectionActions[1].ImageMouseDown = "pack://application:,,,/Images/SelectionAllWhite48.png";
                SelectionActions[1].Image = "pack://application:,,,/Images/SelectionAllBlack48.png";
            }
            else
            {
                CheckSelectAllTableElements = true;
                SelectionActions[1].ImageDefault = "pack://application:,,,/Images/SelectionNoneBlack48.png";
                SelectionActions[1].ImageMouseDown = "pack://application:,,,/Images/SelectionNoneWhite48.png";
                SelectionActions[1].Image = "pack://application:,,,/Images/SelectionNoneBlack48.png";
            }
        }

        /// <summary>
        /// A null or empty view always hides the panel. A non-empty view shows it only when no save
        /// is running, and otherwise leaves the current visibility as it is.
        /// </summary>
        public void SetSelectionActionsVis()
        {
            if (DataCollectionView == null || DataCollectionView.Count == 0)
            {
                SelectionActionsVis = Visibility.Collapsed;
            }
            else if (DataCollectionView.Count > 0 && !isSaving)
            {
                SelectionActionsVis = Visibility.Visible;
            }
        }

        #endregion

        #region VisibilityGlobalSearchString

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

        #endregion

        #region ConfirSaveDialog

        /// <summary>
        /// Prepares a save and marks it as running, hiding both action panels. The saver receives
        /// the repository, the database snapshot and the view, so only rows shown under the current
        /// filter and search are handed over. The default BeforeCompleted clears isSaving and
        /// refreshes navigation away from Page4.xaml; callers replace it or add a BeforeStart
        /// before they call StartSave.
        /// </summary>
        private void InitSaver()
        {
            SelectionActionsVis = Visibility.Collapsed;            
            isSaving = true;
            _saveData = new SaveLongNetInfo();
            _saveData.DataRepository = repository;
            _saveData.DataCollectionInBD = DataCollectionInBD;
            _saveData.DataCollection = DataCollectionView;
            _saveData.AlertOnClosed = AlertOnClosed;
            _saveData.AfterCompleted = SetSelectionActionsVis;
            LocalActionsPanelVis = Visibility.Collapsed;
            _saveData.BeforeCompleted = () =>
            {
                SelectionActionsVis = Visibility.Visible;
                isSaving = false;
                if (!Service.CurrentSource.OriginalString.Contains("Page4.xaml"))
                    Application.Current.Dispatcher.Invoke(() => Service.Refresh());
            };
        }

        /// <summary>
        /// Closes the completion dialog shown away from Page4.xaml. OK saves after BeforeStart
        /// selects every scanned item through SelectionActionMouseUp(1), and keeps InitSaver's
        /// BeforeCompleted. Cancel, or closing without a result, navigates to AllPages[7], resets
        /// CurrentIndex to -1 and ends the scan activity. Either way, focus returns to the first
        /// window.
        /// </summary>
        private void ConfirSaveComputersOrShowResultOnClosed(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult != null)
            {
                if (e.DialogResult.Value)
                {
                    InitSaver();

                    if (_saveData != null)
                    {
                        _saveData.BeforeStart = () =>
                        {
                            _localActionsPanelVis = Visibility.Collapsed;
                            OnPropertyChanged("LocalActionsPanelVis");

                            SelectionActionMouseUp(1);
                        };
                        _saveData.ConfirScanPORunOnClosed = ConfirScanPORunOnClosed;
                        _saveData.StartSave(0);
                    }
                }
                else
                {
                    MainWindowViewModel.NavigateToPage(MainWindowViewModel.AllPages[7], 0);

                    MainWindowViewModel.CurrentIndex = -1;
                    EndScanActivity();
                }
            }
            else
            {
                MainWindowViewModel.NavigateToPage(MainWindowViewModel.AllPages[7], 0);
                MainWindowViewModel.CurrentIndex = -1;
                EndScanActivity();
            }
            Application.Current.Windows[0].Focus();
        }

        /// <summary>
        /// The same save path as above, except that BeforeCompleted also refreshes the filter
        /// counts; declining, or closing without a result, only ends the scan activity and does not
        /// navigate.
        /// </summary>
        private void ConfirSaveComputersOrEscapeOnClosed(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult != null)
            {
                if (e.DialogResult.Value)
                {
                    InitSaver();

                    if (_saveData != null)
                    {
                        _saveData.BeforeCompleted = () =>
                        {
                            SelectionActionsVis = Visibility.Visible;
                            isSaving = false;
                            AssignFiltersFromDictionary(getDictionaryFromCollection(DataCollection));
                            if (!Service.CurrentSource.OriginalString.Contains("Page4.xaml"))
                                Application.Current.Dispatcher.Invoke(() => Service.Refresh());
                        };
                        _saveData.BeforeStart = () =>
                        {
                            _localActionsPanelVis = Visibility.Collapsed;
                            OnPropertyChanged("LocalActionsPanelVis");
                            SelectionActionMouseUp(1);
                        };
                        _saveData.ConfirScanPORunOnClosed = ConfirScanPORunOnClosed;
                        _saveData.StartSave(0);
                    }
                }
                else
                {
                    EndScanActivity();
                }
            }
            else
            {
                EndScanActivity();
            }
            Application.Current.Windows[0].Focus();
        }

        /// <summary>
        /// Returns the main window to its idle state by hiding the busy indicator, enabling the
        /// main grid and refreshing the selection panel.
        /// </summary>
        private void EndScanActivity()
        {
            SetSelectionActionsVis();
            MainWindowViewModel.MainBusyIndicatorEnabled = false;
            MainWindowViewModel.MainGridEnabled = true;
        }

        /// <summary>
        /// Runs when the dialog offered by the saver after a save closes. Yes hands the shown,
        /// selected names to the inventory configuration dialog and waits for it; wspoc_Closed then
        /// clears the selection and reloads. Any other outcome reloads the list right away, ends
        /// the scan activity, clears the busy text and deselects everything.
        /// </summary>
        private void ConfirScanPORunOnClosed(object sender, WindowClosedEventArgs e)
        {
            Application.Current.Windows[0].Focus();
            if (e.DialogResult != null)
            {
                if (e.DialogResult.Value)
                {
                    MainWindowViewModel.SelectedComputers.Clear();
                    MainWindowViewModel.SelectedComputers.AddRange(DataCollectionView.Where(pc => pc.IsSelected).Select(i => i.ComputerName));
                    var wspoc = new WScanPOConfigView { DataContext = new WScanPOConfigViewModel() };
                    wspoc.WindowState = WindowState.Normal;
                    wspoc.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    wspoc.Owner = Application.Current.MainWindow;
                    wspoc.CanMove = true; ;
                    wspoc.ResizeMode = ResizeMode.NoResize;
                    // The Closed handler is attached before ShowDialog, because ShowDialog blocks
                    // until the window closes.
                    wspoc.Closed += wspoc_Closed;
                    wspoc.ShowDialog();
                }
                else
                {
                    ReloadScanCollection();
                    EndScanActivity();
                    MainWindowViewModel.MainBusyIndicatorContent = "";
                    SelectionActionMouseUp((byte)0);
                }
            }
            else
            {
                ReloadScanCollection();
                EndScanActivity();
                MainWindowViewModel.MainBusyIndicatorContent = "";
                SelectionActionMouseUp((byte)0);
            }
        }
        #endregion

        #region ReloadScanCollection

        /// <summary>
        /// The single place where the view is rebuilt from DataCollection under the current search
        /// text and filter.
        /// </summary>
        private void ReloadScanCollection()
        {
            DataCollectionView = GetData(GlobalSearchString); //Load data
        }

        /// <summary>
        /// Only Add notifications reach the view, one item at a time, for items that pass the
        /// current filter. Other actions leave the view alone; ScanNetRun resets it by assigning a
        /// new one. The counts are always recomputed over the whole of DataCollection.
        /// </summary>
        private void DataCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (DataCollectionView == null) DataCollectionView = new ScanNetCollection();
                        
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add && notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (var newItem in notifyCollectionChangedEventArgs.NewItems)
                {
                    if (CheckDataItemForFilter(newItem as ScanNetInfo))
                        DataCollectionView.Add(newItem as ScanNetInfo);
                }
            }
            
            AssignFiltersFromDictionary(getDictionaryFromCollection(DataCollection));
        }

        /// <summary>
        /// Marks one newly found item against a fresh repository query and deselects it, the same
        /// marking GetData applies to the whole list. It also updates the base class's search
        /// state.
        /// </summary>
        private bool CheckDataItemForFilter(ScanNetInfo scanNetInfo)
        {
            var isFilter = true;
            var computers = repository.ComputerOperations.Computers;

            if (scanNetInfo != null)
            {
                scanNetInfo.BDStatus = computers.Any(r => r.Name == scanNetInfo.ComputerName) ? Resources.Message_Yes : Resources.Message_No;
                scanNetInfo.IsSelected = false;
            }

            if (!string.IsNullOrEmpty(GlobalSearchString))
            {
                isFilter = scanNetInfo.ComputerName.ToLower().Contains(GlobalSearchString.ToLower()) ||
                            scanNetInfo.BDStatus.ToLower().Contains(GlobalSearchString.ToLower());
            }

            // Of the items the search keeps, index 1 keeps computers found in the database, 2 keeps
            // those not in it, and any other index keeps them all.
            switch (CurrentFilterIndex)
            {
                case 1:
                    isFilter = isFilter && scanNetInfo.BDStatus == Resources.Message_Yes;
                    break;
                case 2:
                    isFilter = isFilter && scanNetInfo.BDStatus == Resources.Message_No;
                    break;
            }
            
            SetVisibilityActions(string.IsNullOrEmpty(GlobalSearchString));
            return isFilter;
        }

        /// <summary>
        /// After the inventory configuration window opened by ConfirScanPORunOnClosed closes, the
        /// selection is cleared and the list is reloaded.
        /// </summary>
        private void wspoc_Closed(object sender, WindowClosedEventArgs e)
        {
            SelectionActionMouseUp((byte)0);
            ReloadScanCollection();
        }
        #endregion
    }
}
