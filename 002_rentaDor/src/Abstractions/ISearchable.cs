/*
 * Marks a list page of T items that has a search panel.
 */
namespace rentaDor.Abstractions
{
    public interface ISearchable<T>
    {
    }
}
