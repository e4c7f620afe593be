/*
 * Turns licenses into rows for the shared exporter. A header row of four localized titles comes
 * first, then one row per license in the sorted order received, with every cell in double quotes.
 */
using System.Collections.Generic;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Data.Model;
using rentaDor.Properties;

namespace rentaDor.Implementations.Exporting
{
    public class ExportLicenses : ExportToCsv<LicenseInfo>
    {
        protected override List<List<string>> Process(IList<LicenseInfo> ssList)
        {

            var csvlist = new List<List<string>>();

            
            csvlist.Add(new List<string>
            {
                string.Format("\"{0}\"", Resources.LicenseData_Name),
                string.Format("\"{0}\"", Resources.LicenseData_ActivationDate),
                string.Format("\"{0}\"", Resources.LicenseData_ExpirationDate),
                string.Format("\"{0}\"", Resources.LicenseData_QuantityRights),
            });
           

            foreach (var license in ssList)
            {
                // Only the exact text "Perpetual" becomes the localized label. Any other
                // expiration string, empty or dated, passes through unchanged.
                var expirationDate = license.ExpirationDateString == "Perpetual" ? Resources.LicenseData_Perpetual : license.ExpirationDateString;

                // With string concatenation, a null field gives an empty pair of quotes and does
                // not throw.
                csvlist.Add(new List<string>
                {
                    "\"" + license.NameForCustom + "\"",
                    "\"" + license.DateStartCustom + "\"",
                    "\"" + expirationDate + "\"",
                    "\"" + license.NumberRightsCustom + "\""
                });
            }

            return csvlist;
        }
    }
}
