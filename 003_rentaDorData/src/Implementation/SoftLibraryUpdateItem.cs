/*
 * Describes a found update by reusing the operating-system conversion and stamping the Update type
 * onto the record.
 */
using rentaDor.Data.Enumerators;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation
{
    public class SoftLibraryUpdateItem : SoftLibraryOsItem
    {
        public SoftLibraryUpdateItem(string name,string manufacturer,string version):base(name,manufacturer,version)
        {
        }
        public new SoftwareInstallationTypeEnum TypeEnumeration
        {
            get { return SoftwareInstallationTypeEnum.Update; }
        }

        public override SoftwareLibrary GetLibraryItem()
        {
            SoftwareLibrary libraryItem = base.GetLibraryItem();
            // Inside this class TypeEnumeration binds to the hiding property, so the record gets
            // Update cast to long in place of the base value 1.
            libraryItem.TypeSoftware = (long) TypeEnumeration;
            return libraryItem;
        }
        


    }
}
