/*
 * Keeps shared session objects by key in the application-wide resource dictionary, where any
 * window can read them.
 */
using System.Windows;

namespace rentaDor.Helpers
{
    public class SessionResources
    {
        public static void SetResource(string resourceName, object resourceData)
        {
            // Removing first lets an existing key be overwritten, since Add fails on a duplicate
            // key.
            Application.Current.Resources.Remove(resourceName);
            Application.Current.Resources.Add(resourceName, resourceData);
        }

        public static object GetResource(string resourceName)
        {
           return Application.Current.TryFindResource(resourceName) != null ?  Application.Current.Resources[resourceName] : null;     
        }
       
    }
}
