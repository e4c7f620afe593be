/*
 * Code-behind for the settings page with the divisions list; it only loads the XAML, and its
 * Loaded handler does nothing.
 */
using System.Windows;
using rentaDor.ViewModel;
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

        }

        #endregion
    }
}
