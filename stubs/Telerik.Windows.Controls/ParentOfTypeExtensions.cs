/*
 * Stand-in for Telerik UI for WPF's ParentOfType extension (Telerik.Windows.Controls.dll), written
 * from its callers: the row check boxes of Page1, Page2, Page4 and pageLicenses find the grid row
 * they sit in (a GridViewRow or a WPF DataGridRow) and select that row's item.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Telerik.Windows.Controls
{
    public static class ParentOfTypeExtensions
    {
        /// <summary>
        /// The nearest element of type T above this one in the visual tree (the logical tree for an
        /// element that is not drawn), or null when there is none.
        /// </summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = element;
            do
            {
                parent = parent is Visual || parent is Visual3D
                    ? VisualTreeHelper.GetParent(parent)
                    : LogicalTreeHelper.GetParent(parent);
            } while (parent != null && !(parent is T));

            return (T)parent;
        }
    }
}
