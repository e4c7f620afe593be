/*
 * Hosts the wizard page; its code only builds the XAML tree, and its Loaded handler is empty.
 */
using System.Windows;
using System.Windows.Controls;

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
    }
  }
}
