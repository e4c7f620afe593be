/*
 * Groups hardware items under a named section that has an icon path. The constructor always
 * supplies an empty HardwareItems collection, and the Name, Image and PathData setters raise
 * PropertyChanged through the inherited helper.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.Abstractions;
using System.Management;

namespace rentaDor.Model.Hardware
{
    /// <summary>
    /// Раздел оборудования
    /// </summary>
    public class HardwareDivision : BaseModel
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name">Наименование раздела</param>
        /// <param name="pathData">Путь к иконке</param>
        public HardwareDivision(string name, string pathData)
        {
            Name = name;
            PathData = pathData;
            // Created here, so HardwareItems is never null unless a caller assigns null.
            HardwareItems = new RangeEnabledObservableCollection<IHardware>();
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
        private string _image;
        /// <summary>
        /// Not set by the constructor; it stays null until assigned.
        /// </summary>
        public string Image
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged("Image");
            }
        }
        private string _pathData;
        public string PathData
        {
            get { return _pathData; }
            set
            {
                _pathData = value;
                OnPropertyChanged("PathData");
            }
        }
        private RangeEnabledObservableCollection<IHardware> _hardwareItems;
        public RangeEnabledObservableCollection<IHardware> HardwareItems
        {
            get { return _hardwareItems; }
            // Replacing the collection raises no PropertyChanged, so a view bound to HardwareItems
            // keeps the instance it already had.
            set { _hardwareItems = value; }
        }
        #endregion
    }
}
