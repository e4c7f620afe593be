/*
 * Backs one dashboard section: a caption, an item count with its own caption text, extra info, a
 * collection of TileItem tiles and the index of the selected tile. Every setter raises
 * PropertyChanged with its own name through CallerMemberName, so bound views follow each change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace rentaDor.Model
{
    internal class DashBoardItem : INotifyPropertyChanged
    {
        private string _caption;
        /// <summary>
        /// The count is kept apart from TotalItemsCountCaption. Setting the number does not rewrite
        /// the caption text, so both need setting.
        /// </summary>
        private int _totalItemsCount;
        private string _totalItemsCountCaption;
        private string _additionalInfo;
        private RangeEnabledObservableCollection<TileItem> _tilesCollection;
        private int _selectedItemIndex;

        public DashBoardItem()
        {


        }

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                OnPropertyChanged();
            }
        }

        public int TotalItemsCount
        {
            get => _totalItemsCount;
            set
            {
                _totalItemsCount = value;
                OnPropertyChanged();
            }
        }

        public string TotalItemsCountCaption
        {
            get => _totalItemsCountCaption;
            set
            {
                _totalItemsCountCaption = value;
                OnPropertyChanged();
            }
        }

        public string AdditionalInfo
        {
            get => _additionalInfo;
            set
            {
                _additionalInfo = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Replacing the collection notifies the view. Changes inside the collection are left to
        /// RangeEnabledObservableCollection itself.
        /// </summary>
        public RangeEnabledObservableCollection<TileItem> TilesCollection
        {
            get => _tilesCollection;
            set
            {
                _tilesCollection = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The index is stored without any range check against TilesCollection, so the caller must
        /// keep it inside the collection's bounds.
        /// </summary>
        public int SelectedItemIndex
        {
            get => _selectedItemIndex;
            set
            {
                _selectedItemIndex = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
