/*
 * A list page of T items that shows them as a table or as tiles.
 */
namespace rentaDor.Abstractions
{
    public interface IPageBaseViewModel<T>
    {
        int ViewType { get; set; }
    }
}
