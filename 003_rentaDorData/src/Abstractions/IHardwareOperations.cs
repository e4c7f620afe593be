/*
 * The hardware recorded for computers.
 */
using System;
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IHardwareOperations
    {
        IEnumerable<HardwareComputer> HardwareComputers { get; }
        /// <summary>
        /// With no message, [Obsolete] makes the compiler warn at each call; the batch method below
        /// takes whole HardwareComputer records instead.
        /// </summary>
        [Obsolete]
        void CreateUpdateHardware(long computerId, string manufacturer, string name, long hardwareTypeId, string summary, object hardwareInfo);
        void CreateUpdateComputerHardware(IEnumerable<HardwareComputer> computerHardware);
        void DeleteHardware(long hardwarecomputerId);
        void DeleteHardwareByComputer(long computerId);
        /// <summary>
        /// Hardware can be read by computer id or by computer name, and deleted by hardware id or
        /// for a whole computer.
        /// </summary>
        IEnumerable<HardwareComputer> HardwareByComputer(long computerId);
        IEnumerable<HardwareComputer> HardwareByComputerName(string computerName);
    }
}
