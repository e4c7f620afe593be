/*
 * Base of the bindable models: raises PropertyChanged for the property name a setter passes.
 */
using System.ComponentModel;

namespace rentaDor.Model
{
    public class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
