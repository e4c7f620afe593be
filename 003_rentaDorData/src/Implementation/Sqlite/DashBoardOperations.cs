/*
 * Keeps dashboard figures in the DashBoardInfoes table and derives fresh computer counts from the
 * Computers table. ReCalculate groups computers by status in the database and returns two
 * in-memory entries, NotInventoried and Inventoried, which it does not save. CreateDashBoardInfo
 * inserts an entry whose Id is new and passes an existing Id to UpdateDashboardInfo, all through
 * the context given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;
using rentaDor.Data.Enumerators;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class DashBoardOperations : IDashBoardOperations
    {
        private InventDataEntities context;

        public DashBoardOperations(InventDataEntities Context)
        {
            this.context = Context;
        }
      


        public IEnumerable<DashBoardInfo> DashBoardInfos
        {
            get 
            {
                return context.DashBoardInfoes;
            }

        }

        public long CreateDashBoardInfo(DashBoardInfo item)
        {
            // Any only checks the key in the database; a matching Id turns the call into an update
            // of the three copied fields instead of an insert.
            var t = this.context.DashBoardInfoes.Any(p => p.Id == item.Id);
            if (t)
            {
                return this.UpdateDashboardInfo(item); 
            }

            this.context.DashBoardInfoes.AddObject(item);
            this.context.SaveChanges();
            return item.Id;
        }

        public long UpdateDashboardInfo(DashBoardInfo item)
        {
            // The stub is attached before the assignments so that they are recorded as changes and
            // SaveChanges writes just those three columns; fields not copied here keep their
            // stored values.
            var oldItem = new DashBoardInfo() { Id = item.Id };
            context.DashBoardInfoes.Attach(oldItem);
            oldItem.CategoryName = item.CategoryName;
            oldItem.FilterName = item.FilterName;
            oldItem.Value = item.Value;
            context.SaveChanges();
            return item.Id;
        }

        public bool RemoveDashboardInfo(int idDashBoardInfo)
        {
            throw new NotSupportedException();
        }


        public IEnumerable<DashBoardInfo> ReCalculate()
        {
            var t = context.Computers.GroupBy(s => s.ComputerStatus).Select(s => new { Value = s.Count<Computer>(), FilterName = s.Key }).ToList();
            var dashtList = new List<DashBoardInfo>();
            dashtList.Add(new DashBoardInfo() { CategoryName = DashBoardCategory.Computers.ToString(), FilterName = ComputerStatus.NotInventoried.ToString(), Value = 0 }); //создаем список если значений нету чтобы был теперь 0
            dashtList.Add(new DashBoardInfo() { CategoryName = DashBoardCategory.Computers.ToString(), FilterName = ComputerStatus.Inventoried.ToString(), Value = 0 }); //создаем список если значений нету чтобы был теперь 0
            if (t.Any()) t.ForEach(action =>
                    {
                        // Enum.GetName turns the group key into the status name held in
                        // FilterName; for example, five computers with key Inventoried set that
                        // entry's Value to 5, while a key with no matching entry is dropped.
                        var e = dashtList.FirstOrDefault(s => s.CategoryName == DashBoardCategory.Computers.ToString() && s.FilterName == Enum.GetName(typeof(ComputerStatus), action.FilterName));
                        if (e != null)
                        {
                            e.Value = action.Value;
                        }
                    });
            

            return dashtList;
            
        }

        public void CreateDashBoardInfo()
        {
        }
    }
}
