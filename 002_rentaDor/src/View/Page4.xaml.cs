/*
 * Lists network scan results in a grid with a horizontal tile strip and a pager, backed by a
 * single ScanNetViewModel kept in application resources. The first load creates that view model;
 * later loads reuse it and only update the static filter index. After a deferred load, a history
 * step restores the tile and grid scroll offsets, which Unload saves into static
 * MainWindowViewModel fields.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using rentaDor.Model;
using rentaDor.Helpers;

namespace rentaDor.View
{
  /// <summary>
  /// Interaction logic for Page4.xaml
  /// </summary>
  public partial class Page4 : System.Windows.Controls.Page
  {
    public Page4()
    {
      InitializeComponent();

      // Stays hidden until Loaded has set the DataContext.
      MainGrid.Visibility = Visibility.Hidden;
    }
    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      string globalsearch = "";
      int CurrentFilterIndex = 0;

      string url = this.NavigationService.CurrentSource.ToString();
      if (url.IndexOf('?') >= 0)
      {
        string query = url.Substring(url.IndexOf('?'));
        System.Collections.Specialized.NameValueCollection nvc = System.Web.HttpUtility.ParseQueryString(query);
        // More than two query parameters give the search text and the filter index; exactly one
        // gives only the search text.
        if (nvc.Count > 2)
        {
          globalsearch = nvc.GetValues(0)[0];
          CurrentFilterIndex = Convert.ToInt32(nvc.GetValues(1)[0]);
        }
        else if (nvc.Count == 1)
        {
          globalsearch = nvc.GetValues(0)[0];
        }
      }

      // Without a history step, the search text is dropped before it reaches either the view model
      // or the deferred load.
      if (!MainWindowViewModel.IsHistoryStep)
        globalsearch = "";

      // The view model outlives the page: its constructor arguments come only from the first load,
      // and later loads reach it only through DataCollectionLoad and the static filter index.
      if (!Application.Current.Resources.Contains("ScanNetViewModel"))
      {
        Application.Current.Resources.Add("ScanNetViewModel", new ScanNetViewModel(globalsearch, CurrentFilterIndex));
      }
      ScanNetViewModel vm = Application.Current.Resources["ScanNetViewModel"] as ScanNetViewModel;
      ScanNetViewModel.CurrentFilterIndex = CurrentFilterIndex;
      this.DataContext = vm;

      MainGrid.Visibility = Visibility.Visible;

      // A 1 ms single-shot timer defers the load until the page has rendered.
      DispatcherTimer timer = new DispatcherTimer();
      timer.Interval = TimeSpan.FromMilliseconds(1);
      timer.Tick += delegate (object sender01, EventArgs args)
      {
        timer.Stop();

        vm.DataCollectionLoad(globalsearch);
        if (MainWindowViewModel.IsHistoryStep)
        {
          ScrollLBDivision.ScrollToHorizontalOffset(MainWindowViewModel.ScanNetScrollTiles);

          // can not set DG scroll earlier, it has not built itself yet
          EnqueueDelayedSettingDataGridScroll();
          MainWindowViewModel.IsHistoryStep = false;
        }
      };
      timer.Start();
    }


    private void RowCheckBox_Click(object sender, RoutedEventArgs e)
    {
      CheckBox CB = sender as CheckBox;
      // Walks up from the clicked check box to its row, so the row's item becomes the grid's
      // selection.
      GridViewRow row = CB.ParentOfType<GridViewRow>();

      if (row != null)
      {
        // need to move the selection to this, so that selected items can be counted properly
        DGMain.SelectedItem = row.Item as ScanNetInfo;
      }
    }

    private void ScrollLBDivision_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      ScrollViewer sv = (ScrollViewer)sender;
      // A wheel notch up (Delta 120) at offset 240 scrolls left to 120; setting Handled stops the
      // wheel from also scrolling the page vertically.
      sv.ScrollToHorizontalOffset(sv.HorizontalOffset - e.Delta);
      e.Handled = true;
    }

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {

      // Both offsets go into static fields, so they survive this page instance and are read back
      // by the next history-step load.
      MainWindowViewModel.ScanNetScrollTiles = ScrollLBDivision.HorizontalOffset;

      // DG
      ScrollViewer sv = GetScrollbar(DGMain);
      if (sv != null)
      {
        MainWindowViewModel.ScanNetScrollTable = sv.VerticalOffset;
      }

      ScanNetViewModel.DataCollectionSortingEventArgs = null;

    }


    /// <summary>
    /// A depth-first search that returns the first ScrollViewer under the given element, or null if
    /// none has been generated yet.
    /// </summary>
    private static ScrollViewer GetScrollbar(DependencyObject dep)
    {

      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dep); i++)
      {
        DependencyObject child = VisualTreeHelper.GetChild(dep, i);

        if (child != null && child is ScrollViewer) return child as ScrollViewer;

        ScrollViewer sub = GetScrollbar(child);
        if (sub != null) return sub;

      }

      return null;
    }
    void EnqueueDelayedSettingDataGridScroll()
    {
      DispatcherTimer timer = new DispatcherTimer();
      timer.Interval = TimeSpan.FromMilliseconds(100);
      // calls the method below

      timer.Tick += delegate (object sender, EventArgs args)
      {
        timer.Stop();
        SetDataGridScrollAndSelection();
      };
      // Single-shot: the scroll is applied once, 100 ms after the call.
      timer.Start();
    }
    void SetDataGridScrollAndSelection()
    {

      // With no items there is nothing to scroll, and the saved offset is left unused.
      if (DGMain.Items.Count > 0)
      {
        ScrollViewer sv = GetScrollbar(DGMain);
        if (sv != null)
        {
          sv.ScrollToVerticalOffset(MainWindowViewModel.ScanNetScrollTable);
        }

      }
    }


    private void DGMain_Sorting(object sender, DataGridSortingEventArgs e)
    {
      // The sort args are kept in a static field that Unload sets back to null.
      ScanNetViewModel.DataCollectionSortingEventArgs = e;
    }
    /// <summary>
    /// Key-up in an octet box of the TCP panel: the point key and the arrows move between the boxes.
    /// </summary>
    void TextOctetDecimalArrows_PreviewKeyUp(object sender, KeyEventArgs e)
    {
      InputController.OctetControl(sender, e);
    }

    /// <summary>
    /// Leaving an octet box leaves a plain number in it: digits only, at most 255, blank as 0.
    /// </summary>
    private void TextOctet1_LostFocus(object sender, RoutedEventArgs e)
    {
      var octet = RegexExt.CheckIpOctet(sender);
      ((TextBox)sender).Text = octet == "" ? "0" : int.Parse(octet).ToString();
    }
  }
}
