/*
 * Shows the computers stored in the local inventory database in a grid that can be filtered,
 * searched and selected, and runs actions on the checked rows. InitializeViewModel wires each
 * command to a handler and builds the filter list, the three button collections and the CSV
 * exporter. GetDataCollection is the only path that reads the repository: it maps each record to a
 * Computer, parses the OS fields out of its JSON, refreshes the three filter counts and syncs the
 * search banner. Filtering, searching, deleting and closing the scan dialog all clear
 * DataCollection, refill it through GetDataCollection, and then recompute button visibility with
 * SetSelectionActionsVis and SetLocalActionsPanelVis. Button handlers receive a numeric command
 * argument and address the BAction collections by position, so the order in which those
 * collections are built is part of their contract. Portal upload runs on a BackgroundWorker that
 * registers each selected computer and posts its system and software data.
 */
using rentaDor.Abstractions;
using rentaDor.Helpers;
using rentaDor.Implementations.Exporting;
using rentaDor.Model;
using rentaDor.Properties;
using rentaDor.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using DataBaseOperations;
using Telerik.Windows.Controls;
using PortalActions;
using Yandex.Metrica;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// The Computer rows in DataCollection are what every interface member works on. Static members
    /// are shared by all instances, and changes to them are announced through StaticPropertyChanged
    /// rather than PropertyChanged.
    /// </summary>
    class ComputersViewModel : BaseViewModel, IPageBaseViewModel<Computer>, IActions, IPagedData, ISearchable<Computer>
    {
        /// <summary>
        /// One-shot guard for the local search panel. Case 2 of SearchActionMouseUp sets it false,
        /// so the case 100 event that follows leaves the just-opened panel showing. Case 100 then
        /// always sets it back to true.
        /// </summary>
        public bool NeedHideLocalSearchPanel = true;
        private BackgroundWorker _workerInitialize = new BackgroundWorker();
        /// <summary>
        /// Runs the portal upload in _workerExport_DoWork away from the UI thread. Its argument is
        /// the two-item list built in WinExportConfigClosed. As with any BackgroundWorker, calling
        /// RunWorkerAsync while it is still busy throws InvalidOperationException.
        /// </summary>
        private BackgroundWorker _workerExport = new BackgroundWorker();

        /// <summary>
        /// The grid's last sort, which Page1 stores and ExportToCsv hands to the exporter.
        /// </summary>
        public static DataGridSortingEventArgs DataCollectionSortingEventArgs;

        #region Constructor
        /// <summary>
        /// Builds commands, collections and the exporter, but loads no rows. DataCollectionLoad
        /// must be called afterwards to fill the grid.
        /// </summary>
        public ComputersViewModel(string globalSearch, int filter)
        {
            InitializeViewModel();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Buttons are addressed by position: 0 software scan, 1 CSV export, 2 delete, 3 portal
        /// export, 4 an empty BAction. LocalActionMouseUp switches on the same numbers, so
        /// reordering this collection changes which action a click runs.
        /// </summary>
        private RangeEnabledObservableCollection<BAction> _localActions;
        public RangeEnabledObservableCollection<BAction> LocalActions
        {
            get { return _localActions; }
            set
            {
                _localActions = value;
                OnPropertyChanged("LocalActions");
            }
        }

        /// <summary>
        /// Index 0 is the clear-selection button and index 1 is a toggle whose current Image
        /// decides between select-all and select-none. The view sends 100 and 101 for these two
        /// buttons, and the handlers subtract 100 to get the index.
        /// </summary>
        private RangeEnabledObservableCollection<BAction> _selectionActions;
        public RangeEnabledObservableCollection<BAction> SelectionActions
        {
            get { return _selectionActions; }
            set
            {
                _selectionActions = value;
                OnPropertyChanged("SelectionActions");
            }
        }

        /// <summary>
        /// The grid rows. This instance is handed to the exporter in InitializeViewModel, and
        /// reassigning this property does not update the exporter. Every refresh path therefore
        /// uses Clear and InsertRange on the same instance.
        /// </summary>
        private ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<Computer> _dataCollection;
        public ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<Computer> DataCollection
        {
            get { return _dataCollection; }
            set
            {
                _dataCollection = value;
                OnPropertyChanged("DataCollection");
            }
        }

        /// <summary>
        /// Filter position passed to the repository query: 0, 1 and 2 match the order of
        /// FiltersCollection. Being static, it is shared by all instances and keeps its value when
        /// a new instance is created.
        /// </summary>
        private static int _currentFilterIndex;
        public static int CurrentFilterIndex
        {
            get { return ComputersViewModel._currentFilterIndex; }
            set
            {
                ComputersViewModel._currentFilterIndex = value;
                OnStaticPropertyChanged("CurrentFilterIndex");
            }
        }

        /// <summary>
        /// The filter the user picked. FilterChanged converts it to a position with IndexOf, which
        /// gives -1 if the object is not in FiltersCollection.
        /// </summary>
        private Filter _currentFilter;
        public Filter CurrentFilter
        {
            get { return _currentFilter; }
            set
            {
                _currentFilter = value;
                OnPropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// Three filters whose Count values are rewritten on every GetDataCollection call. Their
        /// positions must match the filter numbers passed to CountComputerWithFilterSearch.
        /// </summary>
        private RangeEnabledObservableCollection<Filter> _filtersCollection;
        public RangeEnabledObservableCollection<Filter> FiltersCollection
        {
            get { return _filtersCollection; }
            set
            {
                _filtersCollection = value;
                OnPropertyChanged("FiltersCollection");
            }
        }

        /// <summary>
        /// Row the double-click handler reads Name from. It starts as an empty Computer, so it is
        /// not null before the grid selects anything.
        /// </summary>
        private Computer _currentItem;
        public Computer CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                OnPropertyChanged("CurrentItem");
            }
        }

        private int _filteredCollectionCount;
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
        /// Every set also writes StaticSearchString and raises PropertyChanged, even when the value
        /// is unchanged. It then shows the clear button SearchActions[0] for non-empty text and
        /// hides it for null or empty text. SearchActions must therefore exist before the first
        /// assignment; InitializeViewModel guarantees this because it builds SearchActions before
        /// anything writes this property.
        /// </summary>
        private string _globalSearchString;
        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                ComputersViewModel.StaticSearchString = value;
                OnPropertyChanged("GlobalSearchString");
                // Vis is only written when it would actually change, in both branches.
                if (string.IsNullOrEmpty(_globalSearchString)) 
                    if (SearchActions[0].Vis != Visibility.Collapsed)
                        SearchActions[0].Vis = Visibility.Collapsed;
                if (!string.IsNullOrEmpty(_globalSearchString))
                    if (SearchActions[0].Vis != Visibility.Visible)
                        SearchActions[0].Vis = Visibility.Visible;
            }
        }

        /// <summary>
        /// Set by GetDataCollection: Visible while the last query used a non-empty search term,
        /// Collapsed otherwise.
        /// </summary>
        private Visibility _globalSearchStringVis;
        public Visibility GlobalSearchStringVis
        {
            get { return _globalSearchStringVis; }
            set
            {
                _globalSearchStringVis = value;
                OnPropertyChanged("GlobalSearchStringVis");
            }
        }

        private string _localSearchString;
        public string LocalSearchString
        {
            get { return _localSearchString; }
            set
            {
                _localSearchString = value;
                OnPropertyChanged("LocalSearchString");
            }
        }

        /// <summary>
        /// Set by GetDataCollection: zero while a search term is active, 10 on top when there is
        /// none.
        /// </summary>
        private Thickness _localSearchStringMargin;
        public Thickness LocalSearchStringMargin
        {
            get { return _localSearchStringMargin; }
            set
            {
                _localSearchStringMargin = value;
                OnPropertyChanged("LocalSearchStringMargin");
            }
        }

        private Visibility _searchClearVis;
        public Visibility SearchClearVis
        {
            get { return _searchClearVis; }
            set
            {
                _searchClearVis = value;
                OnPropertyChanged("SearchClearVis");
            }
        }

        private string _searchClearImage;
        public string SearchClearImage
        {
            get { return _searchClearImage; }
            set
            {
                _searchClearImage = value;
                OnPropertyChanged("SearchClearImage");
            }
        }

        /// <summary>
        /// Set once in InitializeViewModel to a single double-quote character.
        /// </summary>
        private string _globalSearchStringEnd;
        public string GlobalSearchStringEnd
        {
            get { return _globalSearchStringEnd; }
            set
            {
                _globalSearchStringEnd = value;
                OnPropertyChanged("GlobalSearchStringEnd");
            }
        }

        /// <summary>
        /// Pulsed true then false in case 2 of SearchActionMouseUp. Each assignment raises
        /// PropertyChanged, so a binding sees the transition even though the final value is false.
        /// </summary>
        private bool _userShouldEditValueNow;
        public bool UserShouldEditValueNow
        {
            get { return _userShouldEditValueNow; }
            set
            {
                _userShouldEditValueNow = value;
                OnPropertyChanged("UserShouldEditValueNow");
            }
        }

        /// <summary>
        /// Computed by SetSelectionActionsVis: Visible only while DataCollection has at least one
        /// row.
        /// </summary>
        private Visibility _selectionActionsVis;
        public Visibility SelectionActionsVis
        {
            get { return _selectionActionsVis; }
            set
            {
                _selectionActionsVis = value;
                OnPropertyChanged("SelectionActionsVis");
            }
        }

        /// <summary>
        /// Collapsed by SetLocalActionsPanelVis when DataCollection is empty. Being static, it is
        /// raised through StaticPropertyChanged.
        /// </summary>
        private static Visibility _localActionsPanelVis;
        public static Visibility LocalActionsPanelVis
        {
            get { return ComputersViewModel._localActionsPanelVis; }
            set
            {
                ComputersViewModel._localActionsPanelVis = value;
                OnStaticPropertyChanged("LocalActionsPanelVis"); 
            }
        }

        /// <summary>
        /// Positions: 0 clears the text, 1 runs the search, 2 opens the search panel, 3 cancels the
        /// search. SearchActionMouseUp moves between them with index arithmetic (1 + 2 gives 3, 3 -
        /// 1 gives 2), so the order must stay. Being static, the GlobalSearchString setter of every
        /// instance edits this same collection.
        /// </summary>
        private static RangeEnabledObservableCollection<BAction> _searchActions;
        public static RangeEnabledObservableCollection<BAction> SearchActions
        {
            get { return ComputersViewModel._searchActions; }
            set
            {
                ComputersViewModel._searchActions = value;
                OnStaticPropertyChanged("SearchActions");
            }
        }

        /// <summary>
        /// Collapsed while a search is running or the panel is closed. Case 2 of
        /// SearchActionMouseUp opens it, and case 100 closes it when it is empty and not guarded.
        /// </summary>
        private static Visibility _localSearchPanelVis;
        public static Visibility LocalSearchPanelVis
        {
            get { return ComputersViewModel._localSearchPanelVis; }
            set
            {
                ComputersViewModel._localSearchPanelVis = value;
                OnStaticPropertyChanged("LocalSearchPanelVis");
            }
        }

        private static Visibility _searchActionClearVisibility;
        public static Visibility SearchActionClearVisibility
        {
            get { return ComputersViewModel._searchActionClearVisibility; }
            set
            {
                ComputersViewModel._searchActionClearVisibility = value;
                OnStaticPropertyChanged("SearchActionClearVisibility");
            }
        }

        /// <summary>
        /// Set by SetLocalActionsPanelVis: true only when at least one row exists and every row is
        /// selected.
        /// </summary>
        private bool _checkSelectAllTableElements;
        public bool CheckSelectAllTableElements
        {
            get { return _checkSelectAllTableElements; }
            set
            {
                _checkSelectAllTableElements = value;
                OnPropertyChanged("CheckSelectAllTableElements");
            }
        }
      
        /// <summary>
        /// The setter raises no PropertyChanged, so bindings do not see later changes to this
        /// value.
        /// </summary>
        private int _viewType;
        public int ViewType
        {
            get { return _viewType; }
            set
            {
                _viewType = value;
            }
        }

        private int _wspPageSizeIndex;
        public int wspPageSizeIndex
        {
            get { return _wspPageSizeIndex; }
            set
            {
                _wspPageSizeIndex = value;
            }
        }
        
        private CollectionViewSource _dataCollectionViewSource;
        public CollectionViewSource DataCollectionViewSource
        {
            get { return _dataCollectionViewSource; }
            set
            {
                _dataCollectionViewSource = value;
            }
        }

        /// <summary>
        /// These command properties are assigned once in InitializeViewModel and raise no change
        /// notification. Views bound to them must read them after construction.
        /// </summary>
        private ICommand _commandFilterChanged;
        public ICommand CommandFilterChanged
        {
            get { return _commandFilterChanged; }
            set
            {
                _commandFilterChanged = value;
            }
        }

        private ICommand _commandViewTypeChanged;
        public ICommand CommandViewTypeChanged
        {
            get { return _commandViewTypeChanged; }
            set
            {
                _commandViewTypeChanged = value;
            }
        }

        private ICommand _commandSearchClear;
        public ICommand CommandSearchClear
        {
            get { return _commandSearchClear; }
            set
            {
                _commandSearchClear = value;
            }
        }

        private ICommand _commandBActionMouseEnter;
        public ICommand CommandBActionMouseEnter
        {
            get { return _commandBActionMouseEnter; }
            set
            {
                _commandBActionMouseEnter = value;
            }
        }

        private ICommand _commandBActionMouseDown;
        public ICommand CommandBActionMouseDown
        {
            get { return _commandBActionMouseDown; }
            set
            {
                _commandBActionMouseDown = value;
            }
        }

        private ICommand _commandBActionMouseLeave;
        public ICommand CommandBActionMouseLeave
        {
            get { return _commandBActionMouseLeave; }
            set
            {
                _commandBActionMouseLeave = value;
            }
        }

        private ICommand _commandBActionMouseUp;
        public ICommand CommandBActionMouseUp
        {
            get { return _commandBActionMouseUp; }
            set
            {
                _commandBActionMouseUp = value;
            }
        }

        private ICommand _commandTableMouseDoubleClick;
        public ICommand CommandTableMouseDoubleClick
        {
            get { return _commandTableMouseDoubleClick; }
            set
            {
                _commandTableMouseDoubleClick = value;
            }
        }

        private ICommand _commandLocalActionMouseEnter;
        public ICommand CommandLocalActionMouseEnter
        {
            get { return _commandLocalActionMouseEnter; }
            set
            {
                _commandLocalActionMouseEnter = value;
            }
        }

        private ICommand _commandLocalActionMouseDown;
        public ICommand CommandLocalActionMouseDown
        {
            get { return _commandLocalActionMouseDown; }
            set
            {
                _commandLocalActionMouseDown = value;
            }
        }

        private ICommand _commandLocalActionMouseLeave;
        public ICommand CommandLocalActionMouseLeave
        {
            get { return _commandLocalActionMouseLeave; }
            set
            {
                _commandLocalActionMouseLeave = value;
            }
        }

        private ICommand _commandLocalActionMouseUp;
        public ICommand CommandLocalActionMouseUp
        {
            get { return _commandLocalActionMouseUp; }
            set
            {
                _commandLocalActionMouseUp = value;
            }
        }

        private ICommand _commandSelectionActionMouseEnter;
        public ICommand CommandSelectionActionMouseEnter
        {
            get { return _commandSelectionActionMouseEnter; }
            set
            {
                _commandSelectionActionMouseEnter = value;
            }
        }

        private ICommand _commandSelectionActionMouseDown;
        public ICommand CommandSelectionActionMouseDown
        {
            get { return _commandSelectionActionMouseDown; }
            set
            {
                _commandSelectionActionMouseDown = value;
            }
        }

        private ICommand _commandSelectionActionMouseLeave;
        public ICommand CommandSelectionActionMouseLeave
        {
            get { return _commandSelectionActionMouseLeave; }
            set
            {
                _commandSelectionActionMouseLeave = value;
            }
        }

        private ICommand _commandSelectionActionMouseUp;
        public ICommand CommandSelectionActionMouseUp
        {
            get { return _commandSelectionActionMouseUp; }
            set
            {
                _commandSelectionActionMouseUp = value;
            }
        }

        private ICommand _commandSetLocalActionsPanelVis;
        public ICommand CommandSetLocalActionsPanelVis
        {
            get { return _commandSetLocalActionsPanelVis; }
            set
            {
                _commandSetLocalActionsPanelVis = value;
            }
        }

        private ICommand _commandSearchActionMouseEnter;
        public ICommand CommandSearchActionMouseEnter
        {
            get { return _commandSearchActionMouseEnter; }
            set
            {
                _commandSearchActionMouseEnter = value;
            }
        }

        private ICommand _commandSearchActionMouseDown;
        public ICommand CommandSearchActionMouseDown
        {
            get { return _commandSearchActionMouseDown; }
            set
            {
                _commandSearchActionMouseDown = value;
            }
        }

        private ICommand _commandSearchActionMouseLeave;
        public ICommand CommandSearchActionMouseLeave
        {
            get { return _commandSearchActionMouseLeave; }
            set
            {
                _commandSearchActionMouseLeave = value;
            }
        }

        private ICommand _commandSearchActionMouseUp;
        public ICommand CommandSearchActionMouseUp
        {
            get { return _commandSearchActionMouseUp; }
            set
            {
                _commandSearchActionMouseUp = value;
            }
        }

        private ICommand _commandLocalSearchStringTextChanged;
        public ICommand CommandLocalSearchStringTextChanged
        {
            get { return _commandLocalSearchStringTextChanged; }
            set
            {
                _commandLocalSearchStringTextChanged = value;
            }
        }

        private ICommand _commandGlobalSearchKeyEnter;
        public ICommand CommandGlobalSearchKeyEnter
        {
            get { return _commandGlobalSearchKeyEnter; }
            set
            {
                _commandGlobalSearchKeyEnter = value;
            }
        }

        /// <summary>
        /// Set true by GridSeachMouseLeave only when there is no global search text. Cleared by
        /// GridSeachMouseEnter.
        /// </summary>
        public static bool SearchStringMouseLeave = false;
        /// <summary>
        /// Static copy of the last GlobalSearchString written by any instance. Starts empty.
        /// </summary>
        public static string StaticSearchString = "";
        private ICommand _commandGridSeachMouseLeave;
        public ICommand CommandGridSeachMouseLeave
        {
            get { return _commandGridSeachMouseLeave; }
            set 
            {
                _commandGridSeachMouseLeave = value; 
            }
        }

        private ICommand _commandGridSeachMouseEnter;
        public ICommand CommandGridSeachMouseEnter
        {
            get { return _commandGridSeachMouseEnter; }
            set
            {
                _commandGridSeachMouseEnter = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends rows without clearing first, so calling it twice shows every computer twice; it
        /// is meant to be called once after construction. This is the only path that sorts by Name.
        /// The refresh paths insert rows in the order the repository returns them.
        /// </summary>
        public void DataCollectionLoad(string globalSearch)
        {
            this.DataCollection.InsertRange(GetDataCollection(globalSearch).OrderBy(dc => dc.Name));
            // The visibility refresh must follow the insert because both methods read the new row
            // count and selection.
            SetSelectionActionsVis();
            SetLocalActionsPanelVis(); 
        }

        /// <summary>
        /// Order matters here. SearchActions must exist before anything assigns GlobalSearchString.
        /// SelectionActions must exist before SetLocalActionsPanelVis runs. DataCollection must be
        /// assigned before Export is built, so that the exporter holds the same collection the grid
        /// shows.
        /// </summary>
        public void InitializeViewModel()
        {
            // Each lambda forwards the command argument. Handlers that use it call
            // Convert.ToInt32, so the view's CommandParameter must be convertible to an integer.
            CommandFilterChanged = new Command((arg) => FilterChanged());
            CommandSearchClear = new Command((arg) => SearchClear());
            CommandViewTypeChanged = new Command((arg) =>
            {
                MainWindowViewModel.ComputersViewType = (string)arg;
                ViewTypeChanged(arg);
            });
            CommandTableMouseDoubleClick = new Command((arg) => TableMouseDoubleClick());
            CommandLocalActionMouseDown = new Command((arg) => LocalActionMouseDown(arg));
            CommandLocalActionMouseEnter = new Command((arg) => LocalActionMouseEnter(arg));
            CommandLocalActionMouseLeave = new Command((arg) => LocalActionMouseLeave(arg));
            CommandLocalActionMouseUp = new Command((arg) => LocalActionMouseUp(arg));
            CommandSelectionActionMouseDown = new Command((arg) => SelectionActionMouseDown(arg));
            CommandSelectionActionMouseEnter = new Command((arg) => SelectionActionMouseEnter(arg));
            CommandSelectionActionMouseLeave = new Command((arg) => SelectionActionMouseLeave(arg));
            CommandSelectionActionMouseUp = new Command((arg) => SelectionActionMouseUp(arg));
            CommandPageSizeChanged = new Command((arg) => PageSizeChanged());
            CommandSetLocalActionsPanelVis = new Command((arg) => SetLocalActionsPanelVis());
            CommandSearchActionMouseDown = new Command((arg) => SearchActionMouseDown(arg));
            CommandSearchActionMouseEnter = new Command((arg) => SearchActionMouseEnter(arg));
            CommandSearchActionMouseLeave = new Command((arg) => SearchActionMouseLeave(arg));
            CommandSearchActionMouseUp = new Command((arg) => SearchActionMouseUp(arg));
            CommandGlobalSearchKeyEnter = new Command((arg) => GlobalSearchKeyEnter());
            CommandGridSeachMouseEnter = new Command((arg) => GridSeachMouseEnter());
            CommandGridSeachMouseLeave = new Command((arg) => GridSeachMouseLeave());

            // The handlers are attached once. The export worker's DoWork is the portal upload
            // started from WinExportConfigClosed.
            _workerInitialize.DoWork += _workerInitialize_DoWork;
            _workerInitialize.RunWorkerCompleted += _workerInitialize_RunWorkerCompleted;

            _workerExport.DoWork += _workerExport_DoWork;
            _workerExport.RunWorkerCompleted += _workerExport_RunWorkerCompleted;
 
            // All counts start at 0 and are filled by the first GetDataCollection call. The list
            // position of each filter is the filter number sent to the repository.
            FiltersCollection = new RangeEnabledObservableCollection<Filter>
            {
                new Filter(Properties.Resources.Filters_All, 0),
                new Filter(Properties.Resources.DashBoard_Inventorised, 0),
                new Filter(Properties.Resources.DashBoard_NotInventorised, 0)
            };

            // Starts visible; SetLocalActionsPanelVis collapses it later if no rows are loaded.
            ComputersViewModel.LocalActionsPanelVis = Visibility.Visible;
            // Only CSV export starts visible because it needs no selection. The other buttons
            // appear once a row is checked. The trailing empty BAction is included in the
            // visibility loops of SetLocalActionsPanelVis.
            LocalActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction(String.Format("{0}", Properties.Resources.Control_SoftwareInventarisation1), Visibility.Collapsed, "pack://application:,,,/Images/SoftwareScanWhite48.png"),
                new BAction(String.Format("{0}", Properties.Resources.Control_ExportCSV), Visibility.Visible, "pack://application:,,,/Images/CSVWhite48.png"),
                new BAction(Properties.Resources.Control_Delete, Visibility.Collapsed, "pack://application:,,,/Images/ComputerDeleteWhite48.png"), 
                new BAction(Properties.Resources.Control_PortalExport, Visibility.Collapsed, "pack://application:,,,/Images/Export/ExportToDesktop48White.png"),
                new BAction()
            };

            // The selection bar stays hidden until rows are loaded.
            SelectionActionsVis = Visibility.Collapsed;
            // Button 1 starts with the select-all image. SelectionActionsVariator compares Image
            // against that exact path string to decide whether to select or clear. This path must
            // stay identical to the one used in SetLocalActionsPanelVis.
            SelectionActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction{Caption = Properties.Resources.Control_CanselSelection, Vis = Visibility.Collapsed, BackgroundDefault = "#FF414141", BackgroundFocus = "#FF515151", BackgroundMouseDown = "#25a0da", Background = "#FF414141", Foreground = "#FFFFFFFF", ImageDefault = "pack://application:,,,/Images/SelectionNoneWhite48.png", ImageMouseDown = "pack://application:,,,/Images/SelectionNoneWhite48.png", Image = "pack://application:,,,/Images/SelectionNoneWhite48.png"},
                new BAction{Caption = "", Vis = Visibility.Collapsed, BackgroundDefault = "White", BackgroundFocus = "#e9e9e9", BackgroundMouseDown = "#25a0da", Background = "White", Foreground = "#FFFFFFFF", ImageDefault = "pack://application:,,,/Images/SelectionAllBlack48.png", ImageMouseDown = "pack://application:,,,/Images/SelectionAllWhite48.png", Image = "pack://application:,,,/Images/SelectionAllBlack48.png"},
            };

            // Initial search state: the clear button (0) and cancel button (3) are collapsed, run
            // (1) and open (2) are visible, and the panel is closed.
            SearchActionClearVisibility = Visibility.Collapsed;
            LocalSearchPanelVis = Visibility.Collapsed;
            SearchActions = new RangeEnabledObservableCollection<BAction>()
            {
                new BAction{Caption = Properties.Resources.Control_ClearSearch, BackgroundDefault = "Transparent", BackgroundFocus = "#FFABADB3", BackgroundMouseDown = "#E5414141", ForegroundDefault = "White", ForegroundMouseDown = "White", ImageDefault = "pack://application:,,,/Images/SearchActionClearBlack26.png", ImageMouseDown = "pack://application:,,,/Images/SearchActionClearWhite26.png", Background = "Transparent", Foreground = "White", Image = "pack://application:,,,/Images/SearchActionClearBlack26.png", Vis = Visibility.Collapsed},
                new BAction{Caption = Properties.Resources.Control_Search, BackgroundDefault = "#E5414141", BackgroundFocus = "#FFABADB3", BackgroundMouseDown = "#25a0da", ForegroundDefault = "White", ForegroundMouseDown = "White", ImageDefault = "pack://application:,,,/Images/SearchActionSearchWhite26.png", ImageMouseDown = "pack://application:,,,/Images/SearchActionSearchWhite26.png", Background = "#E5414141", Foreground = "White", Image = "pack://application:,,,/Images/SearchActionSearchWhite26.png", Vis = Visibility.Visible},
                new BAction{Caption = Properties.Resources.Control_OpenSearch, BackgroundDefault = "White", BackgroundFocus = "White", BackgroundMouseDown = "White", ForegroundDefault = "Black", ForegroundMouseDown = "Black", ImageDefault = "pack://application:,,,/Images/SearchBlack36.png", ImageMouseDown = "pack://application:,,,/Images/SearchBlack36.png", Background = "White", Foreground = "Black", Image = "pack://application:,,,/Images/SearchBlack36.png", Vis = Visibility.Visible},
                new BAction{Caption = Properties.Resources.Control_CancelSearch, BackgroundDefault = "White", BackgroundFocus = "White", BackgroundMouseDown = "White", ForegroundDefault = "Black", ForegroundMouseDown = "Black", ImageDefault = "pack://application:,,,/Images/SearchClearBlack36.png", ImageMouseDown = "pack://application:,,,/Images/SearchClearBlack36.png", Background = "White", Foreground = "Black", Image = "pack://application:,,,/Images/SearchClearBlack36.png", Vis = Visibility.Collapsed}  
            };

            // Applies the view type stored on MainWindowViewModel, so the grid or tile choice
            // carries over between visits to this page.
            ViewTypeChanged(MainWindowViewModel.ComputersViewType);
            PageSizeIndex = 5;
            PageSize = 0;
            PageIndex = -1;
            SearchClearVis = Visibility.Collapsed;
            GlobalSearchStringVis = Visibility.Collapsed;
            GlobalSearchStringEnd = "\"";
            SearchClearImage = "pack://application:,,,/Images/SearchClearBlack36.png";
            // Assigned before Export is built, so the exporter receives this instance rather than
            // null.
            DataCollection = new ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<Computer>();
            CurrentItem = new Computer();
            // The {0} in FilePrefix is a format placeholder filled in by the exporter when it
            // names the file.
            Export = new ExportComputers {
                AlertOnClosed =  AlertOnClosed,
                DataCollection = DataCollection,
                DataCollectionSortingEventArgs = DataCollectionSortingEventArgs,
                FilePrefix = "ComputersReport_{0}"
            };

            // Reports a "Computer" event through the Yandex.Metrica counter each time a view model
            // is initialized.
            Counter.ReportEvent("Computer");
        }

        /// <summary>
        /// Passes the record's JSON text and a field name to JsonDataParser.ParseOsInfo and returns
        /// its result. GetDataCollection calls it four times per row, twice for OSName.
        /// </summary>
        public string GetOSInfo(string additionalInfo, string par)
        {
            return JsonDataParser.ParseOsInfo(additionalInfo, par);
        }

        /// <summary>
        /// The index must be stored before the query, because GetDataCollection reads
        /// CurrentFilterIndex rather than taking the filter as a parameter. This path does not
        /// recompute button visibility.
        /// </summary>
        public void FilterChanged()
        {
            CurrentFilterIndex = FiltersCollection.IndexOf(CurrentFilter);
            DataCollection.Clear();
            DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
        }

        /// <summary>
        /// Builds rows for the search term and the current filter, with side effects: it writes
        /// MainWindowViewModel.GlobalSearchString, refreshes all three filter counts, and updates
        /// the banner, margin and GlobalSearchString. A null term ends up as an empty
        /// GlobalSearchString. Rows with a parsed OS name get a timestamp and the status "Ok"; the
        /// others get an empty timestamp and "Unknow".
        /// </summary>
        public List<Computer> GetDataCollection(string globalsearch)
        {
            // Written first, so later reloads that pass MainWindowViewModel.GlobalSearchString
            // reuse the term of this query.
            MainWindowViewModel.GlobalSearchString = globalsearch;
            var temp = (from computer in repository.ComputerOperations.SelectComputerWithFilterSearch(globalsearch, CurrentFilterIndex)
                        select new Computer
                        {
                            Id = computer.Id,
                            Name = computer.Name,
                            MacAddress = computer.MACAdress,
                            OSName = GetOSInfo(computer.OsInfo, "OSName"),
                            OSVersion = GetOSInfo(computer.OsInfo, "OSVersion"),
                            OSPublisher = GetOSInfo(computer.OsInfo, "OSPublisher"),
                            ScanPoDateTime = (!String.IsNullOrEmpty(GetOSInfo(computer.OsInfo, "OSName"))) ? computer.LastupdateAt.ToString("dd.MM.yyyy HH:mm:ss") : "",
                            IsSelected = false,
                            ScanPOStatus = "",
                            AdditionalInformation = ""
                        }).ToList();


            var res = temp.ToList();

            var temp1 = repository.ComputerOperations.Computers.ToList();
            var count = temp1.Count;
            // All three counts use the search term but not the current filter, so each filter
            // label shows how many computers that filter would list for the same search.
            FiltersCollection[0].Count = repository.ComputerOperations.CountComputerWithFilterSearch(globalsearch, 0);
            FiltersCollection[1].Count = repository.ComputerOperations.CountComputerWithFilterSearch(globalsearch, 1);
            FiltersCollection[2].Count = repository.ComputerOperations.CountComputerWithFilterSearch(globalsearch, 2);
            // Assigning GlobalSearchString here also runs its setter, which shows or hides the
            // clear button to match the term.
            if (!string.IsNullOrEmpty(globalsearch))
            {
                GlobalSearchString = globalsearch;
                GlobalSearchStringVis = Visibility.Visible;
                LocalSearchStringMargin = new Thickness(0,0,0,0);
            }
            else
            {
                GlobalSearchString = "";
                GlobalSearchStringVis = Visibility.Collapsed;
                LocalSearchStringMargin = new Thickness(0, 10, 0, 0);
            }

            // Status follows the same test as the timestamp: a non-empty OSName gives "Ok",
            // anything else "Unknow".
            foreach (var computer in res)
            {
                if (!String.IsNullOrEmpty(computer.OSName))
                {
                    computer.ScanPOStatus = "Ok";
                }
                else
                {
                    computer.ScanPOStatus = "Unknow";
                }
            }
            return res;
        }

        public void SearchClear()
        {
        }

        /// <summary>
        /// Opens the page at position 4 of MainWindowViewModel.AllPages, using the current row's
        /// Name as its caption and extra info. This depends on that page staying at index 4.
        /// </summary>
        public void TableMouseDoubleClick()
        {
            MainWindowViewModel.AllPages[4].Caption = CurrentItem.Name;
            MainWindowViewModel.AllPages[4].AdditionalInfo = CurrentItem.Name;
            MainWindowViewModel.NavigateToPage(MainWindowViewModel.AllPages[4], -1); 
        }

        public IExporting<Computer> Export { get; set; }
        #endregion

        #region LocalActions methods

        /// <summary>
        /// The command argument is the button position. Positions at or beyond LocalActions.Count
        /// are ignored.
        /// </summary>
        public void LocalActionMouseEnter(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
        }

        /// <summary>
        /// Uses a fixed highlight colour string rather than the button's BackgroundMouseDown value.
        /// </summary>
        public void LocalActionMouseDown(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
                LocalActions[Convert.ToInt32(par)].Background = "#25a0da";
        }

        public void LocalActionMouseLeave(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundDefault;
        }

        /// <summary>
        /// Shows the focus background, then holds the calling thread for 200 ms before dispatching
        /// on the same position. Positions at or beyond Count do nothing.
        /// </summary>
        public void LocalActionMouseUp(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
                System.Threading.Thread.Sleep(200);
                switch (Convert.ToInt32(par))
                {
                    // Software scan needs at least one checked row. With none, an alert is shown
                    // and the method returns before the dialog opens.
                    case 0:
                        if ((DataCollection.Count(r => r.IsSelected)) == 0)
                        {
                            RadWindow.Alert(new DialogParameters { Theme = new Windows8TouchTheme(), Owner = Application.Current.MainWindow,  DialogStartupLocation = WindowStartupLocation.CenterOwner, Header = Properties.Resources.Message_SoftwareInventorisation, 
                                                                   Content = new ContentPresenter {Content = Properties.Resources.MessageError_ComputersForInventError}, Closed = AlertOnClosed });
                            return;
                        }
                         
                        // The shared SelectedComputers list is rebuilt from the names of the
                        // checked rows before the scan dialog opens.
                        MainWindowViewModel.SelectedComputers.Clear();
                        MainWindowViewModel.SelectedComputers.AddRange((from pc in DataCollection where pc.IsSelected select pc.Name).ToList());
                         
                        var wScanPOConfigView = new WScanPOConfigView { DataContext = new WScanPOConfigViewModel() };
                        wScanPOConfigView.WindowState = WindowState.Normal;
                        wScanPOConfigView.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        wScanPOConfigView.Owner = Application.Current.MainWindow;
                        wScanPOConfigView.CanMove = true;
                        wScanPOConfigView.ResizeMode = ResizeMode.NoResize;
                        // Closed is attached before ShowDialog. ShowDialog blocks until the dialog
                        // is closed, and WinScanPOClosed then schedules the reload.
                        wScanPOConfigView.Closed += WinScanPOClosed;
                        wScanPOConfigView.ShowDialog();
                        break;
                    // CSV export runs whether or not anything is selected.
                    case 1:
                        ExportToCsv("csv", "CSV");
                        break;
                    // Delete needs a selection. The actual removal happens in
                    // ConfirmDeleteComputersOnClosed, only after the user confirms.
                    case 2:
                        if ((DataCollection.Count(r => r.IsSelected)) == 0)
                        {
                            RadWindow.Alert(new DialogParameters
                            {
                                Theme = new Windows8TouchTheme(),
                                Owner = Application.Current.MainWindow,
                                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                                Header = Properties.Resources.Control_Delete,
                                Content = new ContentPresenter {Content = Properties.Resources.MessageError_NoComputersToDelete},
                                Closed = AlertOnClosed
                            });
                            return;
                        }

                        RadWindow.Confirm(new DialogParameters
                        {
                            Theme = new Windows8TouchTheme(),
                            Owner = Application.Current.MainWindow,
                            DialogStartupLocation = WindowStartupLocation.CenterOwner,
                            Header = Properties.Resources.Message_DeleteConfirm,
                            Content = new ContentPresenter { Content = Properties.Resources.Message_DeleteConfirmText },
                            Closed = ConfirmDeleteComputersOnClosed,
                            CancelButtonContent = Properties.Resources.Message_No,
                            OkButtonContent = Properties.Resources.Message_Yes
                        });
                        break;
                    // No selection check here. The upload worker only iterates checked rows, so
                    // with none it posts nothing but still ends with the completion alert.
                    case 3:
                        var wExportConfigView = new WExportConfigView { DataContext = new WExportConfigViewModel() };
                        wExportConfigView.WindowState = WindowState.Normal;
                        wExportConfigView.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        wExportConfigView.Owner = Application.Current.MainWindow;
                        wExportConfigView.CanMove = true;
                        wExportConfigView.ResizeMode = ResizeMode.NoResize;
                        wExportConfigView.Closed += WinExportConfigClosed;
                        wExportConfigView.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// A null DialogResult (dialog closed without a button) or false skips the deletion.
        /// Selection flags are cleared, the names are removed through the repository, and the grid
        /// is reloaded with the last search term. The two visibility refreshes at the end run
        /// whatever the answer was.
        /// </summary>
        private void ConfirmDeleteComputersOnClosed(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult != null)
                if (e.DialogResult.Value)
                {
                    MainWindowViewModel.MainBusyIndicatorContent = Properties.Resources.Message_Deleting;
                    MainWindowViewModel.MainBusyIndicatorEnabled = true;
                        MainWindowViewModel.MainGridEnabled = false;

                        // Names must be collected before the flags are cleared below, otherwise
                        // the list would be empty.
                        var computerList = (from item in DataCollection where item.IsSelected select item.Name).ToList();
                        foreach (Computer item in DataCollection)
                            item.IsSelected = false;
                        repository.ComputerOperations.RemoveComputersListByName(computerList);
                        DataCollection.Clear();
                        // Reloads with MainWindowViewModel.GlobalSearchString, which
                        // GetDataCollection last wrote, so the current search stays applied.
                        DataCollection.InsertRange(GetDataCollection(MainWindowViewModel.GlobalSearchString));
                        MainWindowViewModel.MainBusyIndicatorEnabled = false;
                        MainWindowViewModel.MainGridEnabled = true;
                    }
                    SetSelectionActionsVis();
                    SetLocalActionsPanelVis();
        }

        #endregion

        #region SelectionActions methods

        /// <summary>
        /// The view sends 100 and 101; subtracting 100 gives button 0 or 1. Any other value does
        /// nothing.
        /// </summary>
        public void SelectionActionMouseEnter(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par)-100].Background = SelectionActions[Convert.ToInt32(par)-100].BackgroundFocus;
                    SelectionActions[Convert.ToInt32(par)-100].Image = SelectionActions[Convert.ToInt32(par)-100].ImageDefault;
                    break;
            }
        }

        /// <summary>
        /// Same 100-offset mapping as the enter handler, applying the mouse-down background and
        /// image.
        /// </summary>
        public void SelectionActionMouseDown(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par)-100].Background = SelectionActions[Convert.ToInt32(par)-100].BackgroundMouseDown;
                    SelectionActions[Convert.ToInt32(par)-100].Image = SelectionActions[Convert.ToInt32(par)-100].ImageMouseDown;
                    break;
            }
        }

        /// <summary>
        /// Same 100-offset mapping, restoring the default background and image.
        /// </summary>
        public void SelectionActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par)-100].Background = SelectionActions[Convert.ToInt32(par)-100].BackgroundDefault;
                    SelectionActions[Convert.ToInt32(par)-100].Image = SelectionActions[Convert.ToInt32(par)-100].ImageDefault;
                    break;
            }
        }

        /// <summary>
        /// After changing selection, SetLocalActionsPanelVis resets button 1's images to match the
        /// new state, so the toggle's next click goes the other way.
        /// </summary>
        public void SelectionActionMouseUp(object par)
        {
            SelectionActionsVariator(par);
            SetLocalActionsPanelVis();
        }

        /// <summary>
        /// Cases 0 and 1 take a direct meaning: 0 clears every row and 1 selects every row. Cases
        /// 100 and 101 are the button ids. Case 100 highlights button 0 and clears every row.
        /// </summary>
        private void SelectionActionsVariator(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    foreach (var item in DataCollection)
                        if (item.IsSelected)
                            item.IsSelected = false;
                    break;
                case 1:
                    foreach (var item in DataCollection)
                        if (!item.IsSelected)
                            item.IsSelected = true;
                    break;
                case 100:
                    SelectionActions[Convert.ToInt32(par)-100].Background = SelectionActions[Convert.ToInt32(par)-100].BackgroundFocus;
        
                        foreach (var item in DataCollection)
                            if (item.IsSelected)
                                item.IsSelected = false;
                    
                    break;
                // The toggle first restores Image to ImageDefault, which SetLocalActionsPanelVis
                // keeps in step with the selection. Example: with 3 rows and 1 checked,
                // ImageDefault is the select-all path, so all 3 are checked. The following refresh
                // switches ImageDefault to the select-none path, so the next click clears all 3.
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    SelectionActions[Convert.ToInt32(par) - 100].Image = SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;
                    if (SelectionActions[Convert.ToInt32(par) - 100].Image == "pack://application:,,,/Images/SelectionAllBlack48.png")
                    {
                        foreach (var item in DataCollection)
                            if (!item.IsSelected)
                                item.IsSelected = true;
                    }
                    else
                    {
                        foreach (var item in DataCollection)
                            if (item.IsSelected)
                                item.IsSelected = false;
                    }
                    break;
            }
        } 

        #endregion

        #region SearchActions methods

        /// <summary>
        /// Only the clear (0) and run (1) buttons react to hover. Open and cancel keep their white
        /// background.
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
        /// Button 0 also swaps to its mouse-down image. Button 1's images are identical, so only
        /// its background changes.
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
        /// The argument is the button position, or 100 for the event that may close the panel. Both
        /// visibility refreshes at the end run for every value, including ones no case handles.
        /// </summary>
        public void SearchActionMouseUp(object par)
        {
            switch (Convert.ToInt32(par))
            {
                // Clears the text only. The setter hides this button, and the grid keeps its
                // current rows until a new search or cancel.
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    GlobalSearchString = "";
                    break;
                // Runs the search only for non-empty text. It hides the panel, shows the cancel
                // button at position 1 + 2 = 3, and reloads. With empty text nothing is queried.
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageDefault;
                    if (!string.IsNullOrEmpty(GlobalSearchString))
                    {
                        LocalSearchPanelVis = Visibility.Collapsed;
                        SearchActions[(Convert.ToInt32(par) + 2)].Vis = Visibility.Visible;
                        DataCollection.Clear();
                        DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                    }
                    break;
                // Opens the panel and hides the open button. The guard is set false so the next
                // case 100 event leaves the panel showing. The true-then-false pulse on
                // UserShouldEditValueNow notifies the view twice.
                case 2:
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;
                    LocalSearchPanelVis = Visibility.Visible;
                    NeedHideLocalSearchPanel = false;
                    UserShouldEditValueNow = true;
                    UserShouldEditValueNow = false;

                    break;
                // Cancel shows the open button (3 - 1 = 2), hides itself, clears the text and
                // reloads without a search term. It then calls case 2 directly, which hides the
                // open button again and reopens the panel. The nested call also runs both
                // visibility refreshes, so they run twice.
                case 3:
                    SearchActions[(Convert.ToInt32(par) - 1)].Vis = Visibility.Visible;
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;

                    GlobalSearchString = "";
                    DataCollection.Clear();
                    DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                    SearchActionMouseUp(2);
                    break;
                // Closes the panel only when the guard allows it, there is no search text and the
                // panel is open; the open button then reappears. The guard is reset to true either
                // way.
                case 100:
                    if (NeedHideLocalSearchPanel && string.IsNullOrEmpty(GlobalSearchString) && LocalSearchPanelVis != Visibility.Collapsed)
                    {
                        LocalSearchPanelVis = Visibility.Collapsed;
                        SearchActions[2].Vis = Visibility.Visible;
                    }
                    NeedHideLocalSearchPanel = true;
                    break;
            }
            SetSelectionActionsVis();
            SetLocalActionsPanelVis();
        }

        #endregion

        #region Local search methods

        /// <summary>
        /// Sets the flag only when there is no global search text. With text present, the flag
        /// keeps its previous value.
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
        /// Same search path as case 1 of SearchActionMouseUp but addresses the cancel button at
        /// index 3 directly. With empty text only the visibility refreshes run.
        /// </summary>
        public void GlobalSearchKeyEnter()
        {
            if (!string.IsNullOrEmpty(GlobalSearchString))
            {
                LocalSearchPanelVis = Visibility.Collapsed;
                SearchActions[3].Vis = Visibility.Visible;
                DataCollection.Clear();
                DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
            }
            SetSelectionActionsVis();
            SetLocalActionsPanelVis();
        }

        #endregion

        #region Export methods

        /// <summary>
        /// Passes the extension and the format name to the exporter built in InitializeViewModel,
        /// with the grid's current sort.
        /// </summary>
        public void ExportToCsv(string extension, string SelectedExportFormat)
        {
            ((ExportComputers)Export).DataCollectionSortingEventArgs = DataCollectionSortingEventArgs;
            Export.Export(extension, SelectedExportFormat);
        }

        #endregion

        #region Events handlers

        private void AlertOnClosed(object sender, WindowClosedEventArgs e)
        {
        }

        /// <summary>
        /// Defers the reload by 300 ms with a DispatcherTimer, so the tick runs on the UI thread.
        /// The timer stops inside its first tick, so the reload happens once. ReInitDataBase runs
        /// before the query, and only the local-actions refresh follows, not
        /// SetSelectionActionsVis.
        /// </summary>
        private void WinScanPOClosed(object sender, WindowClosedEventArgs e)
        {
            var timer = new DispatcherTimer
            {
                Interval = new TimeSpan(0, 0, 0, 0, 300)
            };

            timer.Tick += (sender1, args) =>
            {
                timer.Stop();
                ReInitDataBase();
                DataCollection.Clear();
                DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                SetLocalActionsPanelVis();
            };

            timer.Start();
        }

        /// <summary>
        /// Proceeds only when the sender is the export dialog and its view model reports
        /// NeedExport. The list order, user name first and password second, is the order
        /// _workerExport_DoWork reads. The busy indicator turned on here is turned off in
        /// _workerExport_RunWorkerCompleted.
        /// </summary>
        private void WinExportConfigClosed(object sender, WindowClosedEventArgs e)
        {
            var wExportConfigView = sender as WExportConfigView;

            if (wExportConfigView != null)
            {
                var wExportConfigViewModel = wExportConfigView.DataContext as WExportConfigViewModel;

                if (wExportConfigViewModel != null && wExportConfigViewModel.NeedExport)
                {
                    var listArgs = new List<string>()
                    {
                        wExportConfigViewModel.UserName,
                        wExportConfigViewModel.Password,
                    };

                    _workerExport.RunWorkerAsync(listArgs);

                    MainWindowViewModel.MainBusyIndicatorContent = Properties.Resources.Message_ExportingDataToThePortal;
                    MainWindowViewModel.MainBusyIndicatorEnabled = true;
                }
            }
        }

        /// <summary>
        /// Recomputes button state from the rows. With no rows the panel collapses. If any row is
        /// checked, every local action is shown; if none is, all but CSV export at index 1 are
        /// hidden. Example: 5 rows with 2 checked gives CheckSelectAllTableElements false and the
        /// select-all images. With 5 of 5 checked it is true and the select-none images are used.
        /// With 0 rows the Count != 0 test keeps it false.
        /// </summary>
        public void SetLocalActionsPanelVis()
        {
            LocalActionsPanelVis  = DataCollection.Count == 0 ? Visibility.Collapsed : Visibility.Visible;

            var temp = DataCollection
                .FirstOrDefault(r => r.IsSelected);

            if (temp != null)
            {
                foreach (var action in LocalActions)
                {
                    action.Vis = Visibility.Visible;
                }
            }
            else
            if (temp == null)
            {
                // Position is found with IndexOf, so the CSV button at index 1 stays visible
                // without any selection.
                foreach (var action in LocalActions)
                {
                    if(LocalActions.IndexOf(action) != 1)
                        action.Vis = Visibility.Collapsed;
                }
            }

            if (DataCollection
                .Where(r => r.IsSelected)
                .ToList()
                .Count == DataCollection.Count && DataCollection.Count != 0)
            {
                CheckSelectAllTableElements = true;
                SelectionActions[1].ImageDefault = "pack://application:,,,/Images/SelectionNoneBlack48.png";
                SelectionActions[1].ImageMouseDown = "pack://application:,,,/Images/SelectionNoneWhite48.png";
                SelectionActions[1].Image = "pack://application:,,,/Images/SelectionNoneBlack48.png";
            }
            else
            {
                CheckSelectAllTableElements = false;
                SelectionActions[1].ImageDefault = "pack://application:,,,/Images/SelectionAllBlack48.png";
                SelectionActions[1].ImageMouseDown = "pack://application:,,,/Images/SelectionAllWhite48.png";
                SelectionActions[1].Image = "pack://application:,,,/Images/SelectionAllBlack48.png";
            }
        }

        /// <summary>
        /// Reads the backing field directly. A null or empty collection collapses the selection
        /// bar, and any rows show it.
        /// </summary>
        public void SetSelectionActionsVis()
        {
            if (_dataCollection == null || _dataCollection.Count == 0)
                SelectionActionsVis = Visibility.Collapsed;
            else if (_dataCollection.Count > 0)
                SelectionActionsVis = Visibility.Visible;
        }
        #endregion

        #region Initialize backgroundWorker

        private void _workerInitialize_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void _workerInitialize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #endregion

        #region Export backgroundWorker

        /// <summary>
        /// Runs on a worker thread. For each checked row it gets or creates the account for the
        /// email, then reuses the stored portal key or requests a new one. If it ends up with a
        /// key, it uploads the system details and installed software. A computer with no key is
        /// skipped without a message. An exception thrown here ends the loop and reaches
        /// RunWorkerCompleted in e.Error.
        /// </summary>
        private void _workerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            var listArgs = (List<string>)e.Argument;
            var userEmail = listArgs[0];
            var password = listArgs[1];
            e.Result = userEmail;

            foreach (var computer in DataCollection.Where(pc => pc.IsSelected))
            {
                // A new UploadData is created per computer and disposed when that computer's
                // upload ends.
                using (var upload = new UploadData())
                {
                    var key = "";

                    //инфа об аккаунте пользвателя, запись в БД
                    var account = repository.AccountOperations.GetAccountByName(userEmail);
                    // The account is looked up again for every computer; a new one is created only
                    // when the lookup returns null.
                    long accountId = account == null
                        ? repository.AccountOperations.CreateAccount(new rentaDor.Data.Model.Account {Name = userEmail})
                        : account.Id;

                    // An existing link between computer and account supplies its stored key, so
                    // each computer asks the portal for a key only until one has been saved.
                    var computerAccount = repository.ComputerAccountOperations.GetComputerAccountByComputer(computer.Name);

                    if (computerAccount == null)
                    {
                        // Calls PostStr with the computer name, the agent_authorization action and
                        // the email as a form pair. A non-empty reply is saved as the computer's
                        // key together with its id and the account id.
                        key = upload.PostStr(MainWindowViewModel.Settings.PortalAddress + "/agent-server", computer.Name, "agent_authorization", "email=" + userEmail);
                        if (!string.IsNullOrEmpty(key))
                        {
                            repository.ComputerAccountOperations.CreateComputerAccount(new rentaDor.Data.Model.ComputerAccount
                            {
                                ComputerId = computer.Id,
                                Key = key,
                                AccountId = accountId
                            });
                        }
                    }
                    else
                    {
                        key = computerAccount.Key;
                    }

                    if (!string.IsNullOrEmpty(key))
                    {

                        // Reads the record again by name to get CountryCode and the raw OsInfo
                        // JSON, which the grid row does not carry.
                        var dbComputer = repository.ComputerOperations.GetComputerByName(computer.Name);
                        var regList = new List<PortalActions.Model.RegInfo>();
                        // Empty OsInfo gives a null compInfo, so only name, country code and MAC
                        // address are sent.
                        var compInfo = string.IsNullOrEmpty(dbComputer.OsInfo)
                                    ? null
                                    : Newtonsoft.Json.JsonConvert.DeserializeObject<ComputerDetails>(dbComputer.OsInfo);
                        upload.ComputerInfo = new PortalActions.Model.SysInfo
                        {
                            ComputerName = dbComputer.Name,
                            CountryCode = dbComputer.CountryCode,
                            MACAddress = dbComputer.MACAdress,
                        };

                        if (compInfo != null)
                        {
                            upload.ComputerInfo.CLR_Version = compInfo.CLR_Version;
                            upload.ComputerInfo.Current_Directory = compInfo.Current_Directory;
                            upload.ComputerInfo.OSBits = compInfo.OSBits;
                            upload.ComputerInfo.MS_Framework_Version = compInfo.MS_Framework_Version;
                            upload.ComputerInfo.OSEdition = compInfo.OSEdition;
                            upload.ComputerInfo.OSLanguage = compInfo.OSLanguage;
                            upload.ComputerInfo.OSManufacturer = compInfo.OSManufacturer;
                            upload.ComputerInfo.OSName = compInfo.OSName;
                            upload.ComputerInfo.OSServicePack = compInfo.OSServicePack;
                            upload.ComputerInfo.OSVersion = compInfo.OSVersion;
                            upload.ComputerInfo.ProcessorBits = compInfo.ProcessorBits;
                            upload.ComputerInfo.Program_Files_Directory = compInfo.Program_Files_Directory;
                            upload.ComputerInfo.System_Directory = compInfo.System_Directory;
                            upload.ComputerInfo.UserDomainName = compInfo.UserDomainName;
                            upload.ComputerInfo.UserName = compInfo.UserName;
                        }

                        // Each installation is flattened to a RegInfo. Name, version and maker
                        // come from its SoftwareLibrary; path and uninstall string come from the
                        // installation itself.
                        foreach (var software in repository.SoftwareInstallationOperations.GetSoftwareInstallationsByComputer(computer.Id))
                        {
                            regList.Add(new PortalActions.Model.RegInfo
                            {
                                DisplayName = software.SoftwareLibrary.Name,
                                DisplayVersion = software.SoftwareLibrary.ProgramVersion,
                                InstallLocation = software.ProgramPath,
                                Publisher = software.SoftwareLibrary.Manufacturer,
                                UninstallString = software.UninstallString
                            });
                        }

                        upload.RegInfoList = regList;

                        // CreateData runs with Programdatapath() after ComputerInfo and
                        // RegInfoList are set. PostFile then sends the data with this computer's
                        // key.
                        var temp1 = upload.CreateData(Programdatapath());

                        upload.PostFile(MainWindowViewModel.Settings.PortalAddress + "/agent_server/index.php?action=container", key, "inventory_zip_upload");
                    }
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread that started the worker. It clears the busy indicator and shows
        /// the completion alert with the account's e-mail, or the error that ended the upload.
        /// </summary>
        private void _workerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MainWindowViewModel.MainBusyIndicatorContent = "";
            MainWindowViewModel.MainBusyIndicatorEnabled = false;
            RadWindow.Alert(new DialogParameters { Theme = new Windows8TouchTheme(),
                Owner = Application.Current.MainWindow,
                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                Header = Properties.Resources.Message_ExportToPortalTitle,
                Content = new ContentPresenter {   Content = e.Error != null ? e.Error.Message : Properties.Resources.Message_ExportToPortalCompleted.Replace("$login$", (string)e.Result)}
            }); 
        }




        #endregion

        #region События класса


        /// <summary>
        /// WPF 4.5 bindings to static properties listen for a static event with this name.
        /// OnStaticPropertyChanged raises it with a null sender, as static property notification
        /// requires, and does nothing when there are no subscribers.
        /// </summary>
        public static event System.ComponentModel.PropertyChangedEventHandler StaticPropertyChanged;
        public static void OnStaticPropertyChanged(string name)
        {
            if (ComputersViewModel.StaticPropertyChanged != null)
            {
                ComputersViewModel.StaticPropertyChanged(null, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
