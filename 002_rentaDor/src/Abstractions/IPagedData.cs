/*
 * Marks a list page whose rows are shown page by page (the paging members are on BaseViewModel).
 */
namespace rentaDor.Abstractions
{
    public interface IPagedData
    {
    }
}
