/*
 * Backs the page that lists installed software. It loads rows from the repository for one of three
 * filters (active, new, archived) and the current search text, and keeps each filter's count up to
 * date. It also drives three bound button strips, the local, selection and search actions, whose
 * buttons are picked by position. Mouse commands pass a button index that is turned into an int
 * and used as the position in the matching strip. Every reload goes through GetDataCollection,
 * which also resets the search widgets. The filter index, the search actions and a few flags are
 * static, so all instances share them and announce changes through StaticPropertyChanged.
 * InitializeViewModel must run before any load, because loading reads FiltersCollection,
 * SearchActions and DataCollection by index.
 */
using rentaDor.Abstractions;
using rentaDor.Data;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using rentaDor.Helpers;
using rentaDor.Implementations.Exporting;
using rentaDor.Model;
using rentaDor.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Yandex.Metrica;

namespace rentaDor.ViewModel
{

    /// <summary>
    /// Work with Programs page
    /// </summary>
    class ProgramsViewModel : BaseViewModel, IPageBaseViewModel<Program>, IActions, IPagedData, ISearchable<Program>
    {
        #region Hepler functions
        /// <summary>
        /// Parse software version in a shrink view. Often for use in Binding
        /// </summary>
        /// <param name="version">Noncorrect version string</param>
        /// <returns>Shrinked version string</returns>
        public static string SetCorrectVersionOld(string version)
        {
            string shortVersionCorrect;
            if (string.IsNullOrEmpty(version))
                return "";

            // The Version constructor throws on text that isn't numeric or has fewer than two
            // parts, and that throw is what sends the value down the prefix path.
            try
            {
                var temp = new Version(version);
                shortVersionCorrect = "v." + temp.Major + "." + temp.Minor;
            }
            catch (Exception)
            {
                // Reading index 0 can't fail here, because null and empty strings have already
                // returned "".
                if (version.ToLower()[0] != 'v')
                {
                    shortVersionCorrect = "v." + version;
                }
                else
                {
                    shortVersionCorrect = version;
                }
            }
            return shortVersionCorrect;
        }
        #endregion

        #region Standart stuff
        #region IDataElements implementation

        /// <summary>
        /// Index 0 is the CSV export button. The remaining entries are blank and only shown or
        /// hidden by SetLocalActionsPanelVis.
        /// </summary>
        private RangeEnabledObservableCollection<BAction> _localActions;
        /// <summary>
        /// Order matters to SelectionActionMouseUp: 0 opens or closes the selection menu, 1 selects
        /// all rows, 2 clears the selection.
        /// </summary>
        private RangeEnabledObservableCollection<BAction> _selectionActions;
        private ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<Program> _dataCollection;
        /// <summary>
        /// Static, so every instance shares it. The values follow FiltersCollection order: 0
        /// active, 1 new, 2 archive. GetDataCollection passes it to the repository and uses it to
        /// decide CountInt.
        /// </summary>
        private static int _currentFilterIndex;
        private RangeEnabledObservableCollection<Filter> _filtersCollection;
        private Program _currentItem;
        private int _filteredCollectionCount;
        private string _globalSearchString;
        private Visibility _globalSearchStringVis;
        private string _localSearchString;
        private Thickness _localSearchStringMargin;
        private Visibility _searchClearVis;
        private string _searchClearImage;
        private string _globalSearchStringEnd;
        private bool _userShouldEditValueNow;
        private Visibility _selectionActionsVis;
        private Visibility _localActionsPanelVis;
        private Filter _currentFilter;
        /// <summary>
        /// Static, and indexed by position everywhere: 0 clears the search, 1 runs it, 2 opens the
        /// search panel, 3 closes it.
        /// </summary>
        private static RangeEnabledObservableCollection<BAction> _searchActions;
        private static Visibility _localSearchPanelVis;
        private static Visibility _searchActionClearVisibility;
        /// <summary>
        /// Static, and handed to each new exporter in ExportToCsv.
        /// </summary>
        public static DataGridSortingEventArgs DataCollectionSortingEventArgs;
        /// <summary>
        /// Set to true by GridSeachMouseLeave only while the search text is empty, and set back to
        /// false by GridSeachMouseEnter.
        /// </summary>
        public static bool SearchStringMouseLeave = false;

