/*
 * Backs one quick-selection tile with an image path, a caption and an item count, raising
 * PropertyChanged on every assignment so bound tiles update.
 */
using System.ComponentModel;
using rentaDor.ViewModel;
using rentaDor.View;

namespace rentaDor.Model
{
    /// <summary>
    /// Плитка быстрого выбора компьютеров
    /// </summary>
    internal class TileItem : INotifyPropertyChanged
    {
        private string _image;
        private string _caption;
        private int _itemsCount;

		//Картинка плитки
		public string Image
        {
            get { return _image; }
            set { _image = value; OnPropertyChanged("Image"); }
        }

        //Заголовок плитки
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnPropertyChanged("Caption"); }
        }

        public int ItemsCount
        {
            get { return _itemsCount; }
            set { _itemsCount = value; OnPropertyChanged("ItemsCount"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, and raises it even when the new value
        /// equals the old one.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
