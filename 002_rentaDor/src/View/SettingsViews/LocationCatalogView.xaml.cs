/*
 * Code-behind for the location catalog control, which only loads its XAML list.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.ViewModel;
using Microsoft.Win32;

namespace rentaDor.View.SettingsViews
{
    public partial class LocationCatalogView
    {
        public LocationCatalogView()
        {
            InitializeComponent();
        }
    }
}