        /// <summary>
        /// Raised through OnStaticPropertyChanged with a null sender, because the static properties
        /// have no instance to report.
        /// </summary>
        public static event PropertyChangedEventHandler StaticPropertyChanged;

        /// <summary>
        /// Mirrors the last value given to GlobalSearchString in any instance.
        /// </summary>
        public static string StaticSearchString = "";

        #endregion

        #region IViewModel Implementation
        /// <summary>
        /// All setup happens in InitializeViewModel. Rows are not loaded here, so
        /// DataCollectionLoad or FilterChanged has to fill them afterwards.
        /// </summary>
        public ProgramsViewModel(string globalSearch, int filter)
        {
            InitializeViewModel();
        }
        #endregion IViewModel Implementation

        #region IDataElements Implementation

        public RangeEnabledObservableCollection<BAction> LocalActions
        {
            get { return _localActions; }
            set { _localActions = value; OnPropertyChanged("LocalActions"); }
        }

        public RangeEnabledObservableCollection<BAction> SelectionActions
        {
            get { return _selectionActions; }
            set { _selectionActions = value; OnPropertyChanged("SelectionActions"); }
        }

        public ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<Program> DataCollection
        {
            get { return _dataCollection; }
            set { _dataCollection = value; OnPropertyChanged("DataCollection"); }
        }

        /// <summary>
        /// Logs the old and new values before storing. Because the field is static, the chosen
        /// filter lasts across new instances of the page.
        /// </summary>
        public static int CurrentFilterIndex
        {
            get { return _currentFilterIndex; }
            set { Logging.WriteLog(LogTypeEnum.Info, $"CurrentFilterIndex ChangeEvent: {_currentFilterIndex} -> {value}"); _currentFilterIndex = value; OnStaticPropertyChanged("CurrentFilterIndex"); }
        }

        public Filter CurrentFilter
        {
            get { return _currentFilter; }
            set { _currentFilter = value; OnPropertyChanged("CurrentFilter"); }
        }

        public RangeEnabledObservableCollection<Filter> FiltersCollection
        {
            get { return _filtersCollection; }
            set { _filtersCollection = value; OnPropertyChanged("FiltersCollection"); }
        }

        public Program CurrentItem
        {
            get { return _currentItem; }
            set { _currentItem = value; OnPropertyChanged("CurrentItem"); }
        }

        public int FilteredCollectionCount
        {
            get { return _filteredCollectionCount; }
            set { _filteredCollectionCount = value; OnPropertyChanged("FilteredCollectionCount"); }
        }

        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            // Reads SearchActions[0], so SearchActions must already be built. The clear button is
            // shown for non-empty text and collapsed for null or empty text: setting "office"
            // makes it Visible, setting "" collapses it. Vis is only written when it would
            // actually change.
            set { _globalSearchString = value; StaticSearchString = value; OnPropertyChanged("GlobalSearchString"); if (string.IsNullOrEmpty(_globalSearchString) && SearchActions[0].Vis != Visibility.Collapsed) { SearchActions[0].Vis = Visibility.Collapsed; } else if (!string.IsNullOrEmpty(_globalSearchString) && SearchActions[0].Vis != Visibility.Visible) { SearchActions[0].Vis = Visibility.Visible; } }
        }

        public Visibility GlobalSearchStringVis
        {
            get { return _globalSearchStringVis; }
            set { _globalSearchStringVis = value; OnPropertyChanged("GlobalSearchStringVis"); }
        }

        public string LocalSearchString
        {
            get { return _localSearchString; }
            set { _localSearchString = value; OnPropertyChanged("LocalSearchString"); }
        }

        public Thickness LocalSearchStringMargin
        {
            get { return _localSearchStringMargin; }
            set { _localSearchStringMargin = value; OnPropertyChanged("LocalSearchStringMargin"); }
        }

        public Visibility SearchClearVis
        {
            get { return _searchClearVis; }
            set { _searchClearVis = value; OnPropertyChanged("SearchClearVis"); }
        }

        public string SearchClearImage
        {
            get { return _searchClearImage; }
            set { _searchClearImage = value; OnPropertyChanged("SearchClearImage"); }
        }

        public string GlobalSearchStringEnd
        {
            get { return _globalSearchStringEnd; }
            set { _globalSearchStringEnd = value; OnPropertyChanged("GlobalSearchStringEnd"); }
        }

