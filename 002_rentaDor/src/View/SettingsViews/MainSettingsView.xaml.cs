/*
 * Code-behind for the settings page with the divisions list; once loaded it shows a new
 * MainSettingsViewModel.
 */
using System.Windows;
using rentaDor.ViewModel;
using rentaDor.ViewModel.SettingsViewModels;
using Microsoft.Win32;

namespace rentaDor.View.SettingsViews
{
    public partial class MainSettingsView
    {
        public MainSettingsView()
        {
            InitializeComponent();
        }

        #region Основное окно

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            DataContext = new MainSettingsViewModel();
        }

        #endregion
    }
}
