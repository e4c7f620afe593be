/*
 * Code-behind for the export settings window: it hands the password box's text, which can't be
 * bound, to the view model.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;

namespace rentaDor.View
{
    public partial class WExportConfigView
    {
        public WExportConfigView()
        {
            InitializeComponent();
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((WExportConfigViewModel)DataContext).Password = ((PasswordBox)sender).Password;
        }
    }
}
