/*
 * Shows one computer's details, building a new ComputerDetailsViewModel on each load from the
 * navigation query: the first parameter is the computer name and the second is the search text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;

namespace rentaDor.View
{
  /// <summary>
  /// Interaction logic for Page3.xaml
  /// </summary>
  public partial class Page3 : Page
  {

    public Page3()
    {
      InitializeComponent();
    }

    private void Page_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
    }
    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      string globalSearch = "";
      string computerName = "";
      string url = this.NavigationService.CurrentSource.OriginalString;
      if (url.IndexOf('?') >= 0)
      {
        string query = url.Substring(url.IndexOf('?'));
        System.Collections.Specialized.NameValueCollection nvc = System.Web.HttpUtility.ParseQueryString(query);
        // Missing parameters leave empty strings, so a URL without a query still gets a view
        // model.
        if (nvc.Count > 0)
        {
          computerName = nvc.GetValues(0)[0];
        }
        if (nvc.Count > 1)
        {
          globalSearch = nvc.GetValues(1)[0];
        }
      }
      this.DataContext = new ComputerDetailsViewModel(computerName, globalSearch);
    }

    private void DGPrograms_Sorting(object sender, DataGridSortingEventArgs e)
    {
      // The software CSV follows the grid's last sort.
      ComputerDetailsViewModel.DataCollectionSortingEventArgs = e;
    }

  }
}
