/*
 * Maps one Win32_ComputerSystemProduct result into the inventory model. The constructor sets the
 * caption, the WMI class name and a dictionary of typed parameters keyed by property name.
 * GetDataItem only reads each parameter's Value, so it relies on those values being set before it
 * is called. It builds a HardwareComputer holding the vendor, name and summary, and attaches one
 * ComputerSystemProduct detail record with the identifying fields.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    public class ComputerSystemProduct : HardwareWmiClass
    {
        public ComputerSystemProduct()
        {
            Caption = "ComputerSystemProduct";
            WmiClass = "Win32_ComputerSystemProduct";
            // Keys here must match the strings GetDataItem looks up. A renamed or removed key
            // makes that lookup throw KeyNotFoundException, and a repeated key makes this
            // initializer throw when the object is built.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {
                                { "Vendor", new HardwareWmiParameter(ParameterType.WmiString , "Vendor", true) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "IdentifyingNumber", new HardwareWmiParameter(ParameterType.WmiString , "IdentifyingNumber", true) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "SKUNumber", new HardwareWmiParameter(ParameterType.WmiString , "SKUNumber", false) },
                                { "UUID", new HardwareWmiParameter(ParameterType.WmiString , "UUID", true) },
                                { "Version", new HardwareWmiParameter(ParameterType.WmiString , "Version", true) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // Type number 5 goes into both HardwareTypeId and HardwareType_Id, and the WMI Vendor
            // property becomes the item's Manufacturer.
            DataItem = new HardwareComputer
                       {
                           HardwareTypeId = 5,
                           HardwareType_Id = 5,
                           Manufacturer = WmiParameters["Vendor"].Value,
                           Name = WmiParameters["Name"].Value,
                           Summary = GetSummary()
                       };
            // Each call adds exactly one detail record. The SKUNumber value goes into the model's
            // SKUNamber property as spelled there, and Name is kept on the parent only.
            DataItem.ComputerSystemProducts.Add(new Data.Model.ComputerSystemProduct
                                             {
                                                 Description = WmiParameters["Description"].Value,
                                                 IdentifyingNumber = WmiParameters["IdentifyingNumber"].Value,
                                                 SKUNamber = WmiParameters["SKUNumber"].Value,
                                                 UUID = WmiParameters["UUID"].Value,
                                                 Version = WmiParameters["Version"].Value
                                             });
            return DataItem;
        }
    }
}
