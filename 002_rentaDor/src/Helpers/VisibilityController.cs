/*
 * Maps the global search text to layout: non-empty text shows the global search field and removes
 * the local search's 10-unit top margin.
 */
using System.Windows;

namespace rentaDor.Helpers
{
    public class VisibilityController
    {
        public static Visibility GlobalSearchVisibilityChanger(string globalsearch)
        {
            return !string.IsNullOrEmpty(globalsearch) ? Visibility.Visible : Visibility.Collapsed;
        }

        public static Thickness LocalSearchThicknessChanger(string globalsearch)
        {
            return !string.IsNullOrEmpty(globalsearch)
                ? new Thickness(0, 0, 0, 0)
                : new Thickness(0, 10, 0, 0);
        }
    }
}
