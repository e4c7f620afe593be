/*
 * Holds one navigation history entry: the Page shown, its division index, a caption and a global
 * search string. Each setter raises PropertyChanged on every assignment, including when the new
 * value equals the old one.
 */
using System.ComponentModel;

namespace rentaDor.Model
{
    public class HistoryElement : INotifyPropertyChanged
    {
        #region Properties
        private Page _historyPage;
        public Page HistoryPage
        {
            get { return _historyPage; }
            set
            {
                _historyPage = value;
                OnPropertyChanged("HistoryPage");
            }
        }
        private int _historyDivisionIndex;
        public int HistoryDivisionIndex
        {
            get { return _historyDivisionIndex; }
            set
            {
                _historyDivisionIndex = value;
                OnPropertyChanged("HistoryDivisionIndex");
            }
        }
        private string _caption;
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnPropertyChanged("Caption");
            }
        }
        private string _globalSearchString;
        public string GlobalSearchString
        {
            get { return _globalSearchString; }
            set
            {
                _globalSearchString = value;
                OnPropertyChanged("GlobalSearchString");
            }
        }
        #endregion              
        #region Private
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a NullReferenceException; with no
            // subscribers nothing is raised.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
