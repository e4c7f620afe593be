/*
 * Maps one Win32_LogicalDisk result into a HardwareComputer with one DiskLogical detail record.
 * The constructor declares the volume properties to read, each typed by ParameterType. GetDataItem
 * first rescales the two size values with GetSize, then builds the parent with its summary, then
 * the detail record. The rescaled values are written back into the parameter dictionary before
 * GetSummary is called, so the summary and the stored record agree on the same figures.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public class LogicalDisk : HardwareWmiClass
    {
        public LogicalDisk()
        {
            Caption = "LogicalDisk";
            WmiClass = "Win32_LogicalDisk";
            // Access uses WmiUInt16Values, while DriveType and MediaType use WmiUInt32Values;
            // MediaType also carries the extra "HardwareProperty_MediaTypeLogicalDrive" string.
            // Size and FreeSpace are declared WmiUInt64, matching the 64-bit byte counts WMI
            // reports for volumes. Keys read by name in GetDataItem must stay listed here.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {   
                                { "Access", new HardwareWmiParameter(ParameterType.WmiUInt16Values , "Access", false) },
                                { "Compressed", new HardwareWmiParameter(ParameterType.WmiBoolean , "Compressed", false) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "DriveType", new HardwareWmiParameter(ParameterType.WmiUInt32Values , "DriveType", true) },
                                { "FileSystem", new HardwareWmiParameter(ParameterType.WmiString , "FileSystem", true) },
                                { "Size", new HardwareWmiParameter(ParameterType.WmiUInt64 , "Size", true) },
                                { "FreeSpace", new HardwareWmiParameter(ParameterType.WmiUInt64 , "FreeSpace", true) },
                                { "MaximumComponentLength", new HardwareWmiParameter(ParameterType.WmiUInt32 , "MaximumComponentLength", false) },
                                { "MediaType", new HardwareWmiParameter(ParameterType.WmiUInt32Values , "MediaType", "HardwareProperty_MediaTypeLogicalDrive", true) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "QuotasDisabled", new HardwareWmiParameter(ParameterType.WmiBoolean , "QuotasDisabled", false) },
                                { "QuotasIncomplete", new HardwareWmiParameter(ParameterType.WmiBoolean , "QuotasIncomplete", false) },
                                { "QuotasRebuilding", new HardwareWmiParameter(ParameterType.WmiBoolean , "QuotasRebuilding", false) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", false) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) },
                                { "SupportsDiskQuotas", new HardwareWmiParameter(ParameterType.WmiBoolean , "SupportsDiskQuotas", false) },
                                { "SupportsFileBasedCompression", new HardwareWmiParameter(ParameterType.WmiBoolean , "SupportsFileBasedCompression", false) },
                                { "VolumeDirty", new HardwareWmiParameter(ParameterType.WmiBoolean , "VolumeDirty", false) },
                                { "VolumeName", new HardwareWmiParameter(ParameterType.WmiString , "VolumeName", false) },
                                { "VolumeSerialNumber", new HardwareWmiParameter(ParameterType.WmiString , "VolumeSerialNumber", true) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // FreeSpace and Size are replaced by their GetSize results with SizeEnum.GigaBytes.
            // This must happen before the HardwareComputer below is built, because GetSummary is
            // evaluated in its initializer and the detail record reads the same dictionary
            // entries.
            WmiParameters["FreeSpace"].Value = GetSize(SizeEnum.GigaBytes, WmiParameters["FreeSpace"].Value);
            WmiParameters["Size"].Value = GetSize(SizeEnum.GigaBytes, WmiParameters["Size"].Value);
            // Type number 12 in both id fields. Manufacturer is empty because no manufacturer
            // property is read for logical disks.
            DataItem = new HardwareComputer
                       {
                           HardwareTypeId = 12,
                           HardwareType_Id = 12,
                           Manufacturer = "",
                           Name = WmiParameters["Name"].Value,
                           Summary = GetSummary()
                       };
            // Size is stored under DiskSize, and SupportsFileBasedCompression under the model's
            // SupportsFileBaseComprassion property as spelled there. FreeSpace and DiskSize hold
            // the rescaled values, while MaximumComponentLength and Name are not part of this
            // record.
            DataItem.DiskLogicals.Add(new DiskLogical
                                  {
                                      Access = WmiParameters["Access"].Value,
                                      Compressed = WmiParameters["Compressed"].Value,
                                      Description = WmiParameters["Description"].Value,
                                      DeviceID = WmiParameters["DeviceID"].Value,
                                      DriveType = WmiParameters["DriveType"].Value,
                                      FileSystem = WmiParameters["FileSystem"].Value,
                                      FreeSpace = WmiParameters["FreeSpace"].Value,
                                      MediaType = WmiParameters["MediaType"].Value,
                                      QuotasDisabled = WmiParameters["QuotasDisabled"].Value,
                                      QuotasIncomplete = WmiParameters["QuotasIncomplete"].Value,
                                      QuotasRebuilding = WmiParameters["QuotasRebuilding"].Value,
                                      DiskSize = WmiParameters["Size"].Value,
                                      Status = WmiParameters["Status"].Value,
                                      StatusInfo = WmiParameters["StatusInfo"].Value,
                                      SupportsDiskQuotas = WmiParameters["SupportsDiskQuotas"].Value,
                                      SupportsFileBaseComprassion = WmiParameters["SupportsFileBasedCompression"].Value,
                                      VolumeDirty = WmiParameters["VolumeDirty"].Value,
                                      VolumeName = WmiParameters["VolumeName"].Value,
                                      VolumeSerialNumber = WmiParameters["VolumeSerialNumber"].Value
                                  });
            // Returns the single parent item. Unlike DiskDrive, nothing is added to a shared
            // collection.
            return DataItem;
        }
    }
}
