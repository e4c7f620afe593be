/*
 * Code-behind for the software scan settings window; when it closes, focus goes back to the first
 * window in the application's window list.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;

namespace rentaDor.View
{
    public partial class WScanPOConfigView
    {
        public WScanPOConfigView()
        {
            InitializeComponent();
        }

        #region Основное окно

        private void WScanPOConfig_Closed(object sender, WindowClosedEventArgs e)
        {
            Application.Current.Windows[0].Focus();
        }

        /// <summary>
        /// A PasswordBox's password can't be bound, so each change is handed to the view model.
        /// </summary>
        private void Password_Changed(object sender, RoutedEventArgs e)
        {
            ((WScanPOConfigViewModel)DataContext).Password = ((PasswordBox)sender).Password;
        }

        #endregion
    }
}
