/*
 * The hardware types, named from the resources, and their seeding.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IHardwareType
    {
        IEnumerable<HardwareType> HardwareTypes { get; }
        void CreateHardwareTypes();
    }
}
