/*
 * Holds the name, manufacturer and version of a found operating system and turns them into a new
 * SoftwareLibrary record; the program and update subclasses reuse this conversion and change only
 * the software type.
 */
using rentaDor.Data.Abstractions;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation
{
    public class SoftLibraryOsItem : ISoftLibraryItem
    {
        public SoftLibraryOsItem(string name, string manufacturer, string version)
        {
            _manufacturer = manufacturer;
            _name = name;
            _version = version;
        }

        private string _version;
        private string _name;
        private string _manufacturer;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }

        /// <summary>
        /// Fixed for this class; subclasses hide it with their own value.
        /// </summary>
        public SoftwareInstallationTypeEnum TypeEnumeration
        {
           get { return SoftwareInstallationTypeEnum.OperationSystem; }
        }

        /// <summary>
        /// Each call returns a fresh, unsaved record with TypeSoftware 1 and LicensingTypeId 0;
        /// subclasses overwrite TypeSoftware after calling this.
        /// </summary>
        public virtual SoftwareLibrary GetLibraryItem()
        {
            return new SoftwareLibrary()
            {
                Manufacturer = _manufacturer,
                TypeSoftware = 1,
                Name = _name,
                ProgramVersion = _version,
                LicensingTypeId=0
            };
        }

       
    }
}
