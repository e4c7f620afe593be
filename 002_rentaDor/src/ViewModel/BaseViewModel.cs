/*
 * Base of the view models: change notification, the data repository on the connection string of
 * the settings, the program data folder, and the paging and view-type state of the list pages.
 */
using System;
using System.IO;
using System.Windows.Input;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Implementation.Sqlite;
using rentaDor.Model;

namespace rentaDor.ViewModel
{
    public class BaseViewModel : BaseModel
    {
        /// <summary>
        /// Page sizes offered by the page-size list of the list pages, by PageSizeIndex; 0 shows
        /// every row on one page.
        /// </summary>
        public static readonly int[] PageSizes = { 10, 20, 50, 100, 500, 0 };

        private IDataRepository _repository;
        private int _pageSize;
        private int _pageIndex;
        private int _pageSizeIndex;
        private bool _isTableView = true;

        /// <summary>
        /// The folder of config.xml and the program's other data, the installer's PROGRAMDATAPATH:
        /// it ends with a separator, so callers append file names to it.
        /// </summary>
        public static string Programdatapath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "dordeRex", "dordeRex Inventory") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The data repository on the connection string of the settings, built on first use.
        /// </summary>
        protected IDataRepository repository
        {
            get
            {
                if (_repository == null)
                    ReInitDataBase();
                return _repository;
            }
        }

        /// <summary>
        /// Builds a new repository, so that data saved through another one is read afresh.
        /// </summary>
        public void ReInitDataBase()
        {
            _repository = new Repository(MainWindowViewModel.Settings.ConnectionString);
        }

        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; OnPropertyChanged("PageSize"); }
        }

        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; OnPropertyChanged("PageIndex"); }
        }

        public int PageSizeIndex
        {
            get { return _pageSizeIndex; }
            set { _pageSizeIndex = value; OnPropertyChanged("PageSizeIndex"); }
        }

        public ICommand CommandPageSizeChanged { get; set; }

        /// <summary>
        /// Applies the size chosen in the page-size list and returns to the first page.
        /// </summary>
        public void PageSizeChanged()
        {
            PageSize = PageSizes[PageSizeIndex];
            PageIndex = 0;
        }

        /// <summary>
        /// True while the list page shows its table, false while it shows its tiles.
        /// </summary>
        public bool IsTableView
        {
            get { return _isTableView; }
            set
            {
                _isTableView = value;
                OnPropertyChanged("IsTableView");
                OnPropertyChanged("IsTilesView");
            }
        }

        public bool IsTilesView
        {
            get { return !_isTableView; }
        }

        /// <summary>
        /// Switches between "Table" and "Tiles".
        /// </summary>
        public void ViewTypeChanged(object viewType)
        {
            IsTableView = !"Tiles".Equals(viewType);
        }
    }
}
