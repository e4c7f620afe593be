/*
 * Supplies hardware types with names localized from a resource table, and seeds one type for each
 * member of the HardwareType enum.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using rentaDor.Helpers;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class HardwareTypeOperations : IHardwareType
    {
        InventDataEntities context;

        public HardwareTypeOperations(InventDataEntities contextData)
        {
            context = contextData;
        }

        public IEnumerable<HardwareType> HardwareTypes
        {
            get
            {
                // Read without tracking, so that the localized names never reach the database.
                var types = context.HardwareTypes.Execute(MergeOption.NoTracking).ToList();
                types.ForEach(action => action.Name = GetName(action.Name));
                return types;
            }
        }


        public static string GetName(string name)
        {
            return Resources.HardwareType.ResourceManager.GetString(name);
        }

        public void CreateHardwareTypes()
        {
            var hardwareNames = Enum.GetNames(typeof(Enumerators.HardwareType));
            foreach (var hardwareName in hardwareNames)
            {
                var key = (int)Enum.Parse(typeof(Enumerators.HardwareType), hardwareName);
                // Id is the enum value and Name is the member name, which GetName later uses as
                // the resource key.
                context.HardwareTypes.AddObject(new HardwareType() { Id = key, Name = hardwareName });
            }
            context.SaveChanges(SaveOptions.AcceptAllChangesAfterSave);
        }
    }
}
