/*
 * Licence list page. On load it reads a search string and filter index from the navigation query
 * and sets a LicensesViewModel as the data context. On a later dispatcher tick it loads the data,
 * and after back navigation it restores the tile offset at once and the table offset after a
 * further delay. Offsets are kept in MainWindowViewModel's Licenses fields, sort arguments go to
 * LicensesViewModel through a static field, and IsHistoryStep decides whether the query search and
 * the offsets are used.
 */
using rentaDor.Model;
using rentaDor.ViewModel;
using System;
using System.Collections.Specialized;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using rentaDor.Helpers;

namespace rentaDor.View
{
    public partial class pageLicenses : System.Windows.Controls.Page
    {
        public pageLicenses()
        {
            InitializeComponent();
            MainGrid.Visibility = Visibility.Hidden;
        }

        private void ThisIsCalledWhenPropertyIsChanged(object sender, EventArgs e)
        {
            if (MainWindowViewModel.IsHistoryStep == true)
            {
                EnqueueDelayedSettingDataGridScroll();
                MainWindowViewModel.IsHistoryStep = false;
            }
        }
        /// <summary>
        /// Установка выделенного элемента как при нажатии на чекбокс столбца двойного выделения
        /// </summary>       
        private void RowCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Walks up from the clicked checkbox to its DataGridRow and selects that row's licence.
            DataGridRow row = ((System.Windows.Controls.CheckBox)sender).ParentOfType<DataGridRow>();
            if (row != null)
            {
                DGMain.SelectedItem = row.Item as rentaDor.Data.Model.LicenseInfo;
            }
        }
        private void ScrollLBDivision_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel motion scrolls the tiles sideways: a notch up (Delta 120) at offset 200 moves
            // to 80. Marking the event handled stops further wheel handling.
            ScrollLBDivision.ScrollToHorizontalOffset(ScrollLBDivision.HorizontalOffset - e.Delta);
            e.Handled = true;
        }
        /// <summary>
        /// Получить вложенный элемент Scrollbar
        /// </summary>       
        private static ScrollViewer GetScrollbar(DependencyObject dep)
        {
            // Depth-first search below dep that returns the first ScrollViewer found, or null. Dep
            // itself is not tested.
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
            // The 100 ms delay lets the grid lay out freshly loaded rows before the saved vertical
            // offset is applied; the timer stops on its first tick.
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
            // Nothing is scrolled when the grid has no items.
            if (DGMain.Items.Count > 0)
            {
                System.Windows.Controls.ScrollViewer scrollViewer = GetScrollbar(DGMain);
                if (scrollViewer != null)
                {
                    scrollViewer.ScrollToVerticalOffset(MainWindowViewModel.LicensesScrollTable);
                }
            }
        }

        private void DGMain_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Stores the sort arguments in a static field of LicensesViewModel.
            LicensesViewModel.DataCollectionSortingEventArgs = e;
        }

        private void DGMain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyOperations.AnalizeDependensyType(e);
        }
        private void PageLicenses_Loaded(object sender, RoutedEventArgs e)
        {
            string globalsearch = "";
            int filterIndex = 0;
            string src = NavigationService.CurrentSource.ToString();
            if (src.IndexOf('?') >= 0)
            {
                string queryStr = src.Substring(src.IndexOf('?'));

                NameValueCollection paramCollection = HttpUtility.ParseQueryString(queryStr);
                // Parameters are read by position. With ?s=net&f=1&x=0 the count is 3, giving
                // globalsearch "net" and filterIndex 1, and with a single parameter only the
                // search is taken. A non-numeric second value makes Convert.ToInt32 throw.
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

            // Outside a history step the query search is discarded, so the list loads unfiltered.
            if (MainWindowViewModel.IsHistoryStep == false)
            {
                globalsearch = "";
            }

            LicensesViewModel vm = new LicensesViewModel(globalsearch, filterIndex);
            LicensesViewModel.CurrentFilterIndex = filterIndex;
            DataContext = vm;
            MainGrid.Visibility = Visibility.Visible;

            // The 1 ms timer defers loading to a later dispatcher pass, after the now visible page
            // has been laid out.
            var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1) };
            timer.Tick += (sender01, args) =>
            {
                timer.Stop();
                vm.DataCollectionLoad(globalsearch);
                // After restoring, the flag is reset so the restore happens only once per history
                // step.
                if (MainWindowViewModel.IsHistoryStep == true)
                {
                    ScrollLBDivision.ScrollToHorizontalOffset(MainWindowViewModel.LicensesScrollTiles);
                    EnqueueDelayedSettingDataGridScroll();
                    MainWindowViewModel.IsHistoryStep = false;
                }
            };
            timer.Start();
        }

        private void PageLicenses_Unloaded(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.LicensesScrollTiles = ScrollLBDivision.HorizontalOffset;
            ScrollViewer scrollViewer = GetScrollbar(DGMain);
            if (scrollViewer != null)
                MainWindowViewModel.LicensesScrollTable = scrollViewer.VerticalOffset;
            LicensesViewModel.DataCollectionSortingEventArgs = null;
        }

        public void Connect(int connectionId, object target)
        {
        }
    }
}
