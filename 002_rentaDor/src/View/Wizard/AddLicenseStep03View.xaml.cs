/*
 * Code-behind for the third add-licence wizard step, which only loads its divisions list.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.Model;
using rentaDor.ViewModel;

namespace rentaDor.View.Wizard
{
    public partial class AddLicenseStep03View
    {
        public AddLicenseStep03View()
        {
            InitializeComponent();
        }
    }
}
