/*
 * Lists programs in a data grid, with a horizontal strip of division tiles below it, backed by a
 * new ProgramsViewModel on each load built from the navigation query. The data load runs on a
 * dispatcher timer after the page is shown; the grid is then sorted by its first column, and on a
 * history step both saved scroll offsets are restored. Unloading writes those offsets into static
 * MainWindowViewModel fields for the next history-step load.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using rentaDor.ViewModel;
using System.ComponentModel;
using rentaDor.Helpers;
using Telerik.Windows.Controls;

namespace rentaDor.View
{
  /// <summary>
  /// Interaction logic for Page2.xaml
  /// </summary>
  public partial class Page2 : Page
  {
    public Page2()
    {
      InitializeComponent();

      // Kept hidden until Loaded has assigned the view model, so the empty layout never shows.
      MainGrid.Visibility = Visibility.Hidden;
    }
    void ThisIsCalledWhenPropertyIsChanged(object sender, EventArgs e)
    {
      // only if history step
      if (MainWindowViewModel.IsHistoryStep)
      {
        EnqueueDelayedSettingDataGridScroll();
        // Clearing the flag here makes the restore happen once per history step.
        MainWindowViewModel.IsHistoryStep = false;
      }

    }
    private void PagePrograms_Loaded(object sender, RoutedEventArgs e)
    {
      string globalsearch = "";
      int CurrentFilterIndex = 0;

      string url = this.NavigationService.CurrentSource.ToString();
      if (url.IndexOf('?') >= 0)
      {
        string query = url.Substring(url.IndexOf('?'));
        System.Collections.Specialized.NameValueCollection nvc = System.Web.HttpUtility.ParseQueryString(query);
        // With more than two query parameters, the first is the search text and the second is the
        // filter index; with exactly one, only the search text is read.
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

      // A saved search is reapplied only when arriving through history; any other navigation
      // starts unfiltered.
      if (!MainWindowViewModel.IsHistoryStep)
        globalsearch = "";

      ProgramsViewModel vm = new ProgramsViewModel(globalsearch, CurrentFilterIndex);
      ProgramsViewModel.CurrentFilterIndex = CurrentFilterIndex;
      this.DataContext = vm;

      MainGrid.Visibility = Visibility.Visible;

      // A 1 ms single-shot timer moves the load to a later dispatcher pass, after the page has
      // become visible.
      DispatcherTimer timer = new DispatcherTimer();
      timer.Interval = TimeSpan.FromMilliseconds(1);
      timer.Tick += delegate (object sender01, EventArgs args)
      {
        timer.Stop();

        vm.DataCollectionLoad(globalsearch);
        if (MainWindowViewModel.IsHistoryStep)
        {
          ScrollLBDivision.ScrollToHorizontalOffset(MainWindowViewModel.ProgramsScrollTiles);

          // can not set DG scroll earlier, it has not built itself yet
          EnqueueDelayedSettingDataGridScroll();
          MainWindowViewModel.IsHistoryStep = false;
        }

        // has to be sorted at all times
        DataGridColumn dataGridColumn = DGMain.Columns[0];
        // The args are built by hand and passed to DGMain_Sorting so that the stored sort matches
        // the ascending first-column sort now on the grid.
        DataGridSortingEventArgs sortingEventArgs = new DataGridSortingEventArgs(dataGridColumn);
        DGMain.Items.SortDescriptions.Add(new SortDescription(dataGridColumn.SortMemberPath, ListSortDirection.Ascending));
        dataGridColumn.SortDirection = ListSortDirection.Ascending;
        DGMain_Sorting(DGMain, sortingEventArgs);
      };
      timer.Start();
    }


    private void RowCheckBox_Click(object sender, RoutedEventArgs e)
    {
      CheckBox CB = sender as CheckBox;
      DataGridRow row = CB.ParentOfType<DataGridRow>();

      if (row != null)
      {
        // need to move the selection to this, so that selected items can be counted properly
        DGMain.SelectedItem = row.Item as Model.Program;
      }
    }

    /// <summary>
    /// Turns the vertical wheel into horizontal scrolling: a notch up with Delta 120 at offset 300
    /// moves to 180; marking it handled keeps the outer page from also scrolling.
    /// </summary>
    private void ScrollLBDivision_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      ScrollLBDivision.ScrollToHorizontalOffset(ScrollLBDivision.HorizontalOffset - e.Delta);
      e.Handled = true;
    }

    private void PagePrograms_Unloaded(object sender, RoutedEventArgs e)
    {
      // The grid offset is saved only if its ScrollViewer is found; otherwise the previous value
      // stays.
      MainWindowViewModel.ProgramsScrollTiles = ScrollLBDivision.HorizontalOffset;

      // DG
      ScrollViewer sv = GetScrollbar(DGMain);
      if (sv != null)
      {
        MainWindowViewModel.ProgramsScrollTable = sv.VerticalOffset;
      }

      ProgramsViewModel.DataCollectionSortingEventArgs = null;

    }

    /// <summary>
    /// A depth-first walk of the visual tree that returns the first ScrollViewer it reaches, or
    /// null when the tree holds none yet.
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
      // Each call restores the offset once, 100 ms later, because the timer stops on its first
      // tick.
      timer.Start();
    }
    void SetDataGridScrollAndSelection()
    {

      if (DGMain.Items.Count > 0)
      {
        ScrollViewer sv = GetScrollbar(DGMain);
        if (sv != null)
        {
          sv.ScrollToVerticalOffset(MainWindowViewModel.ProgramsScrollTable);
        }

      }
    }

    private void DGMain_Sorting(object sender, DataGridSortingEventArgs e)
    {
      // A static field shared by all instances; Loaded fills it and Unloaded resets it to null.
      ProgramsViewModel.DataCollectionSortingEventArgs = e;
    }

    private void DGMain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      DependencyOperations.AnalizeDependensyType(e);
    }

  }
}
