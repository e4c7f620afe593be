/*
 * Code-behind for the first add-licence wizard step, which only loads its XAML toggle switch.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.Enumerators;
using rentaDor.ViewModel;
using WpfLocalization;

namespace rentaDor.View.Wizard
{
    public partial class AddLicenseStep01View
    {
        public AddLicenseStep01View()
        {
            InitializeComponent();
        }
    }
}
