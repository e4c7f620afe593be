/*
 * The categories of the dashboard counters, stored by name in DashBoardInfo.CategoryName.
 */
namespace rentaDor.Data.Enumerators
{
    public enum DashBoardCategory
    {
        Computers = 0,
        Software = 1
    }
}
