/*
 * Builds the dashboard model: three cards, for computers, software and licenses, each with a
 * total, a caption declined to match that total, and per-status tiles whose counts are read from
 * the repository when the object is built. The software and license counts come from filter
 * objects. Their search string is cleared and CalculateFilter is run before FilterResult is read,
 * so the reads must keep that order. TileSelected turns the number a view passes to
 * CommandTileSelected into a page change, using the card's position and the tile picked in it.
 */
#region using

using System;
using System.Windows.Input;
using rentaDor.Data.EntityFramework;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Properties;
using Telerik.Windows.Controls;

#endregion

namespace rentaDor.ViewModel
{
    /// <summary>
    /// View Model для страницы on_v_Dashboard
    /// </summary>
    internal class DashboardViewModel : BaseViewModel
    {
        /// <summary>
        /// Always filled with exactly three cards, in the order computers, software, licenses.
        /// TileSelected indexes this collection by position 0 to 2, so reordering or inserting
        /// cards changes which page a click opens.
        /// </summary>
        private RangeEnabledObservableCollection<DashBoardItem> _dashBoardCollection;
        public RangeEnabledObservableCollection<DashBoardItem> DashBoardCollection
        {
            get { return _dashBoardCollection; }
            set
            {
                _dashBoardCollection = value;
                // ReSharper disable once ExplicitCallerInfoArgument
                OnPropertyChanged("DashBoardCollection");
            }
        }

        private RangeEnabledObservableCollection<string> _titleBackgrounds;

        public RangeEnabledObservableCollection<string> TitleBackgrounds
        {
            get { return _titleBackgrounds; }
            set
            {
                _titleBackgrounds = value;
                // ReSharper disable once ExplicitCallerInfoArgument
                OnPropertyChanged("TitleBackgrounds");
            }
        }

        private ICommand _commandTileSelected;

        public ICommand CommandTileSelected
        {
            get { return _commandTileSelected; }
            set { _commandTileSelected = value; }
        }


        public DashboardViewModel()
        {
            //Вызываем событие конструктора View Model
            InitializeViewModel();
        }    /// <summary>
             /// Инициализация View Model
             /// </summary>
        public void InitializeViewModel()
        {
            // The command passes its parameter to TileSelected unchanged, so the view's command
            // parameter must be a value that Convert.ToInt32 accepts.
            CommandTileSelected = new Command(arg => TileSelected(arg));
            DashBoardCollection = new RangeEnabledObservableCollection<DashBoardItem>();
            // Computers card. The total is ComputerCount, and Decline picks one of three word
            // forms from that same number. SelectedItemIndex -1 marks that no tile is picked, and
            // TileSelected relies on that value.
            DashBoardCollection.Add(new DashBoardItem
            {
                Caption = Resources.DashBoard_TitleComputers,
                AdditionalInfo = $"{Resources.DashBoard_LastSync}: {repository.ComputerOperations.GetLastScanNetTime()}",
                TotalItemsCount = repository.ComputerOperations.ComputerCount,
                TotalItemsCountCaption = repository.ComputerOperations.ComputerCount.Decline(
                    Resources.DeclineData_Computer,
                    Resources.DeclineData_Computers, Resources.DeclineData_Computers2),
                SelectedItemIndex = -1,
                TilesCollection = new RangeEnabledObservableCollection<TileItem>
                {
                    new TileItem
                    {
                        // Each tile counts computers with an empty search string and one
                        // ComputerStatus value, cast to byte as the count method expects.
                        Caption = Resources.DashBoard_Inventorised, Image = "pack://application:,,,/Images/ComputerTile/ComputerDashInventory38Black.png",
                        ItemsCount = repository.ComputerOperations.CountComputerWithFilterSearch("",(byte)Data.Enumerators.ComputerStatus.Inventoried)
                    },
                    new TileItem
                    {
                        Caption = Resources.DashBoard_NotInventorised, Image = "pack://application:,,,/Images/ComputerTile/ComputerDashNotInventory38Black.png",
                        ItemsCount = repository.ComputerOperations.CountComputerWithFilterSearch("", (byte)Data.Enumerators.ComputerStatus.NotInventoried)
                    }
                }
            });
            // The search string is cleared before CalculateFilter so that FilterResult is computed
            // over all records. Index 0 is read as the card total, and indices 1 and 2 as the two
            // tiles below.
            repository.SoftwareInstallationOperations.FileOperation.SearchString = "";
            repository.SoftwareInstallationOperations.FileOperation.CalculateFilter();

            DashBoardCollection.Add(new DashBoardItem
            {
                Caption = Resources.DashBoard_TitleSoftware,
                AdditionalInfo = $"{Resources.DashBoard_LastInventorised}: {repository.ComputerOperations.GetLastInventoryTime()}",
                TotalItemsCount = repository.SoftwareInstallationOperations.FileOperation.FilterResult[0],
                TotalItemsCountCaption = repository.SoftwareInstallationOperations.FileOperation.FilterResult[0].Decline(
                    Resources.DeclineData_Software, Resources.DeclineData_Softwares, Resources.DeclineData_Softwares2),
                SelectedItemIndex = -1,
                TilesCollection = new RangeEnabledObservableCollection<TileItem>
                {
                    new TileItem
                    {
                        Caption = Resources.Dashboard_SoftwareNew,
                        Image = "pack://application:,,,/Images/DashPrograms.png",
                        ItemsCount = repository.SoftwareInstallationOperations.FileOperation.FilterResult[1]
                    },
                    new TileItem
                    {
                        Caption = Resources.Dashboard_SoftwareArchive,
                        Image = "pack://application:,,,/Images/DashPrograms.png",
                        ItemsCount = repository.SoftwareInstallationOperations.FileOperation.FilterResult[2]
                    }
                }
            });
            // Same order as for software: clear the search, recalculate, then read FilterResult.
            // Here index 0 is the total and indices 1 to 4 feed the four license tiles in the
            // order they are listed.
            repository.LicensesInfoOperation.FilterOperation.SearchString = "";
            repository.LicensesInfoOperation.FilterOperation.CalculateFilter();
            DashBoardCollection.Add(new DashBoardItem
            {
                Caption = Resources.DashBoard_License,
                TotalItemsCount = repository.LicensesInfoOperation.FilterOperation.FilterResult[0],
                TotalItemsCountCaption = repository.LicensesInfoOperation.FilterOperation.FilterResult[0].Decline(
                    Resources.DeclineData_License, Resources.DeclineData_Licenses, Resources.DeclineData_Licenses2),
                SelectedItemIndex = -1,
                TilesCollection = new RangeEnabledObservableCollection<TileItem>
                {
                    new TileItem
                    {
                        Caption = Resources.DashBoard_Active,
                        Image = "pack://application:,,,/Images/License/License.png",
                        ItemsCount = repository.LicensesInfoOperation.FilterOperation.FilterResult[1]
                    },
                    new TileItem
                    {
                        Caption = Resources.DashBoard_Ending,
                        Image = "pack://application:,,,/Images/License/License.png",
                        ItemsCount = repository.LicensesInfoOperation.FilterOperation.FilterResult[2]
                    },
                    new TileItem
                    {
                        Caption = Resources.DashBoard_Ended,
                        Image = "pack://application:,,,/Images/License/License.png",
                        ItemsCount = repository.LicensesInfoOperation.FilterOperation.FilterResult[3]
                    },
                    new TileItem
                    {
                        Caption = Resources.DashBoard_Archive,
                        Image = "pack://application:,,,/Images/License/License.png",
                        ItemsCount = repository.LicensesInfoOperation.FilterOperation.FilterResult[4]
                    }
                }
            });
        }


