/*
 * The licence filter tabs, in the order the licence list and the dashboard read
 * FilterOperation.FilterResult by index.
 */
namespace rentaDor.Data.Enumerators
{
    public enum LicenseFilters
    {
        All = 0,
        Active = 1,
        Ending = 2,
        Ended = 3,
        Archive = 4
    }
}
