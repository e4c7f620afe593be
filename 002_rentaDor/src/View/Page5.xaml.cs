/*
 * Shows the software scan page, giving it a fresh ScanPOViewModel each time it loads.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using rentaDor.ViewModel;

namespace rentaDor.View
{
  /// <summary>
  /// Interaction logic for Page5.xaml
  /// </summary>
  public partial class Page5 : Page
  {

    public Page5()
    {
      InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {

      // A new view model on every load, so no state carries over between visits.
      this.DataContext = new ScanPOViewModel();

    }

  }

}
