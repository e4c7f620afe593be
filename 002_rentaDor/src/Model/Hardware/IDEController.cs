/*
 * Maps one Win32_IDEController result into a HardwareComputer with type number 10, the
 * manufacturer, name and summary, and one IdeController detail record attached. The constructor's
 * dictionary lists the properties to read, and GetDataItem looks each one up by key once the
 * values have been set.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public class IdeController : HardwareWmiClass
    {
        public IdeController()
        {
            Caption = "IDEController";
            WmiClass = "Win32_IDEController";
            // ProtocolSupported and StatusInfo use WmiUInt16ValueMapAndValues, while the rest are
            // strings. Keys must match the lookups in GetDataItem, which throw
            // KeyNotFoundException on a missing key.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {
                                { "Manufacturer", new HardwareWmiParameter(ParameterType.WmiString , "Manufacturer", true) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "ProtocolSupported", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "ProtocolSupported", true) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", true) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // Both HardwareTypeId and HardwareType_Id receive 10, and GetSummary is evaluated
            // while the parent is being built.
            DataItem = new HardwareComputer
                       {
                           HardwareTypeId = 10,
                           HardwareType_Id = 10,
                           Manufacturer = WmiParameters["Manufacturer"].Value,
                           Name = WmiParameters["Name"].Value,
                           Summary = GetSummary()
                       };
            // The detail record keeps the description, device id, protocol and status fields.
            // Manufacturer and Name are stored only on the parent item.
            DataItem.IdeControllers.Add(new Data.Model.IdeController
                                        {
                                            Description = WmiParameters["Description"].Value,
                                            DeviceID = WmiParameters["DeviceID"].Value,
                                            ProtocolSupported = WmiParameters["ProtocolSupported"].Value,
                                            Status = WmiParameters["Status"].Value,
                                            StatusInfo = WmiParameters["StatusInfo"].Value
                                        });
            return DataItem;
        }
    }
}
