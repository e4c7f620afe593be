/*
 * A kind of hardware read over WMI: its caption, its WMI class and parameters, and the data record
 * built from the values read.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public interface IHardwareWmiClass
    {
        string Caption { get; set; }
        string WmiClass { get; set; }
        Dictionary<string, HardwareWmiParameter> WmiParameters { get; set; }
        HardwareComputer DataItem { get; set; }
        HardwareComputer GetDataItem();
    }
}
