/*
 * Keeps search-panel state shared by every instance in static properties, which it announces
 * through a static StaticPropertyChanged event that WPF bindings to static properties listen for.
 * SetVisibilityActions switches which of two search actions is shown for global versus local
 * search.
 */
using System.ComponentModel;
using System.Windows;
using rentaDor.Data.Model;
using rentaDor.Model;

namespace rentaDor.ViewModel
{
    public class SearchBaseViewModel : BaseViewModel
    {
        // Positions of the search actions in SearchActions: clear, search, open panel, cancel.
        public const int POSITION_SEARCH_ACTION_CLEAR = 0;
        public const int POSITION_SEARCH_ACTION_SEARCH = 1;
        public const int POSITION_SEARCH_ACTION_OPENSEARCHPANEL = 2;
        public const int POSITION_SEARCH_ACTION_CANCEL = 3;

        private static Visibility _localSearchPanelVis;
        private static RangeEnabledObservableCollection<BAction> _searchActions;
        public static Visibility LocalSearchPanelVis
        {
            get
            {
                return _localSearchPanelVis;
            }
            set
            {
                _localSearchPanelVis = value;
                OnStaticPropertyChanged("LocalSearchPanelVis");
            }
        }

        public static RangeEnabledObservableCollection<BAction> SearchActions
        {
            get
            {
                return _searchActions;
            }
            set
            {
                _searchActions = value;
                OnStaticPropertyChanged("SearchActions");
            }
        }

        // изменяем видимость действий
        public void SetVisibilityActions(bool isActiveGlobalSearch)
        {
            LocalSearchPanelVis = isActiveGlobalSearch ? Visibility.Collapsed : Visibility.Collapsed;

            // SearchActions may not be assigned yet, and then only the panel visibility changes.
            // When it is set, it must hold at least four actions, since indexes 2 and 3 are used.
            if (SearchActions != null)
            {
                // Global search shows the action at index 2 and hides the one at index 3; local
                // search does the reverse.
                SearchActions[POSITION_SEARCH_ACTION_OPENSEARCHPANEL].Vis = isActiveGlobalSearch ? Visibility.Visible : Visibility.Collapsed;
                SearchActions[POSITION_SEARCH_ACTION_CANCEL].Vis = isActiveGlobalSearch ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        #region Static properties PropertyChanged notifications
        public static event PropertyChangedEventHandler StaticPropertyChanged;

        public static void OnStaticPropertyChanged(string name)
        {
            if (StaticPropertyChanged != null)
            {
                // The sender is null because the properties are static and belong to no instance.
                StaticPropertyChanged(null, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

    }
}
