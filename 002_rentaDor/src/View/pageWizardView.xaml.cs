/*
 * Hosts the add-licence wizard; once loaded it shows a new WizardAddLicenseViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.ViewModel.Wizard;

namespace rentaDor.View
{
  /// <summary>
  /// Interaction logic for pageWizardView.xaml
  /// </summary>
  public partial class pageWizardView : Page
  {
    public pageWizardView()
    {
      InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      DataContext = new WizardAddLicenseViewModel();
    }
  }
}