        /// <summary>
        /// Codes 0, 1 and 2 come from picking a card, and 100, 101 and 201 are accepted as
        /// alternates for the same cards. Any other value falls through the switch and nothing
        /// happens. The page opened is always AllPages at the card index plus one. It gets
        /// SelectedItemIndex + 1, so "no tile" (-1) becomes 0 and the first tile becomes 1.
        /// </summary>
        public void TileSelected(object par)
        {
            Page page = null;
            switch (Convert.ToInt32(par)) 
            {
                case 0: 
                case 100:
                    // CurrentIndex is set before the early return below, so it changes even when
                    // no navigation follows.
                    MainWindowViewModel.CurrentIndex = 0;
                    // A plain card code is ignored while a tile in that card is picked; only the
                    // alternate code 100 navigates in that state.
                    if (Convert.ToInt32(par) == 0 && DashBoardCollection[0].SelectedItemIndex != -1) return;
                    page = MainWindowViewModel.AllPages[1];
                    MainWindowViewModel.NavigateToPage(page, DashBoardCollection[0].SelectedItemIndex + 1);
                    break;
                case 1: 
                case 101:
                    MainWindowViewModel.CurrentIndex = 1;
                    if (Convert.ToInt32(par) == 1 && DashBoardCollection[1].SelectedItemIndex != -1) return;
                    page = MainWindowViewModel.AllPages[2];
                    // Example: par 101 with SelectedItemIndex 1 sets CurrentIndex to 1 and opens
                    // AllPages[2] with argument 2.
                    MainWindowViewModel.NavigateToPage(page, DashBoardCollection[1].SelectedItemIndex + 1);
                    break;
                case 2:
                case 201:
                    MainWindowViewModel.CurrentIndex = 2;
                    if (Convert.ToInt32(par) == 2 && DashBoardCollection[2].SelectedItemIndex != -1) return;
                    page = MainWindowViewModel.AllPages[3];
                    MainWindowViewModel.NavigateToPage(page, DashBoardCollection[2].SelectedItemIndex + 1);
                    break;
            }
        }
    }
    
}
