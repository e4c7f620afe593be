/*
 * Code-behind for the second add-licence wizard step, which only loads its XAML.
 */
using rentaDor.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace rentaDor.View.Wizard
{
    public partial class AddLicenseStep02View
    {
        public AddLicenseStep02View()
        {
            InitializeComponent();
        }
    }
}
