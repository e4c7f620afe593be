/*
 * Works out what a double-click in a list page's grid hit: on a row it runs the page view model's
 * CommandTableMouseDoubleClick, which opens the row's details; on the header, a scroll bar or the
 * empty area it does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace rentaDor.Helpers
{
    public static class DependencyOperations
    {
        public static void AnalizeDependensyType(MouseButtonEventArgs e)
        {
            var dependency = e.OriginalSource as DependencyObject;
            while (dependency != null && !(dependency is DataGridRow))
            {
                if (dependency is DataGridColumnHeader || dependency is ScrollBar)
                    return;
                dependency = dependency is Visual ? VisualTreeHelper.GetParent(dependency) : LogicalTreeHelper.GetParent(dependency);
            }
            if (dependency == null)
                return;

            var grid = ItemsControl.ItemsControlFromItemContainer(dependency);
            var pageViewModel = grid?.DataContext;
            var command = pageViewModel?.GetType().GetProperty("CommandTableMouseDoubleClick")?.GetValue(pageViewModel) as ICommand;
            command?.Execute(((DataGridRow)dependency).Item);
        }
    }
}
