/*
 * Code-behind for the export settings window, which only loads its XAML layout.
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
    }
}
