/*
 * Keeps a single Name for binding; setting it stores the value and raises PropertyChanged, and
 * with no handler attached the null check skips raising. The class is visible only within its
 * assembly.
 */
using System.ComponentModel;

namespace rentaDor.Model
{
    class EmptyClass : INotifyPropertyChanged
    {
        public EmptyClass() { }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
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
