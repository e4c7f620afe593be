/*
 * Maps one Win32_Keyboard result into a HardwareComputer with one Keyboard detail record. The
 * constructor declares the properties to read. GetDataItem copies their Values into the parent and
 * the detail record by key, so it relies on those values being set before it is called.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public class Keyboard : HardwareWmiClass
    {
        public Keyboard()
        {
            Caption = "Keyboard";
            WmiClass = "Win32_Keyboard";
            // StatusInfo here uses the single-value WmiUInt16ValueMapAndValues, as the
            // other hardware classes do.
            // NumberOfFunctionKeys is the only numeric entry.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {   
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "Layout", new HardwareWmiParameter(ParameterType.WmiString , "Layout", false) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },                                
                                { "NumberOfFunctionKeys", new HardwareWmiParameter(ParameterType.WmiUInt16 , "NumberOfFunctionKeys", true) },
                                { "PowerManagementSupported", new HardwareWmiParameter(ParameterType.WmiBoolean , "PowerManagementSupported", false) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", true) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // Type number 11. Manufacturer is the empty string because no manufacturer property is
            // in the list above.
            DataItem = new HardwareComputer
                       {
                           HardwareTypeId = 11,
                           HardwareType_Id = 11,
                           Manufacturer = "",
                           Name = WmiParameters["Name"].Value,
                           Summary = GetSummary()
                       };
             // The detail record takes the description, device id, layout, function key count,
             // power management support and status. StatusInfo is not copied into it, and Name
             // stays on the parent.
             DataItem.Keyboards.Add(new Data.Model.Keyboard
                                   {
                                       Description = WmiParameters["Description"].Value,
                                       DeviceID = WmiParameters["DeviceID"].Value,
                                       Layout = WmiParameters["Layout"].Value,
                                       NumberOfFunctionKeys = WmiParameters["NumberOfFunctionKeys"].Value,
                                       PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                                       Status = WmiParameters["Status"].Value,
                                   });
            return DataItem;
        }
    }
}
