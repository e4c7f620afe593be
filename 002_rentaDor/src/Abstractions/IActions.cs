/*
 * Marks a list page with local actions on its selected rows.
 */
namespace rentaDor.Abstractions
{
    public interface IActions
    {
    }
}
