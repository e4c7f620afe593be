/*
 * A scanned software item (operating system, program or update) that the catalogue finds or adds.
 */
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface ISoftLibraryItem
    {
        string Name { get; }
        string Manufacturer { get; }
        string Version { get; set; }
        SoftwareLibrary GetLibraryItem();
    }
}
