/*
 * Pairs a filter name with a count of matching items for display, raising PropertyChanged on every
 * change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace rentaDor.Model
{
    class Filter: INotifyPropertyChanged
    {
        private string _name;
        private int _count;

        /// <summary>
        /// The constructor goes through the setters, but no handler can be attached yet, so these
        /// notifications reach nobody; new Filter("Error", 3) simply starts with those values.
        /// </summary>
        public Filter(string name, int count)
        {
            Name = name;
            Count = count;
        }

        public string Name
        {
            get { return _name; }
            set {
                _name = value;
                OnPropertyChanged();
            }
            }
        public int Count {
            get{ return _count; }
            set
            {
                _count = value;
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
