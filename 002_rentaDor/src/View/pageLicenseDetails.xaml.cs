/*
 * Licence details page. On load it takes the first two query values and passes them to a new
 * LicenseDetailsViewModel, which becomes the data context.
 */
using rentaDor.ViewModel.Details.LicenseDetails;
using System;
using System.Collections.Specialized;
using System.Web;
using System.Windows;
using System.Windows.Controls;

namespace rentaDor.View
{
    public partial class pageLicenseDetails : Page
    {
        public pageLicenseDetails()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            string license1C = "";
            string license = "";
            // Values are taken by position: the first goes to license1C and the second to license,
            // and a missing one stays empty. OriginalString keeps escaped characters, which
            // ParseQueryString then decodes.
            string src = NavigationService.CurrentSource.OriginalString;
            if (src.IndexOf('?') >= 0)
            {
                string queryStr = src.Substring(src.IndexOf('?'));

                NameValueCollection paramCollection = HttpUtility.ParseQueryString(queryStr);
                if (paramCollection.Count > 0)
                {
                    license1C = paramCollection.GetValues(0)[0];
                }
                if (paramCollection.Count > 1)
                {
                    license = paramCollection.GetValues(1)[0];
                }
            }

            this.DataContext = new LicenseDetailsViewModel(license1C, license);
        }
    }
}
