/*
 * Stand-in for Telerik UI for WPF's RadGridView and GridViewRow (Telerik.Windows.Controls.GridView.dll),
 * written from rentaDor's callers: Page5 shows a division's rows in a telerik:RadGridView, and the row
 * check boxes of Page1 and Page4 find their row (a DataGridRow, a GridViewRow) with ParentOfType and
 * select its Item. The grid is a WPF DataGrid whose rows are GridViewRows.
 */
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadGridView : DataGrid
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridView.GridViewRow();
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// One row of a RadGridView; Item is the data item it shows.
    /// </summary>
    public class GridViewRow : DataGridRow
    {
    }
}
