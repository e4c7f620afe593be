/*
 * Describes a found program by reusing the operating-system conversion and stamping the Program
 * type onto the record.
 */
using rentaDor.Data.Enumerators;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation
{
    public class SoftLibraryProductItem:SoftLibraryOsItem
    {

        public SoftLibraryProductItem(string name, string manufacturer, string version) : base(name, manufacturer, version)
        {
        }
        public new SoftwareInstallationTypeEnum TypeEnumeration
        {
            get { return SoftwareInstallationTypeEnum.Program; }
        }

        public override SoftwareLibrary GetLibraryItem()
        {
            SoftwareLibrary libraryItem = base.GetLibraryItem();
            // Inside this class TypeEnumeration binds to the hiding property, so the record gets
            // Program cast to long in place of the base value 1.
            libraryItem.TypeSoftware = (long) TypeEnumeration;
            return libraryItem;
        }

    }
}
