/*
 * Backs the license list screen: it holds the observable license rows, the five filter tabs with
 * their counts, and the button sets for local, selection and search actions that the view binds
 * to. Every reload goes through GetDataCollection, which pushes the search text into the
 * repository's filter operation, recalculates all five filter counts and returns the rows for the
 * current filter index, while also resetting the search buttons' visibility. Mouse commands carry
 * a button index, which the handlers use to restyle that button and, on mouse up, to run its
 * action. After any change to row selection, SetLocalActionsPanelVis must run so that the delete
 * or restore button and the select-all icon match the rows. Several members are static, so the
 * filter index, search buttons and panel visibilities are shared by every instance and are bound
 * through StaticPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using rentaDor.Abstractions;
using rentaDor.Data;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using rentaDor.Data.Operations;
using rentaDor.Helpers;
using rentaDor.Implementations;
using rentaDor.Implementations.Exporting;
using rentaDor.Model;
using rentaDor.Properties;
using ScanOperations;
using Filter = rentaDor.Model.Filter;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// The position of each entry in LocalActions, SelectionActions, SearchActions and
    /// FiltersCollection is hard-wired into the handlers below, so reordering any of those lists
    /// changes which code a button runs.
    /// </summary>
    internal class LicensesViewModel : BaseViewModel, IPageBaseViewModel<LicenseInfo>, IActions, IPagedData, ISearchable<LicenseInfo>
    {
        private RangeEnabledObservableCollection<BAction> _localActions;
        private RangeEnabledObservableCollection<BAction> _selectionActions;
        /// <summary>
        /// Uses the RangeEnabledObservableCollection from ScanOperations rather than the one the
        /// action lists use; every reload fills it through InsertRange.
        /// </summary>
        private ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<LicenseInfo> _dataCollection;
        /// <summary>
        /// Static, so the selected filter is shared by every instance of this view model and keeps
        /// its value when a new one is built; index 4 is the DashBoard_Archive filter, which
        /// switches the second local action from delete to restore.
        /// </summary>
        private static int _currentFilterIndex;
        
        /// <summary>
        /// Lets one opening of the local search panel survive the next case-100 call of
        /// SearchActionMouseUp: case 2 clears it, and case 100 skips hiding once and then sets it
        /// back to true.
        /// </summary>
        public bool NeedHideLocalSearchPanel = true;
        /// <summary>
        /// The filter index is written to the backing field before InitializeViewModel so the
        /// caption of the delete/restore action is picked from it; writing the field directly
        /// raises no StaticPropertyChanged.
        /// </summary>
        public LicensesViewModel(string globalSearch,
                                  int filter)
        {
            _currentFilterIndex = filter;
            InitializeViewModel();
        }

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

        public ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<LicenseInfo> DataCollection
        {
            get { return _dataCollection; }
            set
            {
                _dataCollection = value;
                OnPropertyChanged("DataCollection");
            }
        }

        public static int CurrentFilterIndex
        {
            get { return _currentFilterIndex; }
            set
            {
                _currentFilterIndex = value;
                OnStaticPropertyChanged("CurrentFilterIndex");
            }
        }
        
        /// <summary>
        /// Set by the view to one entry of FiltersCollection; FilterChanged turns it back into an
        /// index with IndexOf.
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
        /// Five filters in a fixed order whose positions match FilterResult[0] to FilterResult[4]
        /// and the index given to GetDataSearch; their counts start at zero and are refreshed on
        /// every GetDataCollection call.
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
        /// Row the view reports as current; TableMouseDoubleClick reads its Name and Id.
        /// </summary>
        private LicenseInfo _currentItem;

        public LicenseInfo CurrentItem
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

        private string _globalSearchString;

        /// <summary>
        /// Besides storing the text, the setter mirrors it into the static StaticSearchString and
        /// shows or hides the clear button; SearchActions must already exist, which
        /// InitializeViewModel ensures before any reload sets this.
        /// </summary>
        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                StaticSearchString = value;
                OnPropertyChanged("GlobalSearchString");
                // Keeps SearchActions[0], the clear button, visible only while the text is
                // non-empty; the checks on Vis skip writing a value that is already in place.
                if (string.IsNullOrEmpty(_globalSearchString) && SearchActions[0].Vis != Visibility.Collapsed)
                {
                    SearchActions[0].Vis = Visibility.Collapsed;
                }
                else if (!string.IsNullOrEmpty(_globalSearchString) && SearchActions[0].Vis != Visibility.Visible)
                {
                    SearchActions[0].Vis = Visibility.Visible;
                }
            }
        }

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
        /// SearchActionMouseUp case 2 sets this true and then false at once; since the setter
        /// always raises PropertyChanged, each opening sends two notifications and the value rests
        /// at false.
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
        /// Visible whenever there is at least one row; set both in GetDataCollection from the new
        /// rows and in SetSelectionActionsVis from DataCollection.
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
        
        private static Visibility _localActionsPanelVis;

        public static Visibility LocalActionsPanelVis
        {
            get { return _localActionsPanelVis; }
            set
            {
                _localActionsPanelVis = value;
                OnStaticPropertyChanged("LocalActionsPanelVis");
            }
        }

        /// <summary>
        /// Static list shared by every instance: index 0 clears the search text, 1 runs the search,
        /// 2 opens the local search panel and 3 cancels the search. Building a new view model
        /// replaces it for all of them.
        /// </summary>
        private static RangeEnabledObservableCollection<BAction> _searchActions;

        public static RangeEnabledObservableCollection<BAction> SearchActions
        {
            get { return _searchActions; }
            set
            {
                _searchActions = value;
                OnStaticPropertyChanged("SearchActions");
            }
        }

        /// <summary>
        /// Static visibility of the local search box: opened by SearchActionMouseUp case 2, closed
        /// by every reload and by case 100 when no text is present.
        /// </summary>
        private static Visibility _localSearchPanelVis;

        public static Visibility LocalSearchPanelVis
        {
            get { return _localSearchPanelVis; }
            set
            {
                _localSearchPanelVis = value;
                OnStaticPropertyChanged("LocalSearchPanelVis");
            }
        }
        
        private static Visibility _searchActionClearVisibility;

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
        /// Bound to the select-all check box; SetLocalActionsPanelVis sets it true exactly when
        /// every row is selected, which includes an empty list.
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

        public int ViewType { get; set; }
        public int wspPageSizeIndex { get; set; }
        public CollectionViewSource DataCollectionViewSource { get; set; }
       
        /// <summary>
        /// Command properties the view binds to; InitializeViewModel assigns each one, and until
        /// then they are null.
        /// </summary>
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
        
        /// <summary>
        /// Static sort state handed to the CSV exporter with each export; it is null until
        /// something assigns it.
        /// </summary>
        public static DataGridSortingEventArgs DataCollectionSortingEventArgs;
        
        /// <summary>
        /// Appends the rows for the given search, sorted by Name, to whatever DataCollection
        /// already holds, then updates the selection panel. The other reload paths clear first and
        /// insert rows in the order GetDataSearch returns them, without this sort.
        /// </summary>
        public void DataCollectionLoad(string globalSearch)
        {
            DataCollection.InsertRange(
                  GetDataCollection(globalSearch)
                      .OrderBy(dc => dc.Name)
                      .ToList()
                  );
            SetSelectionActionsVis();
        }

        /// <summary>
        /// Builds all commands and button collections; it must run before any reload, because
        /// GetDataCollection and the search setters index into FiltersCollection and SearchActions
        /// by position.
        /// </summary>
        public void InitializeViewModel()
        {
            // Handlers that take an index receive the command parameter as it comes; the lambdas
            // that call parameterless methods ignore it.
            CommandFilterChanged = new Command(arg => FilterChanged());
            CommandSearchClear = new Command(arg => SearchClear());
            CommandViewTypeChanged = new Command(arg => ViewTypeChanged(arg));
            CommandTableMouseDoubleClick = new Command(arg => TableMouseDoubleClick());
            CommandLocalActionMouseDown = new Command(arg => LocalActionMouseDown(arg));
            CommandLocalActionMouseEnter = new Command(LocalActionMouseEnter);
            CommandLocalActionMouseLeave = new Command(LocalActionMouseLeave);
            CommandLocalActionMouseUp = new Command(LocalActionMouseUp);
            CommandSelectionActionMouseDown = new Command(arg => SelectionActionMouseDown(arg));
            CommandSelectionActionMouseEnter = new Command(SelectionActionMouseEnter);
            CommandSelectionActionMouseLeave = new Command(SelectionActionMouseLeave);
            CommandSelectionActionMouseUp = new Command(SelectionActionMouseUp);
            CommandPageSizeChanged = new Command(arg => PageSizeChanged());
            CommandSetLocalActionsPanelVis = new Command(arg => SetLocalActionsPanelVis());
            CommandSearchActionMouseDown = new Command(arg => SearchActionMouseDown(arg));
            CommandSearchActionMouseEnter = new Command(SearchActionMouseEnter);
            CommandSearchActionMouseLeave = new Command(SearchActionMouseLeave);
            CommandSearchActionMouseUp = new Command(SearchActionMouseUp);
            CommandGlobalSearchKeyEnter = new Command(arg => GlobalSearchKeyEnter());
            CommandGridSeachMouseEnter = new Command(arg => GridSeachMouseEnter());
            CommandGridSeachMouseLeave = new Command(arg => GridSeachMouseLeave());


            // Built from the DashBoard_All, Active, Ending, Ended and Archive resources in that
            // order, so these positions are the filter indexes used everywhere else.
            FiltersCollection = new RangeEnabledObservableCollection<Filter>
            {
                new Filter(Resources.DashBoard_All, 0), 
                new Filter(Resources.DashBoard_Active, 0), 
                new Filter(Resources.DashBoard_Ending, 0), 
                new Filter(Resources.DashBoard_Ended, 0),
                new Filter(Resources.DashBoard_Archive, 0)
            };
           
            LocalActionsPanelVis = Visibility.Visible;
            // Index 0 adds, index 1 deletes or restores the selected rows and starts collapsed
            // until a row is selected, index 2 is built with the parameterless constructor and has
            // no action in LocalActionMouseUp, and index 3 exports CSV.
            LocalActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction(Resources.Control_AddLicense, 
                    Visibility.Visible, 
                    "pack://application:,,,/Images/License/AddLicense48White.png"),
                new BAction(_currentFilterIndex==4 ? Resources.Control_RestoreLicense : Resources.Control_DeleteLicense, 
                    Visibility.Collapsed, 
                    "pack://application:,,,/Images/License/DeleteLicense48White.png"),
                new BAction(),
                new BAction(Resources.Control_ExportCSV, 
                    Visibility.Visible, 
                    "pack://application:,,,/Images/CSVWhite48.png")
            };

            SelectionActionsVis = Visibility.Collapsed;
            // Index 0 cancels the selection and index 1 is the select-all toggle; the handlers
            // receive these as 100 and 101 and subtract 100. SetLocalActionsPanelVis later swaps
            // the images of index 1 between the all and none icons.
            SelectionActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction {Caption = Resources.Control_CanselSelection,
                                    Vis = Visibility.Visible,
                                    BackgroundDefault = "#FF414141",
                                    BackgroundFocus = "#FF515151",
                                    BackgroundMouseDown = "#25a0da",
                                    Background = "#FF414141",
                                    Foreground = "#FFFFFFFF",
                                    ImageDefault = "pack://application:,,,/Images/SelectionNoneWhite48.png",
                                    ImageMouseDown = "pack://application:,,,/Images/SelectionNoneWhite48.png",
                                    Image="pack://application:,,,/Images/SelectionNoneWhite48.png"},
                new BAction {Caption = "",
                                    Vis = Visibility.Collapsed,
                                    BackgroundDefault = "White",
                                    BackgroundFocus = "#e9e9e9",
                                    BackgroundMouseDown = "#25a0da",
                                    Background = "White",
                                    Foreground = "#FFFFFFFF",
                                    ImageDefault = "pack://application:,,,/Images/SelectionAllBlack48.png",
                                    ImageMouseDown = "pack://application:,,,/Images/SelectionAllWhite48.png",
                                    Image="pack://application:,,,/Images/SelectionAllBlack48.png" }
            };
          
            SearchActionClearVisibility = Visibility.Collapsed;
            LocalSearchPanelVis = Visibility.Collapsed;
            // The order fixes the indexes the search handlers switch on; only the clear and search
            // buttons react to hover and press.
            SearchActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction {Caption = Resources.Control_ClearSearch, 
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
                                    Vis = Visibility.Collapsed},
                new BAction {Caption = Resources.Control_Search, 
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
                                    Vis = Visibility.Visible},
                new BAction {Caption = Resources.Control_OpenSearch, 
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
                                    Vis = Visibility.Visible},
                new BAction {Caption = Resources.Control_CancelSearch, 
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
                                    Vis = Visibility.Collapsed}
            };

            ViewTypeChanged(MainWindowViewModel.ComputersViewType);
            PageSizeIndex = 5;
            PageSize = 0;
            PageIndex = -1;
            SearchClearVis = Visibility.Collapsed;
            GlobalSearchStringVis = Visibility.Collapsed;
            GlobalSearchStringEnd = "\"";
            SearchClearImage = "pack://application:,,,/Images/SearchClearBlack36.png";
            
            // The row collection is created last, so nothing above may touch DataCollection;
            // SetSelectionActionsVis treats a null collection as empty. CurrentItem starts as an
            // empty LicenseInfo rather than null.
            DataCollection = new ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<LicenseInfo>();
            CurrentItem = new LicenseInfo();
        }
        
        /// <summary>
        /// Delegates to JsonDataParser.ParseOsInfo, passing both arguments unchanged.
        /// </summary>
        public string GetOSInfo(string additionalInfo, string par)
        {
            return JsonDataParser.ParseOsInfo(additionalInfo, par);
        }
        
        /// <summary>
        /// Runs when the user picks another filter tab: stores its index, sets the caption of the
        /// delete/restore action, reloads the rows for the current search, then clears every
        /// selection and the select-all box.
        /// </summary>
        public void FilterChanged()
        {
            // IndexOf returns -1 when CurrentFilter is null or not one of the five entries.
            CurrentFilterIndex = FiltersCollection.IndexOf(CurrentFilter);
            if (CurrentFilterIndex == 4)
            {
                LocalActions[1].Caption = Resources.Control_RestoreLicense;
            }
            else
            {
                LocalActions[1].Caption = Resources.Control_DeleteLicense;
            }
           
            // Clear followed by InsertRange replaces the rows; the new rows are not sorted here.
            DataCollection.Clear();
            DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
            // Parameter 0 deselects every row and then refreshes the delete button and the
            // select-all icon through SetLocalActionsPanelVis.
            SelectionActionMouseUp(0);
            CheckSelectAllTableElements = false;
        }

        /// <summary>
        /// Central reload step. It pushes the search text to the main window and to the
        /// repository's filter operation, recalculates all five counts at once whatever filter is
        /// active, copies them into the filter tabs, and fetches the rows for CurrentFilterIndex.
        /// It then resets the search UI to match the text and returns the rows, which callers put
        /// into DataCollection. Example: with text present, SearchActions[2] collapses and
        /// SearchActions[3] shows; with null or empty text, the reverse.
        /// </summary>
        public List<LicenseInfo> GetDataCollection(string globalsearch)
        {
            MainWindowViewModel.GlobalSearchString = globalsearch;
            repository.LicensesInfoOperation.FilterOperation.SearchString = globalsearch;
            repository.LicensesInfoOperation.FilterOperation.CalculateFilter();
            FiltersCollection[0].Count = repository.LicensesInfoOperation.FilterOperation.FilterResult[0];
            FiltersCollection[1].Count = repository.LicensesInfoOperation.FilterOperation.FilterResult[1];
            FiltersCollection[2].Count = repository.LicensesInfoOperation.FilterOperation.FilterResult[2];
            FiltersCollection[3].Count = repository.LicensesInfoOperation.FilterOperation.FilterResult[3];
            FiltersCollection[4].Count = repository.LicensesInfoOperation.FilterOperation.FilterResult[4];
            var dc = repository.LicensesInfoOperation.FilterOperation.GetDataSearch(CurrentFilterIndex).ToList();
            Logging.WriteLog(LogTypeEnum.Info, string.Format("Filter command apply: {0}", string.Format("SearchString: {0}, FilterIndex: {1}", globalsearch, CurrentFilterIndex)));

            // Normalises null to an empty string; going through the setter also updates
            // StaticSearchString and the clear button.
            GlobalSearchString = !string.IsNullOrEmpty(globalsearch) ? globalsearch : "";
            GlobalSearchStringVis = VisibilityController.GlobalSearchVisibilityChanger(globalsearch);
            LocalSearchStringMargin = VisibilityController.LocalSearchThicknessChanger(globalsearch);
            // Every reload closes the local search panel; SearchActionMouseUp case 3 reopens it
            // afterwards.
            LocalSearchPanelVis = Visibility.Collapsed;
            SearchActions[2].Vis =
                string.IsNullOrEmpty(GlobalSearchString) ? Visibility.Visible : Visibility.Collapsed;
            SearchActions[3].Vis =
                string.IsNullOrEmpty(GlobalSearchString) ? Visibility.Collapsed : Visibility.Visible;
            
            // Based on the returned rows, not on DataCollection, which the caller fills
            // afterwards.
            SelectionActionsVis = dc.Count > 0
                                             ? Visibility.Visible
                                             : Visibility.Collapsed;
            return dc;
        }
        
        public void SearchClear()
        {
        }

        /// <summary>
        /// Passes the current row's Name and its Id as text to the page at AllPages[6] through
        /// Caption and AdditionalInfo, then navigates there.
        /// </summary>
        public void TableMouseDoubleClick()
        {
            MainWindowViewModel.AllPages[6].Caption = CurrentItem.Name;
            MainWindowViewModel.AllPages[6].AdditionalInfo = CurrentItem.Id.ToString();
            MainWindowViewModel.NavigateToPage(MainWindowViewModel.AllPages[6], -1);
        }

        /// <summary>
        /// Replaced with a new ExportLicenses on each CSV export.
        /// </summary>
        public IExporting<LicenseInfo> Export { get; set; }

        /// <summary>
        /// Mouse handlers for the local actions: par is the button index, checked only against
        /// Count, and each sets Background to a state colour stored on that BAction, except mouse
        /// down, which uses a fixed colour.
        /// </summary>
        public void LocalActionMouseEnter(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
            }
        }

        public void LocalActionMouseDown(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = "#25a0da";
            }
        }

        public void LocalActionMouseLeave(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundDefault;
            }
        }

        /// <summary>
        /// Restores the focus colour, waits 200 ms on the calling thread, then runs the action by
        /// index: 0 navigates to AllPages[10], 1 deletes or restores the selected rows, and 3
        /// exports; index 2 does nothing.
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
                        MainWindowViewModel.NavigateToPage(MainWindowViewModel.AllPages[10], -1);
                        break;
                    case 1:
                        // On the archive filter each selected row is restored, otherwise deleted,
                        // with one repository call per row by Id. Afterwards the rows are reloaded
                        // for the same search and all selection is cleared, as in FilterChanged.
                        foreach (var data in DataCollection)
                        {
                            if (data.IsSelected)
                            {
                                if (_currentFilterIndex == 4)
                                {
                                    repository.LicensesInfoOperation.RestoreLicense(data.Id);
                                }
                                else
                                {
                                    repository.LicensesInfoOperation.DeleteLicense(data.Id);
                                }
                            }
                        }
                        DataCollection.Clear();
                        DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                        SelectionActionMouseUp(0);
                        CheckSelectAllTableElements = false;
                        break;
                    case 3:
                        ExportToCsv("csv", "CSV");
                        break;
                }
            }
        }

        /// <summary>
        /// Hands the current rows and the static sort state to a fresh exporter; FilePrefix is a
        /// format string with one placeholder.
        /// </summary>
        private void ExportToCsv(string extension, string SelectedExportFormat)
        {
            Export = new ExportLicenses
            {
                AlertOnClosed = AlertOnClosed,
                DataCollection = DataCollection,
                DataCollectionSortingEventArgs = DataCollectionSortingEventArgs,
                FilePrefix = "LicenseReport_{0}"
            };

            Export.Export(extension, SelectedExportFormat);
        }
        
        private void AlertOnClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {

        }

        /// <summary>
        /// Selection buttons arrive as 100 and 101 and map to SelectionActions[0] and [1] by
        /// subtracting 100; any other value is ignored. Entering shows the focus background and the
        /// default image.
        /// </summary>
        public void SelectionActionMouseEnter(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    SelectionActions[Convert.ToInt32(par) - 100].Image = SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;
                    break;
            }
        }

        /// <summary>
        /// Pressing swaps in the pressed background and image for the mapped selection button.
        /// </summary>
        public void SelectionActionMouseDown(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundMouseDown;
                    SelectionActions[Convert.ToInt32(par) - 100].Image = SelectionActions[Convert.ToInt32(par) - 100].ImageMouseDown;
                    break;
            }
        }

        /// <summary>
        /// Leaving restores the default background and image, undoing both enter and press.
        /// </summary>
        public void SelectionActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 100:
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundDefault;
                    SelectionActions[Convert.ToInt32(par) - 100].Image = SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;
                    break;
            }
        }

        /// <summary>
        /// Applies the selection change for par, then refreshes the delete/restore button and the
        /// select-all icon from the resulting IsSelected flags.
        /// </summary>
        public void SelectionActionMouseUp(object par)
        {
            SelectionActionsVariator(par);
            SetLocalActionsPanelVis();
        }
        
        /// <summary>
        /// Case 0 clears every IsSelected flag and case 1 sets every one; each flag is written only
        /// where it differs.
        /// </summary>
        private void SelectionActionsVariator(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    foreach (var licenseForCheckers in DataCollection)
                    {
                        var s = licenseForCheckers;
                        if (s.IsSelected) s.IsSelected = false;
                    }
                    break;
                case 1:
                    foreach (var licenseForCheckers in DataCollection)
                    {
                        var s = licenseForCheckers;
                        if (!s.IsSelected) s.IsSelected = true;
                    }
                    break;
                case 100:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    foreach (var licenseForCheckers in DataCollection)
                    {
                        var s = licenseForCheckers;
                        if (s.IsSelected) s.IsSelected = false;
                    }
                    break;
                // Toggle: SetLocalActionsPanelVis sets ImageDefault to the select-all icon when
                // some row is unselected and to the select-none icon when all are selected, so
                // copying it to Image and comparing tells which way to go. Example: 3 rows with 2
                // selected gives the select-all icon, so all 3 become selected; the following
                // SetLocalActionsPanelVis then sees 3 of 3 and switches to the select-none icon,
                // so the next click clears them.
                case 101:
                    SelectionActions[Convert.ToInt32(par) - 100].Background = SelectionActions[Convert.ToInt32(par) - 100].BackgroundFocus;
                    SelectionActions[Convert.ToInt32(par) - 100].Image = SelectionActions[Convert.ToInt32(par) - 100].ImageDefault;
                    if (SelectionActions[Convert.ToInt32(par) - 100].Image == "pack://application:,,,/Images/SelectionAllBlack48.png")
                    {
                        foreach (var licenseForCheckers in DataCollection)
                        {
                            var s = licenseForCheckers;
                            if (!s.IsSelected) s.IsSelected = true;
                        }
                    }
                    else
                    {
                        foreach (var licenseForCheckers in DataCollection)
                        {
                            var s = licenseForCheckers;
                            if (s.IsSelected) s.IsSelected = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the clear button (0) and the search button (1) react to hover; other indexes change
        /// nothing.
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
        /// Only the clear button also swaps its image when pressed.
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
        /// Mirrors mouse down: both buttons get their default background back, and the clear button
        /// its default image.
        /// </summary>
        public void SearchActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundDefault;
                    SearchActions[Convert.ToInt32(par)].Image=SearchActions[Convert.ToInt32(par)].ImageDefault;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundDefault;
                    break;
            }
        }

        /// <summary>
        /// Case 0 only empties the search text, which through the setter hides the clear button;
        /// the rows are not reloaded. Case 1 reloads only when text is present, case 2 opens the
        /// local search panel and case 3 cancels the search. Case 100 is not a button index: it
        /// hides the local search panel when no text is present, unless case 2 has just opened it.
        /// Every case ends by refreshing the selection panel and the delete/restore button.
        /// </summary>
        public void SearchActionMouseUp(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    GlobalSearchString = "";
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageDefault;
                    if (!string.IsNullOrEmpty(GlobalSearchString))
                    {
                        // Same sequence as GlobalSearchKeyEnter.
                        LocalSearchPanelVis = Visibility.Collapsed;
                        SearchActions[3].Vis = Visibility.Visible;
                        DataCollection.Clear();
                        DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                    }
                    break;
                case 2:
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;
                    LocalSearchPanelVis = Visibility.Visible;
                    // Cleared so that the next case-100 call leaves the newly opened panel
                    // visible.
                    NeedHideLocalSearchPanel = false;
                    UserShouldEditValueNow = true;
                    UserShouldEditValueNow = false;
                    break;
                // Trace: the text becomes empty, and GetDataCollection reloads all rows for the
                // current filter, makes SearchActions[2] visible and closes the panel. The nested
                // call with 2 then collapses SearchActions[2] again and reopens the local search
                // panel. The selection refresh at the end runs twice, once inside the nested call
                // and once here.
                case 3:
                    SearchActions[2].Vis = Visibility.Visible;
                    SearchActions[3].Vis = Visibility.Collapsed;
                    GlobalSearchString = "";
                    DataCollection.Clear();
                    DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                    SearchActionMouseUp(2);
                    break;
                // NeedHideLocalSearchPanel is checked before it is reset to true, so exactly one
                // case-100 call is skipped after each opening.
                case 100:
                    if (NeedHideLocalSearchPanel && string.IsNullOrEmpty(GlobalSearchString) &&
                        LocalSearchPanelVis != Visibility.Collapsed)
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

        /// <summary>
        /// Static flag set by GridSeachMouseLeave only while the search text is empty and cleared
        /// by GridSeachMouseEnter.
        /// </summary>
        public static bool SearchStringMouseLeave = false;

        /// <summary>
        /// Static copy of the last GlobalSearchString written by any instance, kept up to date by
        /// that setter.
        /// </summary>
        public static string StaticSearchString = "";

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
        /// Runs the search on Enter only when there is text; an empty box just refreshes the
        /// selection panel and buttons, leaving the rows as they are.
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
        
        /// <summary>
        /// Derives button state from the rows: the delete/restore action shows when at least one
        /// row is selected. When the number of selected rows differs from the total, the select-all
        /// box is cleared and the toggle shows the select-all icon; otherwise the box is checked
        /// and the toggle shows the select-none icon. An empty list counts as all selected, since 0
        /// equals 0.
        /// </summary>
        public void SetLocalActionsPanelVis()
        {
            var license = DataCollection.FirstOrDefault(r => r.IsSelected);
            if (license != null)
            {
                LocalActions[1].Vis = Visibility.Visible;
            }

            if (license == null)
            {
                LocalActions[1].Vis = Visibility.Collapsed;
            }

            if (DataCollection.Where(r => r.IsSelected).ToList().Count != DataCollection.Count)
            {
                CheckSelectAllTableElements = false;
                SelectionActions[1].ImageDefault="pack://application:,,,/Images/SelectionAllBlack48.png";
                SelectionActions[1].ImageMouseDown = "pack://application:,,,/Images/SelectionAllWhite48.png";
                SelectionActions[1].Image = "pack://application:,,,/Images/SelectionAllBlack48.png";
            }
            else
            {
                CheckSelectAllTableElements = true;
                SelectionActions[1].ImageDefault="pack://application:,,,/Images/SelectionNoneBlack48.png";
                SelectionActions[1].ImageMouseDown = "pack://application:,,,/Images/SelectionNoneWhite48.png";
                SelectionActions[1].Image = "pack://application:,,,/Images/SelectionNoneBlack48.png";
            }

        }
        
        /// <summary>
        /// Hides the selection panel when the collection is null or empty and shows it otherwise;
        /// it reads the backing field directly.
        /// </summary>
        public void SetSelectionActionsVis()
        {
            if (_dataCollection == null || _dataCollection.Count == 0)
            {
                SelectionActionsVis = Visibility.Collapsed;
            }
            else if (_dataCollection.Count>0)
            {
                SelectionActionsVis = Visibility.Visible;
            }
        }

        /// <summary>
        /// WPF binds to static properties by finding a static event with this name and the
        /// PropertyChangedEventHandler signature; the sender is null because no instance owns the
        /// change.
        /// </summary>
        public static event PropertyChangedEventHandler StaticPropertyChanged;
        public static void OnStaticPropertyChanged(string name)
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }
    }
}
