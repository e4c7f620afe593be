/*
 * Keeps the scan settings panels, TCP first then NetBIOS, and selects the TCP panel on creation.
 * Start and end scan callbacks assigned here are copied into every panel. As a result, each
 * panel's scan controls call the same handlers held by the owner.
 */
using System;
using System.Windows;
using rentaDor.Model;
using rentaDor.Abstractions;


namespace rentaDor.ViewModel.ScanNetSettingsPanel
{
    public class ScanNetSettingsViewModel : BaseViewModel
    {
        public ScanNetSettingsViewModel()
        {
            InitializeViewModel();
        }

        /// <summary>
        /// Re-copies the current callbacks into every panel. This is needed after the collection is
        /// replaced, because the setters only reach panels present when they ran.
        /// </summary>
        public void InitActions()
        {
            foreach (var settingsPanel in SettingsViewModelCollection)
            {
                settingsPanel.EndScanAction = EndScanAction;
                settingsPanel.StartScanAction = StartScanAction;
            }
        }

        /// <summary>
        /// Raises no change notification: replacing the collection won't refresh bindings, and the
        /// new panels lack callbacks until InitActions runs.
        /// </summary>
        public RangeEnabledObservableCollection<IScanNetSettingsPanel> SettingsViewModelCollection
        {
            get { return _settingsViewModelCollection; }
            set { _settingsViewModelCollection = value; }
        }

        public IScanNetSettingsPanel CurrentSettingsViewModel
        {
            get { return _currentSettingsViewModel; }
            set
            {
                _currentSettingsViewModel = value;
                OnPropertyChanged("CurrentSettingsViewModel");
            }
        }

        public Action StartScanAction
        {
            get { return _startScanAction; }
            set
            {
                _startScanAction = value;
                // Each assignment reaches every panel; the constructor guarantees the collection
                // is non-null before any setter can run.
                foreach (var settingsPanel in SettingsViewModelCollection)
                {
                    settingsPanel.StartScanAction = value;
                }
            }
        }

        public Action EndScanAction
        {
            get { return _endScanAction; }
            set
            {
                _endScanAction = value;
                foreach (var settingsPanel in SettingsViewModelCollection)
                {
                    settingsPanel.EndScanAction = value;
                }
            }
        }

        private void InitializeViewModel()
        {
            SettingsViewModelCollection = new RangeEnabledObservableCollection<IScanNetSettingsPanel>()
            {
                new TcpSettingsViewModel() { Name = "Tcp" },
                new NetBiosSettingsViewModel() { Name = "NetBios" },
            };

            // Index 0 is the TCP panel, so it is the default selection.
            CurrentSettingsViewModel = SettingsViewModelCollection[0];
        }

        private RangeEnabledObservableCollection<IScanNetSettingsPanel> _settingsViewModelCollection;
        private IScanNetSettingsPanel _currentSettingsViewModel;
        private Action _startScanAction;
        private Action _endScanAction;
    }
}
