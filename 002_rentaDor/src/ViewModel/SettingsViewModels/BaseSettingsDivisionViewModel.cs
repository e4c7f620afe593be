/*
 * Base class for the settings sections: it gives each section a display Name that raises a change
 * notification when set.
 */
namespace rentaDor.ViewModel.SettingsViewModels
{
    public class BaseSettingsDivisionViewModel : BaseViewModel
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
    }
}
