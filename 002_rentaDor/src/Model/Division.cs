/*
 * Describes one navigation section: a name, small and large titles and images, the WPF Page shown
 * for it, and active and inactive image paths. Name, titles, page and the small and large images
 * raise PropertyChanged with hand-written names, while ImageActive and ImageNotActive store their
 * values silently.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace rentaDor.Model
{
    public class Division: INotifyPropertyChanged
    {
        private string _name;
        private string _titlesmall;
        private string _titlebig;
        /// <summary>
        /// This holds a Page instance rather than a path, so whoever shows the section gets this
        /// same object each time it reads DivisionPage.
        /// </summary>
        private Page _divisionpage;
        private string _imagesmall;
        private string _imagebig;
        private string _imageActive;
        private string _imageNotActive;

        public Division()
        {

        }
        public string Name
        {
            get 
            {
                return _name;
            }
            set {
                _name = value;
                // The literal string overrides the CallerMemberName default and must match the
                // property name for bindings to refresh.
                OnPropertyChanged("Name");
            }
        }
        public string TitleSmall
        {
            get
            {
                return _titlesmall;
            }
            set
            {
                _titlesmall = value;
                OnPropertyChanged("TitleSmall");
            }
        }
        public string TitleBig
        {
            get
            {
                return _titlebig;
            }
            set
            {
                _titlebig = value;
                OnPropertyChanged("TitleBig");
            }
        }
        public Page DivisionPage
        {
            get
            {
                return _divisionpage;
            }
            set
            {
                _divisionpage = value;
                OnPropertyChanged("DivisionPage");
            }
        }
        public string ImageSmall
        {
            get
            {
                return _imagesmall;
            }
            set
            {
                _imagesmall = value;
                OnPropertyChanged("ImageSmall");
            }
        }
        public string ImageBig
        {
            get
            {
                return _imagebig;
            }
            set
            {
                _imagebig = value;
                OnPropertyChanged("ImageBig");
            }
        }
        /// <summary>
        /// These raise no notification, so a view bound to them keeps the old path until something
        /// else refreshes it; set them before binding.
        /// </summary>
        public string ImageActive { get => _imageActive; set => _imageActive = value; }
        public string ImageNotActive { get => _imageNotActive; set => _imageNotActive = value; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
