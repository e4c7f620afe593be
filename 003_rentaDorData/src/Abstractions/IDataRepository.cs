/*
 * The data store as the program sees it: one operations object per kind of record, all over one
 * context, and a check that the database exists.
 */
namespace rentaDor.Data.Abstractions
{
    public interface IDataRepository
    {
        IComputerOperations ComputerOperations { get; }
        ISoftwareInstallationOperations SoftwareInstallationOperations { get; }
        IAgentStatusOperations AgentStatusOperations { get; }
        IAccountOperations AccountOperations { get; }
        IComputerAccountOperations ComputerAccountOperations { get; }
        IDashBoardOperations DashBoardOperations { get; }
        IHardwareOperations HardwareOperations { get; }
        IHardwareType HardwareTypeOperations { get; }
        ISoftwareLibrary SoftwareLibraryCatalog { get; }
        ILicenseInfoOperations LicensesInfoOperation { get; }
        bool DatabaseExit();
    }
}
