/*
 * Window for a software scan. The constructor passes the scan user name, password and domain held
 * in static properties of MainWindowViewModel to a new WScanPOViewModel and makes it the data
 * context. Closing the window closes one more window, returns focus, stops the scan and drops the
 * view model.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;
using System;
using System.Windows.Automation.Peers;
using rentaDor.Enumerators;
using rentaDor.Helpers;

namespace rentaDor.View
{
    public partial class WScanPOView
    {
        public WScanPOViewModel vm;
        public WScanPOView()
        {
            InitializeComponent();
            List<string> scanSoftwareParams = new List<string>() { MainWindowViewModel.ScanSoftwareUserName, MainWindowViewModel.ScanSoftwarePassword, MainWindowViewModel.ScanSoftwareDomainName };
            vm = new WScanPOViewModel(scanSoftwareParams);
            this.DataContext = vm;
        }
        #region Основное окно

        private void WScanPO_Closed(object sender, WindowClosedEventArgs e)
        {
            // With three or more windows open, the second-to-last window in the list is closed
            // too, and then the first window gets focus.
            if (Application.Current.Windows.Count >= 3)
            {
                Application.Current.Windows[Application.Current.Windows.Count - 2].Close();
            }
            Application.Current.Windows[0].Focus();
            
            // The scan is stopped before the field is cleared, because once it is null this window
            // can no longer reach the view model.
            vm.StopScan();

            vm = null;

            GC.Collect();
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
