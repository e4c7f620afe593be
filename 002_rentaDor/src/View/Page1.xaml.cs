/*
 * Computer list page. On load it reads a search string and filter index from the navigation query
 * and sets a ComputersViewModel as the data context. On a later dispatcher tick it loads the data
 * and applies the default sort, and after back navigation it restores the saved scroll offsets.
 * State is shared through static members: MainWindowViewModel holds IsHistoryStep and the offsets
 * saved on unload, and ComputersViewModel holds the filter index and the sort arguments.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using rentaDor.ViewModel;
using rentaDor.Model;
using rentaDor.Helpers;

namespace rentaDor.View
{
    public partial class Page1 : System.Windows.Controls.Page
    {
        public Page1()
        {
            InitializeComponent();
            // The grid stays hidden until Loaded has set the DataContext, so the page never shows
            // without its view model.
            MainGrid.Visibility = Visibility.Hidden;
        }
        private void PageComputers_Loaded(object sender, RoutedEventArgs e)
        {
            string globalsearch = "";

            int filterIndex = 0;
            string src = NavigationService.CurrentSource.ToString();
            if (src.IndexOf('?') >= 0)
            {
                string queryStr = src.Substring(src.IndexOf('?'));

                NameValueCollection paramCollection = HttpUtility.ParseQueryString(queryStr);
                // Parameters are read by position, not by key, and ParseQueryString drops the
                // leading '?'. For ?s=abc&f=2&x=1 the count is 3, so globalsearch is "abc" and
                // filterIndex is 2. A non-numeric second value makes Convert.ToInt32 throw.
                if (paramCollection.Count > 2)
                {
                    globalsearch = paramCollection.GetValues(0)[0];
                    filterIndex = Convert.ToInt32(paramCollection.GetValues(1)[0]);
                }
                else if (paramCollection.Count == 1)
                {
                    globalsearch = paramCollection.GetValues(0)[0];
                }
            }

            // A search from the query is kept only when the page is reached by a history step; any
            // other load starts unfiltered.
            if (MainWindowViewModel.IsHistoryStep == false)
            {
                globalsearch = "";
            }

            ComputersViewModel vm = new ComputersViewModel(globalsearch, filterIndex);
            ComputersViewModel.CurrentFilterIndex = filterIndex;            
            DataContext = vm;            
            MainGrid.Visibility = Visibility.Visible;

            // The 1 ms timer moves loading to a later dispatcher pass, after Loaded returns and
            // the now visible grid can render. It stops on its first tick, so the body runs once.
            var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1) };
            timer.Tick += (sender01, args) =>
            {
                timer.Stop();
                vm.DataCollectionLoad(globalsearch);
                // The tile offset is restored at once, but the table offset waits for the delayed
                // step. The flag is then cleared so that later ordinary loads skip the restore.
                if (MainWindowViewModel.IsHistoryStep == true)
                {
                    ScrollLBDivision.ScrollToHorizontalOffset(MainWindowViewModel.ComputersScrollTiles);
                    EnqueueDelayedSettingDataGridScroll();
                    MainWindowViewModel.IsHistoryStep = false;
                }

                // This applies an ascending sort on column index 1 and calls the Sorting handler
                // by hand. Adding a SortDescription does not raise Sorting, so without the call
                // the view model would not receive these arguments.
                DataGridColumn col = DGMain.Columns[1];
                DataGridSortingEventArgs arg = new DataGridSortingEventArgs(col);
                DGMain.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(col.SortMemberPath, ListSortDirection.Ascending));
                col.SortDirection = ListSortDirection.Ascending;
                DGMain_Sorting(DGMain, arg);
            };
            timer.Start();
        }

       

        /// <summary>
        /// Установка выделенного элемента как при нажатии на чекбокс столбца двойного выделения
        /// </summary>       
        private void RowCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Walks up from the clicked checkbox to its row and selects the row's item. An item
            // that is not a Computer sets SelectedItem to null.
            System.Windows.Controls.DataGridRow row = ((System.Windows.Controls.CheckBox)sender).ParentOfType<System.Windows.Controls.DataGridRow>();
            if (row != null)
            {
                DGMain.SelectedItem = row.Item as Computer;
            }
        }
        private void ScrollLBDivision_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Turns wheel motion into horizontal tile scrolling: one notch up (Delta 120) at
            // offset 300 moves to 180. Marking the event handled keeps the wheel event from going
            // further.
            ScrollLBDivision.ScrollToHorizontalOffset(ScrollLBDivision.HorizontalOffset - e.Delta);
            e.Handled = true;
        }

        private void PageComputers_Unloaded(object sender, RoutedEventArgs e)
        {
            // Both offsets are saved in shared static fields for the next history-step load, and
            // the stored sort arguments are dropped along with this grid.
            MainWindowViewModel.ComputersScrollTiles = ScrollLBDivision.HorizontalOffset;
            System.Windows.Controls.ScrollViewer scrollViewer = GetScrollbar(DGMain);
            if (scrollViewer != null)
            {
                MainWindowViewModel.ComputersScrollTable = scrollViewer.VerticalOffset;
            }
            ComputersViewModel.DataCollectionSortingEventArgs = null;
        }

        /// <summary>
        /// Получить вложенный элемент Scrollbar
        /// </summary>       
        private static ScrollViewer GetScrollbar(DependencyObject dep)
        {
            // Depth-first search of the visual tree that returns the first ScrollViewer below dep,
            // or null if there is none. Dep itself is not tested.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dep); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dep, i);
                if (child != null && child is ScrollViewer) return child as ScrollViewer;

                ScrollViewer sub = GetScrollbar(child);
                if (sub != null) return sub;
            }

            return null;
        }

        private void EnqueueDelayedSettingDataGridScroll()
        {
            // The 100 ms delay gives the grid time to lay out the rows just loaded before the
            // offset is applied.
            var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };
            timer.Tick += (sender, args) =>
            {
                timer.Stop();
                SetDataGridScrollAndSelection();
            };
            timer.Start();
        }
        private void SetDataGridScrollAndSelection()
        {
            // Skipped for an empty grid.
            if (DGMain.Items.Count > 0)
            {
                System.Windows.Controls.ScrollViewer scrollViewer = GetScrollbar(DGMain);
                if (scrollViewer != null)
                {
                    scrollViewer.ScrollToVerticalOffset(MainWindowViewModel.ComputersScrollTable);
                }
            }
        }

        private void DGMain_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Hands the sort arguments to ComputersViewModel through a static field, which unload
            // clears.
            ComputersViewModel.DataCollectionSortingEventArgs = e;
        }

        private void DGMain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyOperations.AnalizeDependensyType(e);
        }
    }
}