        public bool UserShouldEditValueNow
        {
            get { return _userShouldEditValueNow; }
            set { _userShouldEditValueNow = value; OnPropertyChanged("UserShouldEditValueNow"); }
        }

        public Visibility SelectionActionsVis
        {
            get { return _selectionActionsVis; }
            set { _selectionActionsVis = value; OnPropertyChanged("SelectionActionsVis"); }
        }

        public Visibility LocalActionsPanelVis
        {
            get { return _localActionsPanelVis; }
            set { _localActionsPanelVis = value; OnPropertyChanged("LocalActionsPanelVis"); }
        }

        public static RangeEnabledObservableCollection<BAction> SearchActions
        {
            get { return _searchActions; }
            set { _searchActions = value; OnStaticPropertyChanged("SearchActions"); }
        }

        public static Visibility LocalSearchPanelVis
        {
            get { return _localSearchPanelVis; }
            set { _localSearchPanelVis = value; OnStaticPropertyChanged("LocalSearchPanelVis"); }
        }

        public static Visibility SearchActionClearVisibility
        {
            get { return _searchActionClearVisibility; }
            set { _searchActionClearVisibility = value; OnStaticPropertyChanged("SearchActionClearVisibility"); }
        }

        /// <summary>
        /// The null-conditional call means nothing is raised while no one has subscribed.
        /// </summary>
        public static void OnStaticPropertyChanged(string name)
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region IPageBaseViewModel Implementation
        public int ViewType { get; set; }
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

        #region IPagedData Implementation

        #endregion

        #region ISearchable Implementation
        #endregion

        #region Page_Definition

        /// <summary>
        /// Appends without clearing, sorted by DisplayName. This is the only load path that sorts;
        /// FilterChanged and the search reloads keep the order the repository returns.
        /// </summary>
        public void DataCollectionLoad(string globalSearch)
        {
            DataCollection.InsertRange(GetDataCollection(globalSearch).OrderBy(dc => dc.DisplayName));
            SetLocalActionsPanelVis();
        }

