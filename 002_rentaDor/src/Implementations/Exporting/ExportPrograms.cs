/*
 * Turns installed programs into rows for the shared exporter. A header row of localized titles
 * comes first, then one quoted row per program holding name, version, publisher and install count.
 */
using System.Collections.Generic;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Model;
using rentaDor.Properties;

namespace rentaDor.Implementations.Exporting
{
    public class ExportPrograms : ExportToCsv<Program>
    {
        protected override List<List<string>> Process(IList<Program> ssList)
        {

            var csvlist = new List<List<string>>();

            csvlist.Add(new List<string>
                {
                    string.Format("\"{0}\"", Resources.Software_Name),
                    string.Format("\"{0}\"", Resources.Software_Version),
                    string.Format("\"{0}\"", Resources.Software_Manufacturer),
                    string.Format("\"{0}\"", Resources.Software_Installed)
                });
           

            foreach (var value in ssList)
            {
                // CountInt fills the column titled Installed, so each row shows a count and not a
                // date or flag.
                csvlist.Add(new List<string>
                    {
                        "\"" + value.DisplayName?.Replace("\"", "\"\"") + "\"",
                        "\"" + value.DisplayVersion?.Replace("\"", "\"\"") + "\"",
                        "\"" + value.Publisher?.Replace("\"", "\"\"") + "\"",
                        "\"" + value.CountInt + "\""
                    });
            }

            return csvlist;
        }
    }
}
