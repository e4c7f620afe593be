/*
 * Turns network scan results into two-column rows for the shared exporter: a localized header,
 * then one quoted row per computer with its name and BDStatus.
 */
using System.Collections.Generic;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Model;
using rentaDor.Properties;

namespace rentaDor.Implementations.Exporting
{
    /// <summary>
    /// With no access modifier the class is internal, so only this assembly can create it.
    /// </summary>
    class ExportScanNet : ExportToCsv<ScanNetInfo>
    {
        protected override List<List<string>> Process(IList<ScanNetInfo> ssList)
        {

            var csvlist = new List<List<string>>();

           
            csvlist.Add(new List<string>
                {
                    string.Format("\"{0}\"", Resources.ComputerData_Name),
                    string.Format("\"{0}\"", Resources.ComputerData_IsData)
                    
                });


            foreach (var value in ssList)
            {
                // BDStatus goes under the title from ComputerData_IsData, written in its default
                // string form.
                csvlist.Add(new List<string>
                    {
                        "\"" + value.ComputerName + "\"",
                        "\"" + value.BDStatus + "\""
                    });
            }
         

            return csvlist;
        }
    }
}
