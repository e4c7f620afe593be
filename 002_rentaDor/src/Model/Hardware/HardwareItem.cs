/*
 * A simple device entry implementing IHardware with a name, a manufacturer and a description; each
 * setter raises PropertyChanged through the inherited helper.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using rentaDor.Abstractions;
using System.Management;
// ReSharper disable UnusedAutoPropertyAccessor.Global

namespace rentaDor.Model.Hardware
{
    /// <summary>
    /// Устройство
    /// </summary>
    public class HardwareItem:BaseModel,IHardware
    {
        /// <summary>
        /// Sets only Name and Description; Manufacturer stays null until it is assigned.
        /// </summary>
        public HardwareItem(string name, string description)
        {
            Name = name;
            Description = description;
        }
        #region Properties
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        private string _manufacturer;
        public string Manufacturer
        {
            get { return _manufacturer; }
            set
            {
                _manufacturer = value;
                OnPropertyChanged("Manufacturer");
            }
        }
        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        #endregion
    }
}
