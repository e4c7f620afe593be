/*
 * Base of the details pages that view and edit an item by divisions: setting CurrentDetailsType
 * shows every division through its template for that mode; IsCorrect tells whether the edits may
 * be saved.
 */
using rentaDor.Enumerators;

namespace rentaDor.ViewModel.Details
{
    public class BaseDetailsViewModel : BaseViewModel
    {
        private RangeEnabledObservableCollection<BaseDetailsDivisionModel> _divisions;
        private BaseDetailsDivisionModel _currentDivision;
        private DetailsType _currentDetailsType;
        private bool _isCorrect;

        public RangeEnabledObservableCollection<BaseDetailsDivisionModel> Divisions
        {
            get => _divisions;
            set { _divisions = value; OnPropertyChanged("Divisions"); }
        }

        public BaseDetailsDivisionModel CurrentDivision
        {
            get => _currentDivision;
            set { _currentDivision = value; OnPropertyChanged("CurrentDivision"); }
        }

        public DetailsType CurrentDetailsType
        {
            get => _currentDetailsType;
            set
            {
                _currentDetailsType = value;
                foreach (var division in Divisions)
                    division.ContentTemplate = division.Templates[value];
                OnPropertyChanged("CurrentDetailsType");
            }
        }

        public bool IsCorrect
        {
            get => _isCorrect;
            set { _isCorrect = value; OnPropertyChanged("IsCorrect"); }
        }
    }
}
