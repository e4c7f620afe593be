/*
 * The stored dashboard counters and their recalculation.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IDashBoardOperations
    {
        IEnumerable<DashBoardInfo> DashBoardInfos { get; }
        /// <summary>
        /// There are two overloads: this one stores the given counter and returns a long, and the
        /// next takes no arguments and returns nothing.
        /// </summary>
        long CreateDashBoardInfo(DashBoardInfo item);
        void CreateDashBoardInfo();
        long UpdateDashboardInfo(DashBoardInfo item);
        bool RemoveDashboardInfo(int idDashBoardInfo);
        IEnumerable<DashBoardInfo> ReCalculate();
    }
}
