/*
 * The software status filters: installed now, newly found and archived, as indexes of
 * FileOperation.FilterResult and of a computer's software lists.
 */
namespace rentaDor.Data.Enumerators
{
    public enum SoftwareStatus
    {
        Normal = 0,
        New = 1,
        Archive = 2
    }
}
