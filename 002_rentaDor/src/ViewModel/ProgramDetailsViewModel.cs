/*
 * Shows one installed program's details and the computers that have it, with a search over that
 * computer list and export of either view to CSV. The constructor calls InitializeViewModel and
 * then SetDetailsDivisionFields, which indexes DetailsDivisions[0] and [1] and reads
 * CurrentProgram, so that order must hold. The computer list is then filled on a later dispatcher
 * tick through GetComputers. GetComputers filters the list and also rewrites the search string,
 * the search-action visibility and the computer count field. The mouse handlers recolour the local
 * and search action buttons by index, and the search buttons reload Computers through
 * GetComputers. ExportToCsv reads CurrentDetailsDivisionIndex and the static sort arguments to
 * choose what it writes and in what order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Helpers;
using rentaDor.Model;
using Microsoft.Win32;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Computer = rentaDor.Model.Computer;
using Program = rentaDor.Model.Program;
using Yandex.Metrica;
using Action = System.Action;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// A single instance serves one program, but the static members below are shared by every
    /// instance of this view model.
    /// </summary>
    internal class ProgramDetailsViewModel : SearchBaseViewModel
    {
        /// <summary>
        /// Set to true by GridSeachMouseLeave only while the search string is empty, and back to
        /// false by GridSeachMouseEnter.
        /// </summary>
        public static bool SearchStringMouseLeave = false;
        /// <summary>
        /// Copied from GlobalSearchString on every assignment, so it always holds the latest search
        /// text of whichever instance set it last.
        /// </summary>
        public static string StaticSearchString = "";
        /// <summary>
        /// When non-null, ExportToCsv sorts the exported computers by this column's SortMemberPath
        /// and direction, so the file follows the grid's sort order.
        /// </summary>
        public static DataGridSortingEventArgs DataCollectionSortingEventArgs;
        private Program _currentProgram;
        private RangeEnabledObservableCollection<IDetail> _detailsdivisions;
        private IDetail _currentdetailsdivision;
        /// <summary>
        /// Holds 0 for the program-details division and 1 for the computers division.
        /// CurrentDetailsDivisionChanged and ExportToCsv branch on this value rather than on
        /// CurrentDetailsDivision.
        /// </summary>
        private int _currentdetailsdivisionIndex;
        private RangeEnabledObservableCollection<Computer> _computers;
        private RangeEnabledObservableCollection<BAction> _localActions;
        /// <summary>
        /// Static backing field, so every instance shares one clear-button visibility.
        /// </summary>
        private static Visibility _searchActionClearVisibility;
        private Visibility _globalSearchStringVis;
        private string _globalSearchString;
        private bool _userShouldEditValueNow;

        /// <summary>
        /// Builds the commands, actions and divisions, fills the division fields, and defers the
        /// repository query for computers to a timer tick, so the constructor returns before the
        /// query runs.
        /// </summary>
        public ProgramDetailsViewModel(List<string> item, string globalsearch)
        {
            InitializeViewModel(item);
            SetDetailsDivisionFields();
            // A 1 ms DispatcherTimer queues the load on the dispatcher. The query therefore runs
            // on a later dispatcher pass, on the UI thread, after construction has finished.
            var timer = new DispatcherTimer {Interval = TimeSpan.FromMilliseconds(1)};
            timer.Tick += delegate {
                // The timer is stopped before loading so the tick body runs exactly once.
                timer.Stop();
                // An empty search string loads the unfiltered list. GetComputers also writes the
                // total into DetailsDivisions[1].Fields[0], which exists only because
                // SetDetailsDivisionFields ran in the constructor.
                Computers.InsertRange(GetComputers(""));
            };

            timer.Start();
        }

        public Program CurrentProgram { 
            get { return _currentProgram; }
            set { _currentProgram = value; OnPropertyChanged("CurrentProgram"); }
        }
        public RangeEnabledObservableCollection<IDetail> DetailsDivisions {
            get { return _detailsdivisions; }
            set { _detailsdivisions = value; OnPropertyChanged("DetailsDivisions"); }
        }
        public IDetail CurrentDetailsDivision { 
            get { return _currentdetailsdivision; }
            // Each assignment also recomputes every division's icon, so the newly selected
            // division shows its active image and the others show the inactive one.
            set { _currentdetailsdivision = value; OnPropertyChanged("CurrentDetailsDivision"); SetDetailsDivisionsImage(); }
        }
        public int CurrentDetailsDivisionIndex 
        { 
            get { return _currentdetailsdivisionIndex; }
            set { _currentdetailsdivisionIndex = value; OnPropertyChanged("CurrentDetailsDivisionIndex"); }
        }
        public RangeEnabledObservableCollection<Computer> Computers
        {
            get { return _computers; }
            set { _computers = value; OnPropertyChanged("Computers"); }
        }
        public RangeEnabledObservableCollection<BAction> LocalActions
        {
            get { return _localActions; }
            set { _localActions = value; OnPropertyChanged("LocalActions"); }
        }
        /// <summary>
        /// Raises the static change notification rather than the instance one, because the value is
        /// shared by all instances.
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
        public Visibility GlobalSearchStringVis
        {
            get { return _globalSearchStringVis; }
            set { _globalSearchStringVis = value; OnPropertyChanged("GlobalSearchStringVis"); }
        }
        /// <summary>
        /// Also mirrors the value into StaticSearchString. SearchActions must already exist before
        /// the first assignment, because the setter reads SearchActions[0].
        /// </summary>
        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                StaticSearchString = value;
                OnPropertyChanged("GlobalSearchString");
                // Keeps the clear button (SearchActions[0]) visible only while there is text. Vis
                // is written only when it would change. For example, going from "" to "ab" makes
                // it Visible, while going from "ab" to "abc" leaves it untouched.
                if ((string.IsNullOrEmpty(_globalSearchString)) && (SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis != Visibility.Collapsed))
                {
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis = Visibility.Collapsed;
                }
                else if ((!String.IsNullOrEmpty(_globalSearchString)) && (SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis != Visibility.Visible))
                {
                    SearchActions[POSITION_SEARCH_ACTION_CLEAR].Vis = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// SearchActionMouseUp case 2 sets this to true and then straight back to false, so
        /// bindings receive two change notifications and the final value is false.
        /// </summary>
        public bool UserShouldEditValueNow
        {
            get { return _userShouldEditValueNow; }
            set { _userShouldEditValueNow = value;
                OnPropertyChanged("UserShouldEditValueNow");
            }
        }

        public CollectionViewSource DataCollectionViewSource { get; set; }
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

        /// <summary>
        /// Creates every command, the program, the action buttons and both divisions. item must
        /// hold at least three strings, in the order name, version and publisher, or indexing
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void InitializeViewModel( List<string> item)
        {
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

            // Only these three properties are set. GetComputers later uses the same three values
            // to look up the computers that have this program.
            CurrentProgram = new Program { DisplayName = item[0], DisplayVersion = item[1], Publisher = item[2] };
           
            DetailsDivisions = new RangeEnabledObservableCollection<IDetail>();
            Computers = new RangeEnabledObservableCollection<Computer>();

            // A single local action at index 0, the CSV export button. The LocalAction handlers
            // treat index 0 as this button and run the export on mouse-up.
            LocalActions = new RangeEnabledObservableCollection<BAction>
            {
                 new BAction
                    {
                        Caption = "",
                        Vis = Visibility.Visible,
                        BackgroundDefault = "White",
                        BackgroundFocus = "#e9e9e9",
                        BackgroundMouseDown = "#25a0da",
                        Background = "White",
                        Foreground = "#FFFFFFFF",
                        ImageDefault = "pack://application:,,,/Images/CSVBlack48.png",
                        ImageMouseDown = "pack://application:,,,/Images/CSVWhite48.png",
                        Image = "pack://application:,,,/Images/CSVBlack48.png",
                    }
            };
            
            GlobalSearchStringVis = Visibility.Collapsed;

            // Assigning the static property resets the clear-button visibility shared by all
            // instances each time a new instance is built.
            SearchActionClearVisibility = Visibility.Collapsed;
            LocalSearchPanelVis = Visibility.Collapsed;
                
            // The handlers identify search actions only by position: 0 clears the text, 1 runs the
            // search, 2 opens the search panel and 3 cancels the search. Reordering this list
            // changes what each button does. Only 0 and 1 have a distinct pressed background, and
            // only 0 has a distinct pressed image.
            SearchActions = new RangeEnabledObservableCollection<BAction>
            {
                new BAction
                    {
                        Caption = Properties.Resources.Control_ClearSearch,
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
                        Caption = Properties.Resources.Control_Search,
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
                        Caption = Properties.Resources.Control_OpenSearch,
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
                        Caption = Properties.Resources.Control_CancelSearch,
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

            // Division 0 holds the program's version and publisher. It starts selected, with its
            // active image and its large content visible.
            DetailsDivisions.Add(new DetailsDivision
                                     {
                                         Id = 0,
                                         Title = Properties.Resources.DetailedInfo_Title,
                                         ImageActive = "pack://application:,,,/Images/ProgramsActive24.png",
                                         ImageNotActive = "pack://application:,,,/Images/ProgramsNotActive24.png",
                                         Image = "pack://application:,,,/Images/ProgramsActive24.png",
                                         LargeContentVis = Visibility.Visible,
                                         FieldsEnabled = false,
                                         SelectedFieldIndex = -1
                                     });
            
            // Division 1 holds the computer count and the list. It starts with its inactive image
            // and its large content collapsed.
            DetailsDivisions.Add(new DetailsDivision
                                     {
                                         Id = 1,
                                         Title = Properties.Resources.BackMenu_Computers,
                                         ImageActive = "pack://application:,,,/Images/ComputersActive24.png",
                                         ImageNotActive = "pack://application:,,,/Images/ComputersNotActive24.png",
                                         Image = "pack://application:,,,/Images/ComputersNotActive24.png",
                                         LargeContentVis = Visibility.Collapsed,
                                         FieldsEnabled = false,
                                         SelectedFieldIndex = -1
                                     });
            // The index and the selected item are both set to the first division, so ExportToCsv
            // and CurrentDetailsDivisionChanged see the same selection as the view.
            CurrentDetailsDivisionIndex = 0;
            CurrentDetailsDivision = DetailsDivisions[0];

            // Reports a "Software detail" event through Yandex.Metrica once for each instance
            // built.
            Counter.ReportEvent("Software detail");
        }

        /// <summary>
        /// Divisions are matched to the current one by Title, not by reference. Any division
        /// sharing the current title also shows its active image, and with no current division
        /// every image is set to inactive.
        /// </summary>
        public void SetDetailsDivisionsImage()
        {
            foreach (var detailsDivision in DetailsDivisions)
            {
                if (CurrentDetailsDivision != null)
                {
                    if (detailsDivision.Title != CurrentDetailsDivision.Title)
                    {
                        detailsDivision.Image = detailsDivision.ImageNotActive;
                    }
                    else
                    {
                        detailsDivision.Image = detailsDivision.ImageActive;
                    }
                }
                else
                {
                    detailsDivision.Image = detailsDivision.ImageNotActive;
                }
            }
        }
        /// <summary>
        /// Fills the small-content fields of both divisions. At construction Computers is still
        /// empty, so the count field starts as "0" until GetComputers writes the real total.
        /// </summary>
        public void SetDetailsDivisionFields()
        {
            // The version and the publisher come from CurrentProgram, so the program must be
            // assigned before this runs.
            DetailsDivisions[0].Fields = new List<DetailsSmallContentField>
                                              {
                                                  new DetailsSmallContentField
                                                      {
                                                          Caption = Properties.Resources.Software_Version,
                                                          Value = CurrentProgram.DisplayVersion,
                                                          Vis = Visibility.Visible,
                                                      },
                                                      new DetailsSmallContentField
                                                          {
                                                              Caption = Properties.Resources.Software_Manufacturer,
                                                              Value = CurrentProgram.Publisher,
                                                              Vis = Visibility.Visible
                                                          }
            };
            // Division 1 has a single field, and GetComputers updates its Value at index 0.
            DetailsDivisions[1].Fields = new List<DetailsSmallContentField>
                                              {
                                                  new DetailsSmallContentField
                                                      {
                                                          Caption = Properties.Resources.ComputerData_AllComputers,
                                                          Value = Computers.Count.ToString(),
                                                          Vis = Visibility.Visible
                                                      }
            };
        }

        /// <summary>
        /// OsInfo holds a JSON string. par names the key to read, such as "OSName", "OSVersion" or
        /// "OSPublisher".
        /// </summary>
        public string GetOSInfo(string additionalInfo, string par)
        {
            //получаем данные из json строки
            return JsonDataParser.ParseOsInfo(additionalInfo, par);
        }

        /// <summary>
        /// Queries the repository for computers with this exact name, version and publisher, and
        /// maps each one to a display Computer, parsing OS details out of its JSON. It then
        /// optionally filters the list, updates the search state, and returns a new list without
        /// touching Computers. Callers clear Computers and insert the result themselves.
        /// </summary>
        public List<Computer> GetComputers(string globalsearch)
        {
            var computers = repository.SoftwareInstallationOperations.GetComputersListBySoftware(CurrentProgram.DisplayName, CurrentProgram.DisplayVersion, CurrentProgram.Publisher)
                .Select(computer => new Computer
                        {
                            Id = computer.Id,
                            Name = computer.Name,
                            MacAddress = computer.MACAdress,
                            OSName = GetOSInfo(computer.OsInfo, "OSName"),
                            OSVersion = GetOSInfo(computer.OsInfo, "OSVersion"),
                            OSPublisher = GetOSInfo(computer.OsInfo, "OSPublisher"),
                            IsSelected = false,
                            ScanPOStatus = "",
                            ScanPoDateTime = !string.IsNullOrEmpty(GetOSInfo(computer.OsInfo, "OSName"))? computer.LastupdateAt.ToString("dd.MM.yyyy HH:mm:ss") : "",
                            AdditionalInformation = computer.OsInfo
                        }).ToList();

            // A non-empty search both filters the list and makes the search text and its label
            // visible. An empty one clears the text and hides the label.
            if (!String.IsNullOrEmpty(globalsearch))
            {
                GlobalSearchString = globalsearch;
                GlobalSearchStringVis = Visibility.Visible;

                // The filter is a case-insensitive substring match on any of name, MAC, OS name,
                // OS version or OS publisher. For example, "win" keeps a computer whose OSName is
                // "Windows 10". ToLower is called on each of these five fields, so each must be
                // non-null.
                computers = computers.Where(r =>
                                                                    r.Name.ToLower().Contains(globalsearch.ToLower()) ||
                                                                    r.MacAddress.ToLower().Contains(
                                                                        globalsearch.ToLower()) ||
                                                                    r.OSName.ToLower().Contains(
                                                                        globalsearch.ToLower()) ||
                                                                    r.OSVersion.ToLower().Contains(
                                                                        globalsearch.ToLower()) ||
                                                                    r.OSPublisher.ToLower().Contains(
                                                                        globalsearch.ToLower())).ToList();
            }
            else
            {
                GlobalSearchString = "";
                GlobalSearchStringVis = Visibility.Collapsed;
            }

            // The flag passed is true when no search is active. It is read after the branch above
            // has set GlobalSearchString.
            SetVisibilityActions(string.IsNullOrEmpty(GlobalSearchString));

            // The count field is updated only on an unfiltered load, so it keeps the total number
            // of computers while a search narrows the visible list.
            if (string.IsNullOrEmpty(GlobalSearchString))
            {
                DetailsDivisions[1].Fields[0].Value = computers.Count.ToString();
            }

            return computers;
        }

        /// <summary>
        /// Reads CurrentDetailsDivisionIndex rather than par. It shows the selected division's
        /// large content and collapses the other's; any index other than 0 or 1 changes nothing.
        /// </summary>
        public void CurrentDetailsDivisionChanged(object par)
        {
            switch (CurrentDetailsDivisionIndex)
            {
                case 0:
                     DetailsDivisions[0].LargeContentVis = Visibility.Visible;
                     DetailsDivisions[1].LargeContentVis = Visibility.Collapsed;
                    break;
                case 1:
                    DetailsDivisions[1].LargeContentVis = Visibility.Visible;
                    DetailsDivisions[0].LargeContentVis = Visibility.Collapsed;
                    break;
            }
        }

        public void CurrentFieldChanged(object par)
        {
        }

        /// <summary>
        /// par is converted to the action index. The Count check skips indexes past the end of the
        /// list. Hovering sets the focus background, and the export button also returns to its
        /// default black icon.
        /// </summary>
        public void LocalActionMouseEnter(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundFocus;
                if (Convert.ToInt32(par) == 0) LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
            }
        }

        /// <summary>
        /// Pressing sets the pressed background. The export button also switches to its white icon,
        /// which is restored on leave or release.
        /// </summary>
        public void LocalActionMouseDown(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundMouseDown;
                if (Convert.ToInt32(par) == 0) LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageMouseDown;
            }
        }

        /// <summary>
        /// Restores the default background, and the default icon for the export button, when the
        /// pointer leaves without releasing.
        /// </summary>
        public void LocalActionMouseLeave(object par)
        {
            if (LocalActions.Count > Convert.ToInt32(par))
            {
                LocalActions[Convert.ToInt32(par)].Background = LocalActions[Convert.ToInt32(par)].BackgroundDefault;
                if (Convert.ToInt32(par) == 0) LocalActions[Convert.ToInt32(par)].Image = LocalActions[Convert.ToInt32(par)].ImageDefault;
            }
        }

        /// <summary>
        /// Releasing sets the focus background and then waits 200 ms on the calling thread, so the
        /// focus colour is set before the save dialog opens. Only index 0 has an action: the CSV
        /// export.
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
                        // "csv" becomes the dialog's default extension and the first filter
                        // argument, and "CSV" is the format name shown in the filter.
                        ExportToCsv("csv",  "CSV");
                        break;
                }
            }
        }

        /// <summary>
        /// Only the clear button (0) and the search button (1) change on hover. The open and cancel
        /// buttons have no hover state.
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
        /// The clear button also swaps to its white icon while pressed. The search button keeps its
        /// white icon, so only its background changes.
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
        /// Undoes the pressed and hover styling of buttons 0 and 1 when the pointer leaves.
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
        /// Runs the search actions by index. Case 0 only empties the text, which hides the clear
        /// button through the setter; it does not reload the list. Case 1 searches only with
        /// non-empty text. Case 2 opens the search panel. Case 3 cancels the search.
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
                    // An empty search string makes the search button do nothing beyond its
                    // styling, so the list is never reloaded unfiltered from this branch.
                    if (!String.IsNullOrEmpty(GlobalSearchString))
                    {
                        LocalSearchPanelVis = Visibility.Collapsed;

                        // After a search, the cancel button (3) is shown so the user can return to
                        // the full list.
                        SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Visible;

                        Computers.Clear();
                        Computers.InsertRange(GetComputers(GlobalSearchString));
                    }
                    break;

                // Hides the open button and shows the panel. The true-then-false pulse of
                // UserShouldEditValueNow notifies bindings twice in a row.
                case 2:
                    SearchActions[Convert.ToInt32(par)].Vis = Visibility.Collapsed;
                    LocalSearchPanelVis = Visibility.Visible;
                    UserShouldEditValueNow = true;
                    UserShouldEditValueNow = false;
                    break;
                // Trace: 2 is made visible and 3 collapsed, the text is emptied and the full list
                // reloaded, and then case 2 runs and collapses 2 again. The net result is that
                // both 2 and 3 are collapsed, the panel is visible and Computers holds every
                // computer.
                case 3:
                    SearchActions[POSITION_SEARCH_ACTION_OPENSEARCHPANEL].Vis = Visibility.Visible;
                    SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Collapsed;
                    GlobalSearchString = "";

                    Computers.Clear();
                    Computers.InsertRange(GetComputers(GlobalSearchString));
                    // The boxed int 2 passes through Convert.ToInt32, so this runs the same path
                    // as a click on the open button.
                    SearchActionMouseUp(2);
                    break;
            }
        }

        /// <summary>
        /// The Enter key repeats the data part of the search button (case 1) without any button
        /// styling. Empty text does nothing.
        /// </summary>
        public void GlobalSearchKeyEnter()
        {
                if (!String.IsNullOrEmpty(GlobalSearchString))
                {
                    LocalSearchPanelVis = Visibility.Collapsed;

                    SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = Visibility.Visible;

                    Computers.Clear();
                    Computers.InsertRange(GetComputers(GlobalSearchString));
                }
        }

        /// <summary>
        /// The flag is raised only when no search text is present. GridSeachMouseEnter always
        /// lowers it again.
        /// </summary>
        public void GridSeachMouseLeave()
        {
            if (String.IsNullOrEmpty(GlobalSearchString))
            {
                SearchStringMouseLeave = true;
            }
        }

        public void GridSeachMouseEnter()
        {
            SearchStringMouseLeave = false;
        }

        /// <summary>
        /// Chooses a file name from the current division, asks the user where to save, then writes
        /// either the three program details (division 0) or a header row plus one row per computer
        /// (division 1). Success, an empty list and any failure each end in an alert; cancelling
        /// the dialog shows nothing.
        /// </summary>
        public void ExportToCsv(string extension, string SelectedExportFormat)
        {
            var dialog = new SaveFileDialog();
            dialog.DefaultExt = "." + extension;
            // The Control_FileFilter resource is a format string that receives the extension as
            // {0} and the format name as {1}.
            dialog.Filter = String.Format(Properties.Resources.Control_FileFilter, extension, SelectedExportFormat);
            dialog.FilterIndex = 1;
            switch (CurrentDetailsDivisionIndex)
            {
                case 0:
                    // The name is the program name, a report label and a yyyy.MM.dd_hh-mm-ss
                    // timestamp, in which hh is the 12-hour hour.
                    dialog.FileName = CurrentProgram.DisplayName + " SystemDetailsReport_" + DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss");
                    break;
                case 1:
                    // With no computers to export, the user gets an alert and the save dialog is
                    // never opened.
                    if (Computers.Count == 0)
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
                    dialog.FileName = CurrentProgram.DisplayName + " ComputersReport_" + DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss");
                    break;
                default:
                    dialog.FileName = CurrentProgram.DisplayName + " DetailsReport_" + DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss");
                    break;
            }

            // Any exception from the dialog, the sort or the file write is caught and its Message
            // is shown in an alert instead of propagating.
            try
            {
                if (dialog.ShowDialog().GetValueOrDefault())
                {
                    // Wrapping Computers in a QueryableCollectionView lets the sort apply to the
                    // exported rows without reordering the bound collection.
                    var exlist = new QueryableCollectionView(Computers);
                    if (DataCollectionSortingEventArgs != null)
                        exlist.SortDescriptors.Add(new SortDescriptor
                        {
                            Member = DataCollectionSortingEventArgs.Column.SortMemberPath,
                            SortDirection =
                                DataCollectionSortingEventArgs.Column.SortDirection == ListSortDirection.Ascending
                                    ? ListSortDirection.Ascending
                                    : ListSortDirection.Descending
                        });
                    // Copies the view into a list, in sorted order when a sort descriptor was
                    // added above.
                    var list = exlist.Cast<Computer>().ToList();
                    switch (CurrentDetailsDivisionIndex)
                    {
                        case 0:
                            // Each inner list is one CSV row of two quoted cells, a caption and
                            // its value: name, version, publisher.
                            var detailsdivisionlist = new List<List<string>>
                            {
                                new List<string>
                                    {
                                        String.Format("\"{0}\"", Properties.Resources.Software_Name),
                                        "\"" + CurrentProgram.DisplayName?.Replace("\"", "\"\"") + "\""
                                    },

                                new List<string>
                                    {
                                        String.Format("\"{0}\"", Properties.Resources.Software_Version),
                                        "\"" + CurrentProgram.DisplayVersion?.Replace("\"", "\"\"") + "\""
                                    },

                                new List<string>
                                    {
                                        String.Format("\"{0}\"", Properties.Resources.Software_Manufacturer),
                                        "\"" + CurrentProgram.Publisher?.Replace("\"", "\"\"") + "\""
                                    }
                            };

                            ExportToCsv<Computer>.SaveCsvToFile(dialog.FileName, detailsdivisionlist);

                            break;
                        case 1:
                            // The loop runs once and adds the single header row. The computer rows
                            // follow it in the same six-column order.
                            var headerlist = new List<List<string>>();
                            for (var i = 0; i < 1; i++)
                                headerlist.Add(new List<string>
                                {
                                    String.Format("\"{0}\"", Properties.Resources.ComputerData_Name),
                                    String.Format("\"{0}\"", Properties.Resources.DashBoard_LastInventorised),
                                    String.Format("\"{0}\"", Properties.Resources.ComputerData_OsName),
                                    String.Format("\"{0}\"", Properties.Resources.ComputerData_OsVersion),
                                    String.Format("\"{0}\"", Properties.Resources.ComputerData_OsManufacturer),
                                    String.Format("\"{0}\"", Properties.Resources.ComputerData_Mac)
                                });
                            // One row per computer, in the exported sort order: name, scan time,
                            // OS name, OS version, OS publisher, MAC.
                            foreach (var o in list)
                                headerlist.Add(new List<string>
                                {
                                    "\"" + o.Name + "\"",
                                    "\"" + o.ScanPoDateTime + "\"",
                                    "\"" + o.OSName + "\"",
                                    "\"" + o.OSVersion + "\"",
                                    "\"" + o.OSPublisher + "\"",
                                    "\"" + o.MacAddress + "\""
                                });
                            ExportToCsv<Computer>.SaveCsvToFile(dialog.FileName, headerlist);
                            break;
                    }
                    // This success alert is reached only when the dialog was accepted and the
                    // write did not throw.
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
            catch (Exception ex)
            {
                RadWindow.Alert(new DialogParameters
                {
                    Theme = new Windows8TouchTheme(),
                    Owner = Application.Current.MainWindow,
                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                    Header = Properties.Resources.Message_Attantion,
                    Content = new ContentPresenter { Content = ex.Message },
                    Closed = AlertOnClosed
                });
            }
        }

        /// <summary>
        /// Closed handler passed to every alert raised here. It takes no action when the alert
        /// closes.
        /// </summary>
        private void AlertOnClosed(object sender, WindowClosedEventArgs e)
        {
        }
    }

   
}
