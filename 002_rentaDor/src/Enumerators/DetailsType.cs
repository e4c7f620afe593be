/*
 * Whether a details page shows its data or edits it.
 */
namespace rentaDor.Enumerators
{
    public enum DetailsType
    {
        View,
        Edit
    }
}
