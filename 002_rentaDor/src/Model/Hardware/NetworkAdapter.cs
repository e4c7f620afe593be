/*
 * Maps one Win32_NetworkAdapter result into a HardwareComputer with one NetworkAdapter detail
 * record. The constructor lists the adapter properties with their ParameterType. GetDataItem
 * copies each Value across by key without converting any of them, so Speed and TimeOfLastReset
 * reach the record in whatever form their parameters hold. No state is shared with the other
 * hardware classes, and each call replaces DataItem with a new parent.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public class NetworkAdapter : HardwareWmiClass
    {
        public NetworkAdapter()
        {
            Caption = "NetworkAdapter";
            WmiClass = "Win32_NetworkAdapter";
            // Index, InterfaceIndex and Speed are built with the four-argument constructor and
            // carry extra strings. TimeOfLastReset is the only WmiDateTime entry, and Speed is
            // WmiUInt64. A key read in GetDataItem that is missing here throws
            // KeyNotFoundException, and a key listed twice makes this initializer throw when the
            // object is built.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {
                                { "Manufacturer", new HardwareWmiParameter(ParameterType.WmiString , "Manufacturer", true) },
                                { "AdapterType", new HardwareWmiParameter(ParameterType.WmiString , "AdapterType", true) },
                                { "Availability", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "Availability", false) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "GUID", new HardwareWmiParameter(ParameterType.WmiString , "GUID", false) },
                                { "Index", new HardwareWmiParameter(ParameterType.WmiUInt32 , "Index","HardwareProperty_IndexNetworkAdapter", true) },
                                { "Installed", new HardwareWmiParameter(ParameterType.WmiBoolean , "Installed", false) },
                                { "InterfaceIndex", new HardwareWmiParameter(ParameterType.WmiUInt32 , "InterfaceIndex","HardwareProperty_IndexInterface", false) },
                                { "MACAddress", new HardwareWmiParameter(ParameterType.WmiString , "MACAddress", true) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "NetConnectionID", new HardwareWmiParameter(ParameterType.WmiString , "NetConnectionID", false) },
                                { "NetConnectionStatus", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "NetConnectionStatus", false) },
                                { "NetEnabled", new HardwareWmiParameter(ParameterType.WmiBoolean , "NetEnabled", false) },
                                { "PhysicalAdapter", new HardwareWmiParameter(ParameterType.WmiBoolean , "PhysicalAdapter", false) },
                                { "PowerManagementSupported", new HardwareWmiParameter(ParameterType.WmiBoolean , "PowerManagementSupported", false) },
                                { "ProductName", new HardwareWmiParameter(ParameterType.WmiString , "ProductName", false) },
                                { "ServiceName", new HardwareWmiParameter(ParameterType.WmiString , "ServiceName", true) },
                                { "Speed", new HardwareWmiParameter(ParameterType.WmiUInt64 , "Speed","HardwareProperty_SpeedNetworkAdapter", true) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", true) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) },
                                { "TimeOfLastReset", new HardwareWmiParameter(ParameterType.WmiDateTime , "TimeOfLastReset", false) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // Type number 13 in both id fields. Manufacturer and Name are taken straight from the
            // WMI values, and the summary is computed before the detail record exists.
            DataItem = new HardwareComputer
            {
                HardwareTypeId = 13,
                HardwareType_Id = 13,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            
            // Two model properties are named differently from their keys: GUID is stored as Guid,
            // and PowerManagementSupported as PowerManagementSupport. MACAddress, Index and
            // InterfaceIndex are copied as they stand. NetConnectionStatus is in the dictionary
            // but is not assigned here, while NetConnectionID is.
            DataItem.NetworkAdapters.Add(new Data.Model.NetworkAdapter
                                         {
                                             Availability = WmiParameters["Availability"].Value,
                                             Description = WmiParameters["Description"].Value,
                                             DeviceID = WmiParameters["DeviceID"].Value,
                                             Guid = WmiParameters["GUID"].Value,
                                             Index = WmiParameters["Index"].Value,
                                             Installed = WmiParameters["Installed"].Value,
                                             InterfaceIndex = WmiParameters["InterfaceIndex"].Value,
                                             MACAddress = WmiParameters["MACAddress"].Value,
                                             NetConnectionID = WmiParameters["NetConnectionID"].Value,
                                             NetEnabled = WmiParameters["NetEnabled"].Value,
                                             PhysicalAdapter = WmiParameters["PhysicalAdapter"].Value,
                                             PowerManagementSupport = WmiParameters["PowerManagementSupported"].Value,
                                             ProductName = WmiParameters["ProductName"].Value,
                                             ServiceName = WmiParameters["ServiceName"].Value,
                                             Speed = WmiParameters["Speed"].Value,
                                             Status = WmiParameters["Status"].Value,
                                             StatusInfo = WmiParameters["StatusInfo"].Value,
                                             TimeOfLastReset = WmiParameters["TimeOfLastReset"].Value
                                         });

            // Returns the parent; the adapter record can be reached only through its
            // NetworkAdapters collection.
            return DataItem;
        }
    }
}
