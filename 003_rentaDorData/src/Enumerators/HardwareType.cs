/*
 * The hardware types. Each value is the HardwareTypes.Id that HardwareComputer.HardwareTypeId
 * points to, and each name is the stored type name and the key of the HardwareType resources.
 */
namespace rentaDor.Data.Enumerators
{
    public enum HardwareType
    {
        BaseBoard = 0,
        BIOS = 1,
        Bus = 2,
        CacheMemory = 3,
        OpticalDrive = 4,
        ComputerSystemProduct = 5,
        DesktopMonitor = 6,
        DiskDrive = 7,
        DiskPartition = 8,
        DiskQuota = 9,
        IDEController = 10,
        Keyboard = 11,
        LogicalDisk = 12,
        NetworkAdapter = 13,
        NetworkAdapterConfiguration = 14,
        ParallelPort = 15,
        PhysicalMemory = 16,
        PointingDevice = 17,
        Printer = 18,
        Processor = 19,
        SerialPort = 20,
        SoundDevice = 21,
        SystemSlot = 22,
        USBController = 23,
        USBHub = 24,
        VideoController = 25
    }
}
