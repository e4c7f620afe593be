/*
 * Exports the items of a list page to a file of the chosen format.
 */
namespace rentaDor.Abstractions
{
    public interface IExporting<T>
    {
        void Export(string extension, string selectedExportFormat);
    }
}
