/*
 * Holds one caption and value pair shown inside a detail panel, with Vis to show or hide the row.
 * Each setter passes its property name to BaseModel's OnPropertyChanged, so the strings must match
 * the property names for bindings to refresh.
 */
using System.ComponentModel;
using System.Windows;

namespace rentaDor.Model
{
    public class DetailsSmallContentField: BaseModel, INotifyPropertyChanged
    {
        private string _caption;
        private string _value;
        private Visibility _vis;


        public DetailsSmallContentField()
        {

        }

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                OnPropertyChanged("Caption");
            }
        }
        public string Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }
        public Visibility Vis
        {
            get => _vis;
            set
            {
                _vis = value;
                OnPropertyChanged("Vis");
            }
        }
    }
}
