/*
 * Shows one program's details: the first query parameter holds a JSON string array that is
 * deserialised into the view model's arguments, and the second holds the search text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using rentaDor.ViewModel;
using Newtonsoft.Json;

namespace rentaDor.View
{
  /// <summary>
  /// Interaction logic for PProgramDetails.xaml
  /// </summary>
  public partial class PProgramDetails : Page
  {

    public PProgramDetails()
    {
      InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      string globalSearch = "";
      string url = this.NavigationService.CurrentSource.OriginalString;
      List<string> Arguments = new List<string>();
      if (url.IndexOf('?') >= 0)
      {
        string query = url.Substring(url.IndexOf('?'));
        System.Collections.Specialized.NameValueCollection nvc = System.Web.HttpUtility.ParseQueryString(query);
        // The arguments are read only when there is more than one parameter; otherwise an empty
        // list is passed, never null.
        if (nvc.Count > 1)
        {
          Arguments = JsonConvert.DeserializeObject<List<string>>(nvc.GetValues(0)[0]);
        }
        if (nvc.Count > 2)
        {
          globalSearch = nvc.GetValues(1)[0];
        }
      }
      this.DataContext = new ProgramDetailsViewModel(Arguments, globalSearch);
    }

    private void DGComputers_Sorting(object sender, DataGridSortingEventArgs e)
    {
      // Stores the latest sort args in a static field on the view model type.
      ProgramDetailsViewModel.DataCollectionSortingEventArgs = e;
    }
  }
}
