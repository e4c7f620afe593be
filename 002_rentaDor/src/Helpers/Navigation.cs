/*
 * The main window's frame navigation, shared with the view models: MainWindow sets Service to its
 * frame's NavigationService, and Navigate opens a page by its pack URI with query.
 */
using System;
using System.Windows.Navigation;

namespace rentaDor.Helpers
{
    public static class Navigation
    {
        public static NavigationService Service { get; set; }

        public static void Navigate(string uri)
        {
            Service.Navigate(new Uri(uri, UriKind.RelativeOrAbsolute));
        }
    }
}
