/*
 * Describes the standard Win32_VideoController WMI class. The constructor declares which adapter
 * properties are read and their ParameterType. GetDataItem first passes the AdapterRAM value
 * through GetSize with SizeEnum.MegaBytes, then copies every other value from WmiParameters into a
 * HardwareComputer record holding one video controller entity. GetDataItem depends on the
 * constructor having put in every key it reads. It also rewrites the AdapterRAM value in place
 * before anything else is built from the parameters.
 */
using System.Management;
using rentaDor.Data.Model;
using System.Collections.Generic;

namespace rentaDor.Model.Hardware
{
    /// <summary>
    /// Контроллер видеоадаптера
    /// </summary>
    public class VideoController : HardwareWmiClass
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public VideoController()
        {
            // Caption names this collector; WmiClass holds the name of the WMI class whose
            // properties the keys below refer to.
            Caption = "VideoController";
            WmiClass = "Win32_VideoController";
            // In every entry the key and the WMI name are the same string; only the ParameterType
            // varies, e.g. CurrentNumberOfColors is UInt64 while the other counts are UInt32,
            // DitherType is a UInt32 value map, and ProtocolSupported and StatusInfo are array
            // value maps, unlike the scalar StatusInfo used for USB hubs.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "AdapterCompatibility" , new HardwareWmiParameter(ParameterType.WmiString, "AdapterCompatibility",false) },
                { "AdapterDACType" , new HardwareWmiParameter(ParameterType.WmiUInt32, "AdapterDACType",true) },
                { "AdapterRAM" , new HardwareWmiParameter(ParameterType.WmiUInt32, "AdapterRAM",true) },
                { "Availability" , new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Availability",false) },
                { "CurrentBitsPerPixel" , new HardwareWmiParameter(ParameterType.WmiUInt32, "CurrentBitsPerPixel",true) },
                { "CurrentNumberOfColors" , new HardwareWmiParameter(ParameterType.WmiUInt64, "CurrentNumberOfColors",true) },
                { "CurrentRefreshRate" , new HardwareWmiParameter(ParameterType.WmiUInt32, "CurrentRefreshRate",true) },
                { "MaxRefreshRate" , new HardwareWmiParameter(ParameterType.WmiUInt32, "MaxRefreshRate",true) },
                { "MinRefreshRate" , new HardwareWmiParameter(ParameterType.WmiUInt32, "MinRefreshRate",true) },
                { "CurrentScanMode", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "CurrentScanMode",false) },
                { "CurrentHorizontalResolution" , new HardwareWmiParameter(ParameterType.WmiUInt32, "CurrentHorizontalResolution",true) },
                { "CurrentVerticalResolution" , new HardwareWmiParameter(ParameterType.WmiUInt32, "CurrentVerticalResolution",true) },
                { "Description" , new HardwareWmiParameter(ParameterType.WmiString, "Description",false) },
                { "DeviceID" , new HardwareWmiParameter(ParameterType.WmiString, "DeviceID",false) },
                { "DitherType", new HardwareWmiParameter(ParameterType.WmiUInt32ValueMapAndValues, "DitherType",false) },
                { "DriverDate" , new HardwareWmiParameter(ParameterType.WmiDateTime, "DriverDate",false) },
                { "DriverVersion" , new HardwareWmiParameter(ParameterType.WmiString, "DriverVersion",true) },
                { "Monochrome" , new HardwareWmiParameter(ParameterType.WmiBoolean, "Monochrome",false) },
                { "Name" , new HardwareWmiParameter(ParameterType.WmiString, "Name",false) },
                { "PowerManagementSupported" , new HardwareWmiParameter(ParameterType.WmiBoolean, "PowerManagementSupported",false) },
                { "ProtocolSupported", new HardwareWmiParameter(ParameterType.WmiArrayUInt16ValueMapAndValues, "ProtocolSupported",false) },
                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiArrayUInt16ValueMapAndValues, "StatusInfo",false) },
                { "VideoArchitecture", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "VideoArchitecture",true) },
                { "VideoMemoryType", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "VideoMemoryType",false) },
                { "VideoMode" , new HardwareWmiParameter(ParameterType.WmiUInt16, "VideoMode",false) },
                { "VideoModeDescription" , new HardwareWmiParameter(ParameterType.WmiString, "VideoModeDescription",false) },
                { "VideoProcessor" , new HardwareWmiParameter(ParameterType.WmiString, "VideoProcessor",false) },
                { "Status" , new HardwareWmiParameter(ParameterType.WmiString, "Status",true) },
            };
        }

        /// <summary>
        /// Получить данные  о контроллере в формате класса HardwareComputer
        /// </summary>       
        /// <returns></returns>
        public override HardwareComputer GetDataItem()
        {
            // The converted figure is written back into the same parameter rather than into a
            // local, so anything that reads AdapterRAM afterwards gets the GetSize result instead
            // of the raw WMI value; this is why the step comes before the record and its summary
            // are built.
            WmiParameters["AdapterRAM"].Value = GetSize(SizeEnum.MegaBytes, WmiParameters["AdapterRAM"].Value);
            //Создаем тип
            DataItem = new HardwareComputer
            {
                HardwareTypeId = 25,
                HardwareType_Id = 25,
                Manufacturer = "",
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The fully qualified name is needed because this class is itself called
            // VideoController; the Data.Model type is the stored entity. Several entity properties
            // are spelled differently from the WMI keys (AdapterCompability,
            // CurrentNumberOfColorts, PowerManagmentSupported), so each key string must match the
            // dictionary above, not the target property name. AdapterRAM is not copied into the
            // entity.
            DataItem.VideoControllers.Add(new rentaDor.Data.Model.VideoController
            {
                AdapterCompability = WmiParameters["AdapterCompatibility"].Value,
                AdapterDACType = WmiParameters["AdapterDACType"].Value,
                Availability = WmiParameters["Availability"].Value,
                CurrentBitsPerPixel = WmiParameters["CurrentBitsPerPixel"].Value,
                CurrentHorizontalResolution = WmiParameters["CurrentHorizontalResolution"].Value,
                CurrentNumberOfColorts = WmiParameters["CurrentNumberOfColors"].Value,
                CurrentRefreshRate = WmiParameters["CurrentRefreshRate"].Value,
                CurrentScanMode = WmiParameters["CurrentScanMode"].Value,
                CurrentVerticalResolution = WmiParameters["CurrentVerticalResolution"].Value,
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                DitherType = WmiParameters["DitherType"].Value,
                DriverDate = WmiParameters["DriverDate"].Value,
                DriverVersion = WmiParameters["DriverVersion"].Value,
                MaxRefreshRate = WmiParameters["MaxRefreshRate"].Value,
                MinRefreshRate = WmiParameters["MinRefreshRate"].Value,
                Monochrome = WmiParameters["Monochrome"].Value,
                PowerManagmentSupported = WmiParameters["PowerManagementSupported"].Value,
                ProtocolSupported = WmiParameters["ProtocolSupported"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                VideoArchitecture = WmiParameters["VideoArchitecture"].Value,
                VideoMemoryType = WmiParameters["VideoMemoryType"].Value,
                VideoMode = WmiParameters["VideoMode"].Value,
                VideoModeDescription = WmiParameters["VideoModeDescription"].Value,
                VideoProcessor = WmiParameters["VideoProcessor"].Value
            });
            // Returns the same record that is now held in DataItem; a repeated call replaces it
            // with a newly built one.
            return DataItem;
        }
    }
}