        /// <summary>
        /// Creates the commands first, then the filters and the three action strips, then the view
        /// type and paging values, and last the empty DataCollection and a placeholder CurrentItem.
        /// </summary>
        public void InitializeViewModel()
        {
            #region Command Init
            CommandFilterChanged = new Command(arg => FilterChanged());
            CommandSearchClear = new Command(arg => SearchClear());
            CommandViewTypeChanged = new Command(arg =>
            {
                MainWindowViewModel.ProgramsViewType = (string)arg;
                ViewTypeChanged(arg);
            });
            CommandTableMouseDoubleClick = new Command(arg => TableMouseDoubleClick());

            CommandLocalActionMouseDown = new Command(arg => LocalActionMouseDown(arg));
            CommandLocalActionMouseEnter = new Command(arg => LocalActionMouseEnter(arg));
            CommandLocalActionMouseLeave = new Command(arg => LocalActionMouseLeave(arg));
            CommandLocalActionMouseUp = new Command(arg => LocalActionMouseUp(arg));

            CommandSelectionActionMouseDown = new Command(arg => SelectionActionMouseDown(arg));
            CommandSelectionActionMouseEnter = new Command(arg => SelectionActionMouseEnter(arg));
            CommandSelectionActionMouseLeave = new Command(arg => SelectionActionMouseLeave(arg));
            CommandSelectionActionMouseUp = new Command(arg => SelectionActionMouseUp(arg));
            CommandSetLocalActionsPanelVis = new Command(arg => SetLocalActionsPanelVis());

            CommandPageSizeChanged = new Command(arg => PageSizeChanged());

            CommandSearchActionMouseDown = new Command(arg => SearchActionMouseDown(arg));
            CommandSearchActionMouseEnter = new Command(arg => SearchActionMouseEnter(arg));
            CommandSearchActionMouseLeave = new Command(arg => SearchActionMouseLeave(arg));
            CommandSearchActionMouseUp = new Command(arg => SearchActionMouseUp(arg));

            CommandGlobalSearchKeyEnter = new Command(arg => GlobalSearchKeyEnter());
            CommandGridSeachMouseEnter = new Command(arg => GridSeachMouseEnter());
            CommandGridSeachMouseLeave = new Command(arg => GridSeachMouseLeave());
            #endregion
            #region filters
            // The order here fixes each filter's index, which FilterChanged works out with
            // IndexOf. Counts start at 0 and are filled from the repository's FilterResult in
            // GetDataCollection.
            FiltersCollection = new RangeEnabledObservableCollection<Filter>
            {
                new Filter(Resources.Dashboard_SoftwareActive, 0),
                new Filter(Resources.Dashboard_SoftwareNew, 0),
                new Filter(Resources.Dashboard_SoftwareArchive, 0)
            };
            #endregion
            #region Common actions
            LocalActionsPanelVis = Visibility.Visible;
            // When no row is selected, SetLocalActionsPanelVis collapses every entry except index
            // 0, so the export button is always available.
            LocalActions = new RangeEnabledObservableCollection<BAction>
            {
                //Export to exel
                new BAction($"{Resources.Control_ExportCSV}", 0,"pack://application:,,,/Images/CSVWhite48.png"),
                //emtity model for unnecessary style
                new BAction(),
                new BAction(),
                new BAction(),
                new BAction()
            };

            SelectionActionsVis = Visibility.Collapsed;
            // The first entry has no caption and swaps images between black and white; the other
            // two use the captioned constructor.
            SelectionActions = new RangeEnabledObservableCollection<BAction>
            {
                //SelectAction
                new BAction
                {
                    // The toggle button shows only its image.
                    Caption = "",
                    Vis=Visibility.Visible,
                    BackgroundDefault = "White",
                    BackgroundFocus = "#e9e9e9",
                    Background = "White",
                    Foreground = "#FFFFFFFF",
                    ImageDefault =  "pack://application:,,,/Images/SelectionSomeBlack48.png",
                    ImageMouseDown = "pack://application:,,,/Images/SelectionSomeWhite48.png",
                    Image = "pack://application:,,,/Images/SelectionSomeBlack48.png"
                                            },
                //Select alll
                new BAction(Resources.Control_All, 0,"pack://application:,,,/Images/SelectionAllWhite48.png", true),
                //Clear selection
                new BAction(Resources.Control_Cancel, 0,"pack://application:,,,/Images/SelectionNoneWhite48.png", true)
            };
            #endregion

            #region Search activiies init
            // Both values are static, so building a new instance resets them for every view bound
            // to them.
            SearchActionClearVisibility = Visibility.Collapsed;
            LocalSearchPanelVis = Visibility.Collapsed;
            // Clear (0) starts collapsed, and the GlobalSearchString setter shows it once text
            // exists. Open (2) and close (3) start in opposite states, and GetDataCollection keeps
            // exactly one of them visible.
            SearchActions = new RangeEnabledObservableCollection<BAction>
            {
                // Clear filter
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
                    Background ="Transparent",
                    Foreground = "White",
                    Image = "pack://application:,,,/Images/SearchActionClearBlack26.png",
                    Vis =Visibility.Collapsed
                },
                        // Search local activity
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
                            Background ="#E5414141",
                            Foreground = "White",
                            Image = "pack://application:,,,/Images/SearchActionSearchWhite26.png",
                            Vis =Visibility.Visible
                        },
                         //Open local search activity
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
                             Background ="White",
                             Foreground = "Black",
                             Image = "pack://application:,,,/Images/SearchBlack36.png",
                             Vis = Visibility.Visible
                         },
                        //Close local search actiity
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
                             Background ="White",
                             Foreground = "Black",
                             Image = "pack://application:,,,/Images/SearchClearBlack36.png",
                             Vis = Visibility.Collapsed
                         }
    };
            #endregion            
            #region Set common View type
            // Applies the view type stored on MainWindowViewModel, so the page reopens in the
            // layout used before.
            ViewTypeChanged(MainWindowViewModel.ProgramsViewType);
            #endregion
            #region Page differences
            PageSizeIndex = 5;
            PageSize = 0;
            PageIndex = -1;

            SearchClearVis = Visibility.Collapsed;
            GlobalSearchStringVis = Visibility.Collapsed;
            // Holds a single double-quote character.
            GlobalSearchStringEnd = "\"";
            SearchClearImage = "pack://application:,,,/Images/SearchClearBlack36.png";
            // Created empty here, so rows can only be loaded once this method has run.
            DataCollection = new ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<Program>();
            // A non-null placeholder, so TableMouseDoubleClick can read its properties even before
            // a row has been chosen.
            CurrentItem = new Program();
            #endregion

            // Sends an AppMetrica "Software" event every time the view model is set up.
            Counter.ReportEvent("Software");
        }

        public void FilterChanged()
        {
            // IndexOf returns -1 when CurrentFilter is null or not in FiltersCollection, and that
            // value is what gets stored and passed on to the repository.
            CurrentFilterIndex = FiltersCollection.IndexOf(CurrentFilter);
            // Clears the list and reloads it with the current search text. Any exception is logged
            // with its stack trace and then rethrown to the caller.
            try
            {
                Logging.WriteLog(LogTypeEnum.Info, "Filter command start ");
                DataCollection.Clear();
                DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
            }
            catch (Exception e)
            {
                Logging.WriteLog(LogTypeEnum.Info, $"Filter Error {e.StackTrace}");
                throw;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Pushes the search text to MainWindowViewModel and the repository, recalculates all three
        /// filter counts, and maps the current filter's records into Program rows. It also resets
        /// the search widgets to match the text. It indexes FiltersCollection and SearchActions, so
        /// InitializeViewModel must have run first.
        /// </summary>
        public List<Program> GetDataCollection(string globalsearch)
        {
            MainWindowViewModel.GlobalSearchString = globalsearch;
            repository.SoftwareInstallationOperations.FileOperation.SearchString = globalsearch;
            repository.SoftwareInstallationOperations.FileOperation.CalculateFilter();
            // FilterResult positions 0 to 2 line up with the order of FiltersCollection, so every
            // badge is refreshed on each load, not only the selected one.
            FiltersCollection[0].Count = repository.SoftwareInstallationOperations.FileOperation.FilterResult[0];
            FiltersCollection[1].Count = repository.SoftwareInstallationOperations.FileOperation.FilterResult[1];
            FiltersCollection[2].Count = repository.SoftwareInstallationOperations.FileOperation.FilterResult[2];
            // The projection is lazy. ToList below runs it exactly once, so each record becomes
            // one new Program.
            IEnumerable<Program> currentConsumers = repository.SoftwareInstallationOperations.FileOperation.GetDataSearch(_currentFilterIndex)
                 .Select(reg => new Program()
                 {
                     Id = reg.id,
                     DisplayName = reg.DisplayName,
                     DisplayVersion = reg.DisplayVersion,
                     DisplayVersionTile = $"{Resources.Software_Version}: {reg.DisplayVersion}",
                     Publisher = reg.Publisher,
                     InstallLocation = "",
                     UninstallString = "",
                     IsSelected = false,
                     CountInt = (_currentFilterIndex != 2 ? reg.Count : 0),
                     CountString = $"{Resources.Software_Installed}: {reg.Count}",
                     LicenseRightsCount = reg.LicenseQuontity.ToString(),
                     LicensongType = reg.LicensongType,
                     SoftwareCategory = reg.SoftwareCategory
                 });

            var deviceCollectionAtStart = currentConsumers.ToList();

            // Turns null into "". Going through the property also shows or hides the clear button.
            GlobalSearchString = !string.IsNullOrEmpty(globalsearch) ? globalsearch : "";
            GlobalSearchStringVis = VisibilityController.GlobalSearchVisibilityChanger(globalsearch);
            LocalSearchStringMargin = VisibilityController.LocalSearchThicknessChanger(globalsearch);
            // The search panel is closed after every load.
            LocalSearchPanelVis = Visibility.Collapsed;
            // Exactly one of open (2) and close (3) stays visible: with empty text the open button
            // is shown, and with text such as "office" the close button is shown.
            SearchActions[2].Vis = (string.IsNullOrEmpty(GlobalSearchString) ? Visibility.Visible : Visibility.Collapsed);
            SearchActions[3].Vis = (string.IsNullOrEmpty(GlobalSearchString) ? Visibility.Collapsed : Visibility.Visible);
            return deviceCollectionAtStart;
        }

        public void SearchClear()
        {

        }

        /// <summary>
        /// Passes name, version and publisher to the page at AllPages[5] as a JSON array, escaped
        /// for a URI. For example, ["Foo","1.0","Bar"] becomes
        /// %5B%22Foo%22%2C%221.0%22%2C%22Bar%22%5D. The row's name also becomes the caption of that
        /// page.
        /// </summary>
        public void TableMouseDoubleClick()
        {
            MainWindowViewModel.AllPages[5].Caption = CurrentItem.DisplayName;
            List<string> ProgramInfo = new List<string> { CurrentItem.DisplayName, CurrentItem.DisplayVersion, CurrentItem.Publisher };
            MainWindowViewModel.AllPages[5].AdditionalInfo = Uri.EscapeDataString(JsonConvert.SerializeObject(ProgramInfo));
            MainWindowViewModel.NavigateToPage(MainWindowViewModel.AllPages[5], -1);
        }

        /// <summary>
        /// A new exporter replaces this value on every ExportToCsv call.
        /// </summary>
        public IExporting<Program> Export { get; set; }

        public void LocalActionMouseEnter(object par)
        {
            // The command parameter is the button's position, turned into an int. The Count check
            // skips positions past the end of the strip.
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
            }
        }

        public void LocalActionMouseDown(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                // Shows the pressed color; MouseUp then puts back the focus color.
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
        /// Puts back the focus color, then runs the action. Only position 0, CSV export, does
        /// anything.
        /// </summary>
        public void LocalActionMouseUp(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
            }
            switch (Convert.ToInt32(par))
            {
                case 0:
                    ExportToCsv("csv", "CSV");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Position 0 keeps the pressed color while its selection menu is open, so hovering does
        /// not replace it. Other positions always take the focus color.
        /// </summary>
        public void SelectionActionMouseEnter(object par)
        {
            if (SelectionActions.Count > Convert.ToInt32(par))
            {
                switch (Convert.ToInt32(par))
                {
                    case 0:
                        {
                            if (SelectionActions[Convert.ToInt32(par)].Background != "#25a0da")
                            {
                                SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundFocus;
                            }
                            break;
                        }
                    default:
                        SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundFocus;
                        break;
                }

            }
        }

        public void SelectionActionMouseDown(object par)
        {
            if (SelectionActions.Count > Convert.ToInt32(par))
            {
                SelectionActions[Convert.ToInt32(par)].Background = "#25a0da";
            }
        }

        /// <summary>
        /// Follows the same rule as MouseEnter: position 0 keeps the pressed color while the menu
        /// is open.
        /// </summary>
        public void SelectionActionMouseLeave(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    if (SelectionActions[Convert.ToInt32(par)].Background != "#25a0da")
                    {
                        SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundDefault;
                    }
                    break;
                default:
                    SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundDefault;
                    break;
            }
        }

        /// <summary>
        /// Position 0 opens or closes the selection menu. When it opens, the pressed color from
        /// MouseDown is left in place; when it closes, the focus color comes back. Positions 1 and
        /// 2 close the menu, reset the look of button 0 and change the rows' IsSelected.
        /// </summary>
        public void SelectionActionMouseUp(object par)
        {
            if (SelectionActions.Count > Convert.ToInt32(par))
            {
                switch (Convert.ToInt32(par))
                {
                    case 0:
                        if (SelectionActionsVis == Visibility.Collapsed)
                        {
                            SelectionActionsVis = Visibility.Visible;
                        }
                        else
                        {
                            SelectionActionsVis = Visibility.Collapsed;
                            SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundFocus;
                        }
                        break;
                    case 1:
                        SelectionActions[0].Background = SelectionActions[0].BackgroundDefault;
                        SelectionActionsVis = Visibility.Collapsed;
                        SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundFocus;
                        // Only rows that differ are written, so rows that already match raise no
                        // change.
                        foreach (var reqporder in DataCollection)
                        {
                            if (!reqporder.IsSelected)
                                reqporder.IsSelected = true;
                        }
                        // Refreshes the export panel only when there are rows. Clearing, below,
                        // always refreshes it.
                        if (DataCollection.Count > 0)
                            SetLocalActionsPanelVis();
                        break;
                    case 2:
                        SelectionActions[0].Background = SelectionActions[0].BackgroundDefault;
                        SelectionActionsVis = Visibility.Collapsed;
                        SelectionActions[Convert.ToInt32(par)].Background = SelectionActions[Convert.ToInt32(par)].BackgroundFocus;
                        foreach (var idata in DataCollection)
                        {
                            if (idata.IsSelected)
                                idata.IsSelected = false;
                        }
                        SetLocalActionsPanelVis();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only clear (0) and search (1) react to hovering; the open and close buttons keep their
        /// look.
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

        public void SearchActionMouseDown(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    // The clear button also switches to its white image while pressed, and
                    // MouseLeave puts the black one back.
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundMouseDown;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageMouseDown;
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundMouseDown;
                    break;
                default:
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Every branch ends with SetLocalActionsPanelVis, because a reload or a reset can change
        /// the row count.
        /// </summary>
        public void SearchActionMouseUp(object par)
        {
            switch (Convert.ToInt32(par))
            {
                case 0:
                    {
                        SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                        // Only empties the text, which hides this button through the setter. The
                        // rows are not reloaded here.
                        GlobalSearchString = "";
                    }
                    break;
                case 1:
                    SearchActions[Convert.ToInt32(par)].Background = SearchActions[Convert.ToInt32(par)].BackgroundFocus;
                    SearchActions[Convert.ToInt32(par)].Image = SearchActions[Convert.ToInt32(par)].ImageDefault;
                    // An empty search does not reload; otherwise the search runs the same way as
                    // GlobalSearchKeyEnter.
                    if (!string.IsNullOrEmpty(GlobalSearchString))
                    {
                        LocalSearchPanelVis = Visibility.Collapsed;
                        SearchActions[3].Vis = Visibility.Visible;
                        DataCollection.Clear();
                        DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                    }
                    break;
                case 2:
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;
                    LocalSearchPanelVis = Visibility.Visible;
                    // Setting true and then false raises two change notifications, so bound
                    // listeners see the value switch on and straight back off.
                    UserShouldEditValueNow = true;
                    UserShouldEditValueNow = false;
                    break;
                case 3:
                    SearchActions[2].Vis = Visibility.Visible;
                    SearchActions[3].Vis = Visibility.Collapsed;
                    // Resets to the unfiltered list. GetDataCollection then shows the open button
                    // (2) and collapses the search panel, and the recursive call for position 2
                    // below reopens the panel and hides that button again.
                    GlobalSearchString = "";
                    DataCollection.Clear();
                    DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
                    SearchActionMouseUp(2);
                    break;
                default:
                    break;
            }
            SetLocalActionsPanelVis();
        }

        public void GlobalSearchKeyEnter()
        {
            // Does the same as the search button (1) without changing any button's colors.
            if (!string.IsNullOrEmpty(GlobalSearchString))
            {
                LocalSearchPanelVis = Visibility.Collapsed;
                SearchActions[3].Vis = Visibility.Visible;
                DataCollection.Clear();
                DataCollection.InsertRange(GetDataCollection(GlobalSearchString));
            }
            SetLocalActionsPanelVis();
        }

        public void ExportToCsv(string extension, string SelectedExportFormat)
        {
            // Gives the exporter the live DataCollection and the sorting arguments last stored in
            // the static field. FilePrefix keeps a {0} format placeholder for the exporter to
            // fill.
            Export = new ExportPrograms()
            {
                AlertOnClosed = new EventHandler<Telerik.Windows.Controls.WindowClosedEventArgs>(AlertOnClosed),
                DataCollection = DataCollection,
                DataCollectionSortingEventArgs = DataCollectionSortingEventArgs,
                FilePrefix = "ProgramsReport_{0}"
            };
            Export.Export(extension, SelectedExportFormat);
        }

        /// <summary>
        /// Given to the exporter as its closed handler. It takes no action here.
        /// </summary>
        void AlertOnClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {

        }

        /// <summary>
        /// Hides the whole panel when there are no rows. If any row is selected, every local action
        /// is shown; otherwise all but position 0 are collapsed. For example, 10 rows with none
        /// selected give a visible panel showing only the export button.
        /// </summary>
        public void SetLocalActionsPanelVis()
        {
            LocalActionsPanelVis = (DataCollection.Count == 0 ? Visibility.Collapsed : Visibility.Visible);
            var isSelectAny = (from r in DataCollection where r.IsSelected == true select r).FirstOrDefault();
            if (isSelectAny != null)
            {
                foreach (var item in LocalActions)
                {
                    item.Vis = Visibility.Visible;
                }
            }
            else if (isSelectAny == null)
            {
                foreach (var item in LocalActions)
                {
                    if (LocalActions.IndexOf(item) != 0)
                        item.Vis = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// The flag is raised only while the search text is empty.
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

    }
}
