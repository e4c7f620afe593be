/*
 * Turns computers into rows for the shared exporter. The first row holds the localized column
 * titles and each later row holds one computer, in the order received. Every cell is wrapped in
 * double quotes.
 */
using System.Collections.Generic;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Model;
using rentaDor.Properties;

namespace rentaDor.Implementations.Exporting
{
    public class ExportComputers : ExportToCsv<Computer>
    {
        protected override List<List<string>> Process(IList<Computer> ssList)
        {

            var csvlist = new List<List<string>>();

            // These six titles must stay in the same order as the six values in each data row
            // below.
            csvlist.Add(new List<string>
            {
                string.Format("\"{0}\"", Resources.ComputerData_Name),
                string.Format("\"{0}\"", Resources.DashBoard_LastInventorised),
                string.Format("\"{0}\"", Resources.ComputerData_OsName),
                string.Format("\"{0}\"", Resources.ComputerData_OsVersion),
                string.Format("\"{0}\"", Resources.ComputerData_OsManufacturer),
                string.Format("\"{0}\"", Resources.ComputerData_Mac)
            });
           

            foreach (var value in ssList)
            {
                // string.Format writes a null property as an empty quoted cell. Other values use
                // their default string form, so the scan time follows the current culture.
                csvlist.Add(new List<string>
                {
                    string.Format("\"{0}\"", value.Name),
                    string.Format("\"{0}\"", value.ScanPoDateTime), 
                    string.Format("\"{0}\"", value.OSName),
                    string.Format("\"{0}\"", value.OSVersion),
                    string.Format("\"{0}\"", value.OSPublisher),
                    string.Format("\"{0}\"", value.MacAddress)
                });
            }

            return csvlist;
        }
    }
}
