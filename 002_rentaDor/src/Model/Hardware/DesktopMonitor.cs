/*
 * Maps one Win32_DesktopMonitor result into a HardwareComputer with one Monitor detail record
 * attached. The constructor lists the properties to read, each tagged with a ParameterType.
 * GetDataItem then copies each parameter's Value across by key, so it depends on those values
 * having been set first. Nothing is shared with the other hardware classes: each call replaces
 * DataItem with a new parent.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public class DesktopMonitor : HardwareWmiClass
    {
        public DesktopMonitor()
        {
            Caption = "DesktopMonitor";
            WmiClass = "Win32_DesktopMonitor";
            // MonitorManufacturer is the only entry built with the four-argument constructor,
            // which carries the extra "HardwareProperty_Manufacturer" string. Availability and
            // StatusInfo use WmiUInt16ValueMapAndValues rather than a plain number type. Keys must
            // stay in step with the lookups in GetDataItem, which throw KeyNotFoundException on a
            // missing key.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {
                                { "MonitorManufacturer", new HardwareWmiParameter(ParameterType.WmiString , "MonitorManufacturer", "HardwareProperty_Manufacturer", true) },
                                { "Availability", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "Availability", false) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "MonitorType", new HardwareWmiParameter(ParameterType.WmiString , "MonitorType", false) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "PixelsPerXLogicalInch", new HardwareWmiParameter(ParameterType.WmiUInt32 , "PixelsPerXLogicalInch", true) },
                                { "PixelsPerYLogicalInch", new HardwareWmiParameter(ParameterType.WmiUInt32 , "PixelsPerYLogicalInch", true) },
                                { "ScreenHeight", new HardwareWmiParameter(ParameterType.WmiUInt32 , "ScreenHeight", false) },
                                { "ScreenWidth", new HardwareWmiParameter(ParameterType.WmiUInt32 , "ScreenWidth", false) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", true) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // Type number 6 is set in both HardwareTypeId and HardwareType_Id. The manufacturer
            // comes from the MonitorManufacturer key, not from a key called Manufacturer.
            // GetSummary is evaluated inside this initializer, before the Monitor record is added.
            DataItem = new HardwareComputer
                       {
                           HardwareTypeId = 6,
                           HardwareType_Id = 6,
                           Manufacturer = WmiParameters["MonitorManufacturer"].Value,
                           Name = WmiParameters["Name"].Value,
                           Summary = GetSummary()
                       };
            // Screen size and pixels-per-inch values are copied as they stand, with none of the
            // GetSize rescaling used for disks. Manufacturer and Name stay on the parent only.
            DataItem.Monitors.Add(new Data.Model.Monitor
                                    {
                                        Availability = WmiParameters["Availability"].Value,
                                        Description = WmiParameters["Description"].Value,
                                        DeviceID = WmiParameters["DeviceID"].Value,
                                        MonitorType = WmiParameters["MonitorType"].Value,
                                        PixelsPerXLogicalInch = WmiParameters["PixelsPerXLogicalInch"].Value,
                                        PixelsPerYLogicalInch = WmiParameters["PixelsPerYLogicalInch"].Value,
                                        ScreenHeight = WmiParameters["ScreenHeight"].Value,
                                        ScreenWidth = WmiParameters["ScreenWidth"].Value,
                                        Status = WmiParameters["Status"].Value,
                                        StatusInfo = WmiParameters["StatusInfo"].Value
                                    });

            return DataItem;
        }
    }
}
