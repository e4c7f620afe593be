/*
 * Holds one breadcrumb entry: its level, short and full captions, page address and image address.
 * Each setter stores the value and then raises PropertyChanged with the property's own name, so
 * bound views refresh. One constructor leaves everything at defaults; the other fills all five
 * through the setters.
 */
using System.ComponentModel;

namespace rentaDor.Model
{
    public class BreadCrumbsElement : INotifyPropertyChanged
    {
        public BreadCrumbsElement() { }
        public BreadCrumbsElement(int level, string smallcaption, string fullcaption, string pageurl, string imageurl)
        {
            // Assigning through the setters raises PropertyChanged for each, but no handler can be
            // attached yet, so nothing is notified.
            Level = level;
            SmallCaption = smallcaption;
            FullCaption = fullcaption;
            PageUrl = pageurl;
            ImageUrl = imageurl;
        }

        private int _level;
        public int Level
        {
            get { return _level; }
            // The event is raised on every set, even when the new value equals the old one.
            set { _level = value; OnPropertyChanged("Level"); }
        }

        private string _smallcaption;
        public string SmallCaption
        {
            get { return _smallcaption; }
            set { _smallcaption = value; OnPropertyChanged("SmallCaption"); }
        }

        private string _fullcaption;
        public string FullCaption
        {
            get { return _fullcaption; }
            set { _fullcaption = value; OnPropertyChanged("FullCaption"); }
        }

        private string _pageurl;
        public string PageUrl
        {
            get { return _pageurl; }
            set { _pageurl = value; OnPropertyChanged("PageUrl"); }
        }

        private string _imageurl;
        public string ImageUrl
        {
            get { return _imageurl; }
            set { _imageurl = value; OnPropertyChanged("ImageUrl"); }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
