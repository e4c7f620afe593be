/*
 * Describes, for ten Win32 device classes, which WMI properties to collect and how to turn one
 * filled-in instance into a stored HardwareComputer entry. Each subclass of HardwareWmiClass sets
 * up its state in the constructor: Caption, the WMI class name, and a dictionary of
 * HardwareWmiParameter entries keyed by property name. GetDataItem later reads the Value of those
 * entries. It builds a HardwareComputer with a fixed type number, a name and the inherited
 * GetSummary text, and most classes also attach one detail row from rentaDor.Data.Model. The
 * dictionary is the only state the two steps share, so every key GetDataItem reads must be present
 * in the constructor's dictionary.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    /// <summary>
    /// Reads Win32_NetworkAdapterConfiguration, which WMI returns once per adapter configuration.
    /// Unlike the other classes here, it yields only the top-level HardwareComputer entry and
    /// attaches no detail row.
    /// </summary>
    public class NetworkAdapterConfiguration : HardwareWmiClass
    {
        /// <summary>
        /// Only declares what to collect; nothing is queried here, so every Value keeps whatever
        /// the HardwareWmiParameter constructor gives it until the parameters are filled.
        /// </summary>
        public NetworkAdapterConfiguration()
        {
            Caption = "NetworkAdapterConfiguration";
            // Spelled exactly as the class is named in WMI, because it names the class whose
            // properties the entries below describe; Caption is the same text without the Win32_
            // prefix.
            WmiClass = "Win32_NetworkAdapterConfiguration";
            // GetDataItem reads keys through the dictionary indexer, so a key renamed or removed
            // here makes that lookup throw KeyNotFoundException, and a repeated key makes the
            // initializer's Add throw ArgumentException when the object is constructed. Index and
            // InterfaceIndex use the four-argument constructor, which carries an extra
            // HardwareProperty_ key string next to the WMI property name. DHCPLeaseExpires and
            // DHCPLeaseObtained are WMI DATETIME values, hence WmiDateTime.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Caption", new HardwareWmiParameter
                    (ParameterType.WmiString, "Caption", false) },
                { "Description", new HardwareWmiParameter
                    (ParameterType.WmiString, "Description", false) },
                { "DHCPEnabled", new HardwareWmiParameter
                    (ParameterType.WmiBoolean, "DHCPEnabled", false) },
                { "DHCPLeaseExpires", new HardwareWmiParameter
                    (ParameterType.WmiDateTime, "DHCPLeaseExpires", false) },
                { "DHCPLeaseObtained", new HardwareWmiParameter
                    (ParameterType.WmiDateTime, "DHCPLeaseObtained", false) },
                { "DHCPServer", new HardwareWmiParameter
                    (ParameterType.WmiString, "DHCPServer", false) },
                { "DNSDomain", new HardwareWmiParameter
                    (ParameterType.WmiString, "DNSDomain", false) },
                {"Index", new HardwareWmiParameter
                    (ParameterType.WmiUInt32, "Index", "HardwareProperty_IndexNetworkAdapterConfiguration", false) },
                {"InterfaceIndex", new HardwareWmiParameter
                    (ParameterType.WmiUInt32, "InterfaceIndex", "HardwareProperty_IndexInterface", false) }, 
                { "IPConnectionMetric", new HardwareWmiParameter
                    (ParameterType.WmiUInt32, "IPConnectionMetric", false) },
                { "IPEnabled", new HardwareWmiParameter
                    (ParameterType.WmiBoolean, "IPEnabled", false) },
                { "IPFilterSecurityEnabled", new HardwareWmiParameter
                    (ParameterType.WmiBoolean, "IPFilterSecurityEnabled", false) },
                { "IPPortSecurityEnabled", new HardwareWmiParameter
                    (ParameterType.WmiBoolean, "IPPortSecurityEnabled", false) },
                { "MACAddress", new HardwareWmiParameter
                    (ParameterType.WmiString, "MACAddress", false) },
                {"ServiceName", new HardwareWmiParameter
                    (ParameterType.WmiString, "ServiceName", false) },
                { "SettingID", new HardwareWmiParameter
                    (ParameterType.WmiString, "SettingID", false) },
                { "TcpipNetbiosOptions", new HardwareWmiParameter
                    (ParameterType.WmiUInt32Values, "TcpipNetbiosOptions", false) },
                { "TcpWindowSize", new HardwareWmiParameter
                    (ParameterType.WmiUInt16, "TcpWindowSize", false) }
            };
        }


        /// <summary>
        /// Builds the entry from whatever Value each parameter holds when called, so the result is
        /// meaningful only after the parameters have been filled from an adapter instance. Only
        /// Description is read in this class. It becomes the entry's Name, and Manufacturer is left
        /// empty because no manufacturer property is collected.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Assigns the inherited DataItem rather than a local, so each call replaces the
            // previous entry and the caller can read it through that member as well as from the
            // return value. HardwareTypeId and HardwareType_Id always receive the same number in
            // every class here, 14 in this one; change both together.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 14,
                HardwareType_Id = 14,
                Manufacturer = "",
                Name = WmiParameters["Description"].Value,
                Summary = GetSummary()
            };

            // Returns the same reference just stored in DataItem, with no child rows added.
            return DataItem;
        }
    }

    /// <summary>
    /// Reads Win32_PhysicalMemory, one instance per installed module. It is the only class here
    /// that rewrites a collected value before building the entry.
    /// </summary>
    public class PhysicalMemory : HardwareWmiClass
    {
        /// <summary>
        /// Declares the module properties; Speed uses the four-argument form with its own
        /// HardwareProperty_ key string, as Index and InterfaceIndex do for network configuration.
        /// </summary>
        public PhysicalMemory()
        {
            Caption = "PhysicalMemory";
            WmiClass = "Win32_PhysicalMemory";
            // Capacity is declared WmiUInt64 because WMI reports module size as a 64-bit byte
            // count. Any module of 4 GiB or more already exceeds the UInt32 range, for example
            // 4294967296 bytes. FormFactor, MemoryType and TypeDetail are numeric codes, hence the
            // Values kinds.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Manufacturer",   new HardwareWmiParameter(ParameterType.WmiString, "Manufacturer",   true) },
                { "BankLabel", new HardwareWmiParameter(ParameterType.WmiString, "BankLabel", false) },
                { "Capacity",    new HardwareWmiParameter(ParameterType.WmiUInt64,"Capacity",   true) },
                { "DataWidth", new HardwareWmiParameter(ParameterType.WmiUInt16, "DataWidth", false) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "DeviceLocator", new HardwareWmiParameter(ParameterType.WmiString, "DeviceLocator", false) },
                { "FormFactor", new HardwareWmiParameter(ParameterType.WmiUInt16Values, "FormFactor", true) },
                { "InterleaveDataDepth", new HardwareWmiParameter(ParameterType.WmiUInt16, "InterleaveDataDepth", false) },
                { "InterleavePosition", new HardwareWmiParameter(ParameterType.WmiUInt32, "InterleavePosition", false) },
                { "MemoryType", new HardwareWmiParameter(ParameterType.WmiUInt16Values, "MemoryType", false) },
                { "Model", new HardwareWmiParameter(ParameterType.WmiString, "Model", false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "PartNumber",  new HardwareWmiParameter(ParameterType.WmiString, "PartNumber", true) },
                { "PositionInRow", new HardwareWmiParameter(ParameterType.WmiUInt32, "PositionInRow",  true) },
                { "SerialNumber", new HardwareWmiParameter(ParameterType.WmiString, "SerialNumber", true) },
                {"Speed", new HardwareWmiParameter(ParameterType.WmiUInt32, "Speed", "HardwareProperty_SpeedPhysicalMemory", true) },
                {"Status", new HardwareWmiParameter(ParameterType.WmiString, "Status", true) },
                { "Tag", new HardwareWmiParameter(ParameterType.WmiString, "Tag", false) },
                { "TotalWidth", new HardwareWmiParameter(ParameterType.WmiUInt16, "TotalWidth", false) },
                { "TypeDetail", new HardwareWmiParameter(ParameterType.WmiUInt16Values, "TypeDetail", false) },
                { "Version", new HardwareWmiParameter(ParameterType.WmiString, "Version", true) }
            };
        }

        /// <summary>
        /// Keeps a fixed order: Capacity is converted first, then the entry and its summary are
        /// built, then the detail row is attached. This way the summary and the memory row both see
        /// the converted figure and never the raw byte count.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Overwrites the dictionary entry itself with the result of the inherited GetSize for
            // megabytes. Anything that reads Capacity after this line receives the converted
            // value, and that includes a second call to GetDataItem on the same object.
            WmiParameters["Capacity"].Value = GetSize(SizeEnum.MegaBytes, WmiParameters["Capacity"].Value);

            // The entry takes Manufacturer and Name from the module itself, with type number 16;
            // GetSummary runs here, after the Capacity rewrite above.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 16,
                HardwareType_Id = 16,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The fully qualified type name is needed because this namespace declares its own
            // PhysicalMemory class, and an unqualified name would resolve to that one. The row
            // goes into the PhysicalMemories collection of the new entry; nothing here assigns
            // that collection, so HardwareComputer must supply it when constructed.
            DataItem.PhysicalMemories.Add(new rentaDor.Data.Model.PhysicalMemory() {
                BankLabel = WmiParameters["BankLabel"].Value,
                Capacity = WmiParameters["Capacity"].Value,
                DataWidth = WmiParameters["DataWidth"].Value,
                Description = WmiParameters["Description"].Value,
                DeviceLocator = WmiParameters["DeviceLocator"].Value,
                FormFactor = WmiParameters["FormFactor"].Value,
                InterleaveDataDepth = WmiParameters["InterleaveDataDepth"].Value,
                InterleavePosition = WmiParameters["InterleavePosition"].Value,
                MemoryType = WmiParameters["MemoryType"].Value,
                Model = WmiParameters["Model"].Value,
                PartNumber = WmiParameters["PartNumber"].Value,
                PositionInRow = WmiParameters["PositionInRow"].Value,
                SerialNumber = WmiParameters["SerialNumber"].Value,
                Speed = WmiParameters["Speed"].Value,
                Status = WmiParameters["Status"].Value,
                Tag = WmiParameters["Tag"].Value,
                TypeDetail = WmiParameters["TypeDetail"].Value,
                Version = WmiParameters["Version"].Value
            });

            // The returned entry carries exactly one PhysicalMemory row per call.
            return DataItem;
        }
    }

    /// <summary>
    /// Reads Win32_PointingDevice, such as mice and touchpads, and stores one PointingDevice row
    /// under an entry with type number 17.
    /// </summary>
    public class PointingDevice : HardwareWmiClass
    {
        /// <summary>
        /// Declares nine properties, of which HardwareType is collected but never read by
        /// GetDataItem.
        /// </summary>
        public PointingDevice()
        {
            Caption = "PointingDevice";
            WmiClass = "Win32_PointingDevice";
            // DeviceInterface and PointingType are numeric codes in WMI, so they are tagged
            // WmiUInt16ValueMapAndValues rather than plain WmiUInt16. PowerManagementSupported is
            // a WMI Boolean.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Manufacturer",  new HardwareWmiParameter(ParameterType.WmiString,"Manufacturer",   true) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "DeviceID",  new HardwareWmiParameter(ParameterType.WmiString,"DeviceID",   false) },
                { "DeviceInterface", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "DeviceInterface", true) },
                { "HardwareType",  new HardwareWmiParameter(ParameterType.WmiString,"HardwareType",   false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "PointingType", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "PointingType", false) },
                { "PowerManagementSupported", new HardwareWmiParameter(ParameterType.WmiBoolean, "PowerManagementSupported", true) },
                {"Status", new HardwareWmiParameter(ParameterType.WmiString, "Status", true) }
            };
        }

        /// <summary>
        /// Reads Manufacturer, Name and six detail properties from the filled parameters; like
        /// every GetDataItem here, it assumes the constructor's keys are still present.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Manufacturer is collected for pointing devices, so unlike the network and printer
            // entries it is not left empty.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 17,
                HardwareType_Id = 17,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // StatusInfo has no dictionary entry in this class, so the row stores an empty string
            // instead of attempting a lookup that would throw KeyNotFoundException.
            DataItem.PointingDevices.Add(new rentaDor.Data.Model.PointingDevice() {
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                DeviceInterface = WmiParameters["DeviceInterface"].Value,
                PointingType = WmiParameters["PointingType"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = ""
            });

            // Returns the entry with its single PointingDevice row attached.
            return DataItem;
        }
    }

    /// <summary>
    /// Reads Win32_Printer, which has one instance per printer queue, local or network, and stores
    /// one Printer row under an entry with type number 18.
    /// </summary>
    public class Printer : HardwareWmiClass
    {
        /// <summary>
        /// Declares the largest property set in this file. Most entries map one-to-one onto
        /// properties of the Printer data row.
        /// </summary>
        public Printer()
        {
            Caption = "Printer";
            WmiClass = "Win32_Printer";
            // PaperSizesSupported and PaperTypesAvailable are array properties in WMI, hence the
            // Array types. PrinterState is a 32-bit coded value, while PrinterStatus,
            // ExtendedPrinterStatus and StatusInfo are 16-bit codes with value maps. The two
            // resolutions are 32-bit counts.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                {"Default", new HardwareWmiParameter(ParameterType.WmiBoolean, "Default", false) },
                { "DefaultPriority", new HardwareWmiParameter(ParameterType.WmiUInt32, "DefaultPriority", false) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString, "DeviceID", false) },
                { "Direct", new HardwareWmiParameter(ParameterType.WmiBoolean, "Direct", false) },
                { "DriverName", new HardwareWmiParameter(ParameterType.WmiString, "DriverName", false) },
                { "EnableBIDI", new HardwareWmiParameter(ParameterType.WmiBoolean, "EnableBIDI", false) },
                { "ExtendedDetectedErrorState", new HardwareWmiParameter(ParameterType.WmiUInt16Values, "ExtendedDetectedErrorState", false) },
                { "ExtendedPrinterStatus", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "ExtendedPrinterStatus", false) },
                { "Hidden", new HardwareWmiParameter(ParameterType.WmiBoolean, "Hidden", false) },
                { "HorizontalResolution", new HardwareWmiParameter(ParameterType.WmiUInt32, "HorizontalResolution", true) },
                { "VerticalResolution", new HardwareWmiParameter(ParameterType.WmiUInt32, "VerticalResolution", true) },
                { "Local", new HardwareWmiParameter(ParameterType.WmiBoolean, "Local", false) },
                { "Location", new HardwareWmiParameter(ParameterType.WmiString, "Location", false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "Network", new HardwareWmiParameter(ParameterType.WmiBoolean, "Network", true) },
                { "PaperSizesSupported", new HardwareWmiParameter(ParameterType.WmiArrayUInt16Values, "PaperSizesSupported", false) },
                { "PaperTypesAvailable", new HardwareWmiParameter(ParameterType.WmiArrayString, "PaperTypesAvailable", false) },
                { "PortName", new HardwareWmiParameter(ParameterType.WmiString, "PortName", false) },
                {"PowerManagementSupported", new HardwareWmiParameter(ParameterType.WmiString, "PowerManagementSupported", false) },
                { "PrinterState", new HardwareWmiParameter(ParameterType.WmiUInt32Values, "PrinterState", false) },
                { "PrinterStatus", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "PrinterStatus", false) },
                { "PrintJobDataType", new HardwareWmiParameter(ParameterType.WmiString, "PrintJobDataType", false) },
                { "PrintProcessor", new HardwareWmiParameter(ParameterType.WmiString, "PrintProcessor", false) },
                { "Priority", new HardwareWmiParameter(ParameterType.WmiUInt32, "Priority", false) },
                { "Published", new HardwareWmiParameter(ParameterType.WmiBoolean, "Published", false) },
                { "Queued", new HardwareWmiParameter(ParameterType.WmiBoolean, "Queued", false) },
                { "RawOnly", new HardwareWmiParameter(ParameterType.WmiBoolean, "RawOnly", false) },
                { "ServerName", new HardwareWmiParameter(ParameterType.WmiString, "ServerName", false) },
                { "Shared", new HardwareWmiParameter(ParameterType.WmiBoolean, "Shared", false) },
                { "ShareName", new HardwareWmiParameter(ParameterType.WmiString, "ShareName", false) },
                { "SpoolEnabled", new HardwareWmiParameter(ParameterType.WmiBoolean, "SpoolEnabled", false) },
                {"Status", new HardwareWmiParameter(ParameterType.WmiString, "Status", false) },
                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false) },
                { "WorkOffline", new HardwareWmiParameter(ParameterType.WmiBoolean, "WorkOffline", true) }
            };
        }


        /// <summary>
        /// No manufacturer property is collected for printers, so Manufacturer is stored as an
        /// empty string; Name is the queue name WMI reports.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 18 goes into both type-id fields, and the inherited GetSummary supplies
            // the summary text.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 18,
                HardwareType_Id = 18,
                Manufacturer = "",
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The fully qualified name is needed because this namespace declares its own Printer
            // class. Each key read here must exist in the constructor's dictionary, or the lookup
            // throws at run time, since the compiler does not check dictionary keys.
            DataItem.Printers.Add(new rentaDor.Data.Model.Printer() {
                Default = WmiParameters["Default"].Value,
                DefaultPriority = WmiParameters["DefaultPriority"].Value,
                Description =WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                Direct = WmiParameters["Direct"].Value,
                DriverName = WmiParameters["DriverName"].Value,
                EnableBIDI = WmiParameters["EnableBIDI"].Value,
                ExtendedDetectedErrorState = WmiParameters["ExtendedDetectedErrorState"].Value,
                ExtendedPrinterStatus = WmiParameters["ExtendedPrinterStatus"].Value,
                Hidden = WmiParameters["Hidden"].Value,
                HorizontalResolution = WmiParameters["HorizontalResolution"].Value,
                Local = WmiParameters["Local"].Value,
                Location = WmiParameters["Location"].Value,
                Network = WmiParameters["Network"].Value,
                PaperTypesAvailable = WmiParameters["PaperTypesAvailable"].Value,
                PortName = WmiParameters["PortName"].Value,
                PrinterState = WmiParameters["PrinterState"].Value,
                PrinterStatus = WmiParameters["PrinterStatus"].Value,
                PrintJobDataType = WmiParameters["PrintJobDataType"].Value,
                PrintProcessor = WmiParameters["PrintProcessor"].Value,
                Priority =WmiParameters["Priority"].Value,
                Queued = WmiParameters["Queued"].Value,
                RawOnly =WmiParameters["RawOnly"].Value,
                ServerName = WmiParameters["ServerName"].Value,
                SpoolEnabled = WmiParameters["SpoolEnabled"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                VerticalResolution = WmiParameters["VerticalResolution"].Value,
                WorkOffline = WmiParameters["WorkOffline"].Value,
                PointingType =WmiParameters["PortName"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value
            });

            // Returns the entry with one Printer row attached.
            return DataItem;
        }
    }

    /// <summary>
    /// Reads Win32_Processor, which WMI reports once per physical processor package rather than per
    /// core. Core and thread counts therefore come from NumberOfCores and
    /// NumberOfLogicalProcessors. The entry uses type number 19.
    /// </summary>
    public class Processor : HardwareWmiClass
    {
        /// <summary>
        /// Declares the processor properties; Level uses the four-argument form with the
        /// HardwareProperty_LevelProcessor key string.
        /// </summary>
        public Processor()
        {
            Caption = "Processor";
            WmiClass = "Win32_Processor";
            // WMI reports clock speeds in megahertz and cache sizes in kilobytes, and the values
            // are collected as reported. Architecture, Availability, Family, ProcessorType,
            // StatusInfo and UpgradeMethod are coded values that carry value maps.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Manufacturer",  new HardwareWmiParameter(ParameterType.WmiString,"Manufacturer",   true) },
                { "AddressWidth", new HardwareWmiParameter(ParameterType.WmiUInt16, "AddressWidth", false) },
                { "Architecture", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Architecture", true) },
                { "Availability", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Availability", false) },
                {"CpuStatus", new HardwareWmiParameter(ParameterType.WmiUInt16Values, "CpuStatus", true) },
                { "CurrentClockSpeed", new HardwareWmiParameter(ParameterType.WmiUInt32, "CurrentClockSpeed", true) },
                { "CurrentVoltage", new HardwareWmiParameter(ParameterType.WmiUInt16, "CurrentVoltage", false) },
                { "DataWidth", new HardwareWmiParameter(ParameterType.WmiUInt16, "DataWidth", false) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "DeviceID",  new HardwareWmiParameter(ParameterType.WmiString,"DeviceID",   false) },
                { "ExtClock", new HardwareWmiParameter(ParameterType.WmiUInt32, "ExtClock", false) },
                { "Family", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Family", true) },
                { "L2CacheSize", new HardwareWmiParameter(ParameterType.WmiUInt32, "L2CacheSize", true) },
                { "L2CacheSpeed", new HardwareWmiParameter(ParameterType.WmiUInt32, "L2CacheSpeed", false) },
                { "L3CacheSize", new HardwareWmiParameter(ParameterType.WmiUInt32, "L3CacheSize", true) },
                { "L3CacheSpeed", new HardwareWmiParameter(ParameterType.WmiUInt32, "L3CacheSpeed", false) },
                {"Level", new HardwareWmiParameter(ParameterType.WmiUInt16, "Level", "HardwareProperty_LevelProcessor", false) },
                { "MaxClockSpeed", new HardwareWmiParameter(ParameterType.WmiUInt32, "MaxClockSpeed", false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "NumberOfCores", new HardwareWmiParameter(ParameterType.WmiUInt32, "NumberOfCores", true) },
                { "NumberOfLogicalProcessors", new HardwareWmiParameter(ParameterType.WmiUInt32, "NumberOfLogicalProcessors", true) },
                {"PowerManagementSupported",  new HardwareWmiParameter(ParameterType.WmiBoolean,"PowerManagementSupported",   false) },
                { "ProcessorId", new HardwareWmiParameter(ParameterType.WmiString, "ProcessorId", false) },
                {"ProcessorType",  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues,"ProcessorType",   false) },
                {"Revision", new HardwareWmiParameter(ParameterType.WmiUInt16, "Revision", false) },
                { "Role", new HardwareWmiParameter(ParameterType.WmiString, "Role",   false) },
                {"SocketDesignation",  new HardwareWmiParameter(ParameterType.WmiString,"SocketDesignation",   false) },
                {"Status",  new HardwareWmiParameter(ParameterType.WmiString,"Status",   false) },
                {"StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false) },
                { "UpgradeMethod", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "UpgradeMethod",  false) }
            };
        }

        /// <summary>
        /// Manufacturer and Name go on the parent entry, and almost every other collected property
        /// is copied into one Processor row.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 19, stored in both type-id fields.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 19,
                HardwareType_Id = 19,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The fully qualified name is needed because this namespace declares its own Processor
            // class. The initializer looks up nearly every key in the dictionary, so any key
            // renamed in the constructor surfaces here as KeyNotFoundException.
            DataItem.Processors.Add(new rentaDor.Data.Model.Processor() {
                AddressWidth = WmiParameters["AddressWidth"].Value,
                Architecture = WmiParameters["Architecture"].Value,
                Availability = WmiParameters["Availability"].Value,
                CpuStatus = WmiParameters["CpuStatus"].Value,
                CurrentClockSpeed = WmiParameters["CurrentClockSpeed"].Value,
                CurrentVoltage = WmiParameters["CurrentVoltage"].Value,
                DataWidth = WmiParameters["DataWidth"].Value,
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                ExtClock = WmiParameters["ExtClock"].Value,
                Family = WmiParameters["Family"].Value,
                L2CacheSize = WmiParameters["L2CacheSize"].Value,
                L2CacheSpeed = WmiParameters["L2CacheSpeed"].Value,
                L3CacheSize = WmiParameters["L3CacheSize"].Value,
                L3CacheSpeed = WmiParameters["L3CacheSpeed"].Value,
                Level = WmiParameters["Level"].Value,
                MaxClockSpeed = WmiParameters["MaxClockSpeed"].Value,
                NumberOfCores = WmiParameters["NumberOfCores"].Value,
                NumberOfLogicalProcessors = WmiParameters["NumberOfLogicalProcessors"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                ProcessorId = WmiParameters["ProcessorId"].Value,
                ProcessorType = WmiParameters["ProcessorType"].Value,
                Revision = WmiParameters["Revision"].Value,
                Role = WmiParameters["Role"].Value,
                SocketDesignation = WmiParameters["SocketDesignation"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value
            });

            // Returns the entry with one Processor row attached.
            return DataItem;
        }
    }
    /// <summary>
    /// Reads Win32_ParallelPort and records it as a Port row with IsSerial set to "False".
    /// SerialPort fills the same Ports collection with "True", so the two kinds are told apart only
    /// by that string and by their type numbers, 15 and 20.
    /// </summary>
    public class ParallelPort : HardwareWmiClass
    {
        /// <summary>
        /// Declares eight properties; DeviceID names the port as WMI reports it, for example LPT1.
        /// </summary>
        public ParallelPort()
        {
            Caption = "ParallelPort";
            WmiClass = "Win32_ParallelPort";
            // ProtocolSupported is a coded 16-bit value with a value map; StatusInfo uses the
            // same single-value type.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                {"Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                {"DeviceID",  new HardwareWmiParameter(ParameterType.WmiString,"DeviceID",   true) },
                { "DMASupport", new HardwareWmiParameter(ParameterType.WmiBoolean, "DMASupport", false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "PowerManagementSupported",  new HardwareWmiParameter(ParameterType.WmiBoolean,"PowerManagementSupported",   false) },
                { "ProtocolSupported",  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues,"ProtocolSupported",   true) },
                {"Status",  new HardwareWmiParameter(ParameterType.WmiString,"Status",   true) },
                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false) }
            };
        }

        /// <summary>
        /// The entry gets an empty Manufacturer because none is collected for ports; its name comes
        /// from Name.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 15 is used only by parallel ports in this file.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 15,
                HardwareType_Id = 15,
                Manufacturer = "",
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // Win32_ParallelPort has no ProviderType, so an empty string is stored. IsSerial is a
            // string column, and "False" is spelled as Boolean.ToString would produce it.
            DataItem.Ports.Add(new rentaDor.Data.Model.Port() {
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                ProtocolSupported = WmiParameters["ProtocolSupported"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                ProviderType = "",
                IsSerial = "False"
            });

            // Returns the entry with one Port row attached.
            return DataItem;
        }
    }
    /// <summary>
    /// Reads Win32_SerialPort, for example COM1, and stores it in the same Port table as parallel
    /// ports, with IsSerial set to "True" and type number 20.
    /// </summary>
    public class SerialPort : HardwareWmiClass
    {
        /// <summary>
        /// Declares nine properties; ProviderType is collected here because the serial class
        /// reports it.
        /// </summary>
        public SerialPort()
        {
            Caption = "SerialPort";
            WmiClass = "Win32_SerialPort";
            // Binary is collected but not copied into the Port row; ProtocolSupported and
            // StatusInfo are coded 16-bit values with value maps.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                {"Binary",  new HardwareWmiParameter(ParameterType.WmiBoolean,"Binary",   false) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                {"DeviceID",  new HardwareWmiParameter(ParameterType.WmiString,"DeviceID",   true) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "PowerManagementSupported",  new HardwareWmiParameter(ParameterType.WmiBoolean,"PowerManagementSupported",  false) },
                { "ProtocolSupported",  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues,"ProtocolSupported",   true) },
                { "ProviderType",  new HardwareWmiParameter(ParameterType.WmiString,"ProviderType",   true) },
                {"Status",  new HardwareWmiParameter(ParameterType.WmiString,"Status",   true) },
                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false) }
            };
        }

        /// <summary>
        /// Like ParallelPort, leaves Manufacturer empty and names the entry from Name.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 20, in both type-id fields.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 20,
                HardwareType_Id = 20,
                Manufacturer = "",
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // ProviderType is filled from the query here, unlike the parallel port row. IsSerial
            // is the string "True", matching the "False" spelling used by ParallelPort.
            DataItem.Ports.Add(new rentaDor.Data.Model.Port() {
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                ProtocolSupported = WmiParameters["ProtocolSupported"].Value,
                ProviderType = WmiParameters["ProviderType"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                IsSerial = "True"
            });

            // Returns the entry with one Port row attached.
            return DataItem;
        }
    }
    /// <summary>
    /// Reads Win32_SoundDevice and stores one SoundDevice row under an entry with type number 21.
    /// </summary>
    public class SoundDevice : HardwareWmiClass
    {
        /// <summary>
        /// Declares eight properties and keeps ProductName separate from Name.
        /// </summary>
        public SoundDevice()
        {
            Caption = "SoundDevice";
            WmiClass = "Win32_SoundDevice";
            // Manufacturer is a plain string and ends up on the parent entry; StatusInfo is a
            // coded value with a value map.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Manufacturer",  new HardwareWmiParameter(ParameterType.WmiString,"Manufacturer",   true) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "DeviceID",  new HardwareWmiParameter(ParameterType.WmiString,"DeviceID",   false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "PowerManagementSupported",  new HardwareWmiParameter(ParameterType.WmiBoolean,"PowerManagementSupported",  true) },
                { "ProductName",  new HardwareWmiParameter(ParameterType.WmiString,"ProductName",   false) },
                {"Status",  new HardwareWmiParameter(ParameterType.WmiString,"Status",   true) },
                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false) }
            };
        }

        /// <summary>
        /// Manufacturer and Name go on the parent entry; the remaining six values form the detail
        /// row.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 21, in both type-id fields.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 21,
                HardwareType_Id = 21,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The fully qualified name is needed because this namespace declares its own
            // SoundDevice class; the row lands in the entry's SoundDevices collection.
            DataItem.SoundDevices.Add(new rentaDor.Data.Model.SoundDevice() {
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                ProductName = WmiParameters["ProductName"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value
            });

            // Returns the entry with one SoundDevice row attached.
            return DataItem;
        }
    }
    /// <summary>
    /// Reads Win32_SystemSlot, the physical expansion slots that the board reports, and stores one
    /// SystemSlot row under an entry with type number 22.
    /// </summary>
    public class SystemSlot : HardwareWmiClass
    {
        /// <summary>
        /// Declares fourteen slot properties. SlotDesignation and Tag are the text WMI gives to
        /// identify each slot.
        /// </summary>
        public SystemSlot()
        {
            Caption = "SystemSlot";
            WmiClass = "Win32_SystemSlot";
            // ConnectorType is an array of connector codes, hence WmiArrayUInt16Values.
            // CurrentUsage is a single code, such as available or in use, and MaxDataWidth is a
            // coded bus width with a value map.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Manufacturer",   new HardwareWmiParameter(ParameterType.WmiString,"Manufacturer",   true) },
                { "ConnectorType",  new HardwareWmiParameter(ParameterType.WmiArrayUInt16Values,"ConnectorType",   false) },
                { "CurrentUsage",  new HardwareWmiParameter(ParameterType.WmiUInt16Values,"CurrentUsage",   false) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "MaxDataWidth", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "MaxDataWidth", true) },
                { "Model", new HardwareWmiParameter(ParameterType.WmiString, "Model", false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                {"Number",  new HardwareWmiParameter(ParameterType.WmiUInt16,"Number",   false) },
                {"PMESignal",  new HardwareWmiParameter(ParameterType.WmiBoolean,"PMESignal",   false) },
                {"Shared",  new HardwareWmiParameter(ParameterType.WmiBoolean,"Shared",   false) },
                {"SlotDesignation",  new HardwareWmiParameter(ParameterType.WmiString,"SlotDesignation",   true) },
                {"SupportsHotPlug",  new HardwareWmiParameter(ParameterType.WmiBoolean,"SupportsHotPlug",   false) },
                {"Tag",  new HardwareWmiParameter(ParameterType.WmiString,"Tag",   true) },
                {"Status",  new HardwareWmiParameter(ParameterType.WmiString,"Status",   true) }
            };
        }

        /// <summary>
        /// Copies every collected property except Manufacturer and Name into the row; those two
        /// stay on the parent entry.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 22, in both type-id fields.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 22,
                HardwareType_Id = 22,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The fully qualified name is needed because this namespace declares its own
            // SystemSlot class; the row goes into the SystemSlots collection.
            DataItem.SystemSlots.Add(new rentaDor.Data.Model.SystemSlot() {
                ConnectorType = WmiParameters["ConnectorType"].Value,
                CurrentUsage = WmiParameters["CurrentUsage"].Value,
                Description = WmiParameters["Description"].Value,
                MaxDataWidth = WmiParameters["MaxDataWidth"].Value,
                Model = WmiParameters["Model"].Value,
                Number = WmiParameters["Number"].Value,
                PMESignal = WmiParameters["PMESignal"].Value,
                Shared = WmiParameters["Shared"].Value,
                SlotDesignation = WmiParameters["SlotDesignation"].Value,
                Status = WmiParameters["Status"].Value,
                SupportsHotPlug = WmiParameters["SupportsHotPlug"].Value,
                Tag = WmiParameters["Tag"].Value
            });

            // Returns the entry with one SystemSlot row attached.
            return DataItem;
        }
    }
    /// <summary>
    /// Reads Win32_USBController and stores one USBController row under an entry with type number
    /// 23, with IsController set to "True".
    /// </summary>
    public class UsbController : HardwareWmiClass
    {
        /// <summary>
        /// Declares eight properties, the same set that SoundDevice uses except ProtocolSupported
        /// in place of ProductName.
        /// </summary>
        public UsbController()
        {
            // Caption is written as "USBController", in a different case from the class name
            // UsbController.
            Caption = "USBController";
            WmiClass = "Win32_USBController";
            // ProtocolSupported and StatusInfo are coded 16-bit values with value maps;
            // Manufacturer and Status are plain strings.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Manufacturer",  new HardwareWmiParameter(ParameterType.WmiString,"Manufacturer",   true) },
                { "Description", new HardwareWmiParameter(ParameterType.WmiString, "Description", false) },
                { "DeviceID",  new HardwareWmiParameter(ParameterType.WmiString,"DeviceID",   false) },
                { "Name", new HardwareWmiParameter(ParameterType.WmiString, "Name", false) },
                { "PowerManagementSupported",  new HardwareWmiParameter(ParameterType.WmiBoolean,"PowerManagementSupported",  false) },
                { "ProtocolSupported",  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues,"ProtocolSupported",   true) },
                {"Status",  new HardwareWmiParameter(ParameterType.WmiString,"Status",   true) },
                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false) }
            };
        }

        /// <summary>
        /// Manufacturer and Name go on the parent entry, and the other six values go into the
        /// controller row.
        /// </summary>
        public override HardwareComputer GetDataItem()
        {
            // Type number 23 is the highest used in this file; both type-id fields receive it.
            DataItem = new HardwareComputer() {
                HardwareTypeId = 23,
                HardwareType_Id = 23,
                Manufacturer = WmiParameters["Manufacturer"].Value,
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The collected ProtocolSupported value is written to the data model's
            // ProtocolSupprted property. Because the key and the property are spelled differently,
            // a text search for one will not find the other. IsController is a string, "True", in
            // the same spelling as IsSerial.
            DataItem.USBControllers.Add(new rentaDor.Data.Model.USBController() {
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                ProtocolSupprted = WmiParameters["ProtocolSupported"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                IsController = "True"
            });

            // Returns the entry with one USBController row attached.
            return DataItem;
        }
    }
}
