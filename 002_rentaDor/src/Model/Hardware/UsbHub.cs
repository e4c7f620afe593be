/*
 * Describes the standard Win32_USBHub WMI class for hardware collection. The constructor lists
 * which hub properties are read and tags each one with a ParameterType. GetDataItem then turns the
 * values held in WmiParameters at call time into a HardwareComputer record that carries one
 * USBController entry. The constructor must have run first, because GetDataItem looks up every
 * value by its dictionary key.
 */
using System.Collections.Generic;
using System.Management;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    /// <summary>
    /// USB-концентратор
    /// </summary>
    public class UsbHub : HardwareWmiClass
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public UsbHub()
        {
            Caption = "USBHub";
            WmiClass = "Win32_USBHub";
            // Each key is the lookup name used in GetDataItem and matches the WMI property name
            // passed to its HardwareWmiParameter; Status and StatusInfo here are scalar types, not
            // arrays.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
            {
                { "Description" , new HardwareWmiParameter(ParameterType.WmiString, "Description",false) },
                { "DeviceID" , new HardwareWmiParameter(ParameterType.WmiString, "DeviceID",false) },
                { "Name" , new HardwareWmiParameter(ParameterType.WmiString, "Name",false) },             
                { "PowerManagementSupported" , new HardwareWmiParameter(ParameterType.WmiBoolean, "PowerManagementSupported",false) },
                { "ProtocolSupported" , new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "ProtocolSupported",false) },
                { "Status" , new HardwareWmiParameter(ParameterType.WmiString, "Status",true) },
                { "StatusInfo" , new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo",false) },
            };
        }
        /// <summary>
        /// Получить данные  о контроллере в формате класса HardwareComputer
        /// </summary>      
        /// <returns></returns>
        public override HardwareComputer GetDataItem()
        {
            //Создаем тип
            DataItem = new HardwareComputer
            {
                HardwareTypeId = 24,
                HardwareType_Id = 24,
                Manufacturer = "",
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // The hub goes into the same USBControllers collection that a controller record would
            // use; IsController is set to the text "False", not to a bool.
            DataItem.USBControllers.Add(new USBController
            {
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                PowerManagementSupported = WmiParameters["PowerManagementSupported"].Value,
                ProtocolSupprted = WmiParameters["ProtocolSupported"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                IsController = "False",

            });
            // Returns the instance that was also stored in the DataItem property; each call builds
            // and stores a new one.
            return DataItem;
        }
    }
}
