/*
 * Groups the data services behind IDataRepository: one property per operations interface, the
 * shared context, and a check that the database exists. The class is abstract and creates nothing
 * itself; a derived class or code in the same assembly must assign the context and each service
 * before use, since every property simply returns what was stored and is null until then.
 */
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation.Sqlite
{
    public abstract class BaseRepository : IDataRepository
    {
        /// <summary>
        /// The setter is internal, so only this assembly can replace the context; each operations
        /// class shown takes such a context in its constructor and commits through its SaveChanges.
        /// </summary>
        public InventDataEntities context { get; internal set; }
        private IComputerOperations _computerOperations;
        private ISoftwareInstallationOperations _softwareInstallationOperations;
        private IAgentStatusOperations _agentStatusOperations;
        private IAccountOperations _accountOperations;
        private IComputerAccountOperations _computerAccountOperations;
        private IDashBoardOperations _dashBoardOperations;
        private IHardwareOperations _hardwareOperations;
        private IHardwareType _hardwareTypeOperations;
        private ISoftwareLibrary _softwareLibraryCatalog;
        private ILicenseInfoOperations _licensesInfoOperation;

        /// <summary>
        /// Like the other service properties below, a plain get and set over its backing field with
        /// no checks, so assigning null is allowed.
        /// </summary>
        public IComputerOperations ComputerOperations
        {
            get { return _computerOperations; }
            set { _computerOperations = value; }
        }



        public ISoftwareInstallationOperations SoftwareInstallationOperations
        {
            get { return _softwareInstallationOperations; }
            set { _softwareInstallationOperations = value; }
        }

        public IAgentStatusOperations AgentStatusOperations
        {
            get { return _agentStatusOperations; }
            set { _agentStatusOperations = value; }
        }

        public IAccountOperations AccountOperations
        {
            get { return _accountOperations; }
            set { _accountOperations = value; }
        }

        public IComputerAccountOperations ComputerAccountOperations
        {
            get { return _computerAccountOperations; }
            set { _computerAccountOperations = value; }
        }

        public IDashBoardOperations DashBoardOperations
        {
            get { return _dashBoardOperations; }
            set { _dashBoardOperations = value; }
        }

        public IHardwareOperations HardwareOperations
        {
            get { return _hardwareOperations; }
            set { _hardwareOperations = value; }
        }

        public IHardwareType HardwareTypeOperations
        {
            get { return _hardwareTypeOperations; }
            set { _hardwareTypeOperations = value; }
        }

        public ISoftwareLibrary SoftwareLibraryCatalog
        {
            get { return _softwareLibraryCatalog; }
            set { _softwareLibraryCatalog = value; }
        }

        public ILicenseInfoOperations LicensesInfoOperation
        {
            get { return _licensesInfoOperation; }
            set { _licensesInfoOperation = value; }
        }

        

        /// <summary>
        /// Delegates to the context's DatabaseExists, so context must be set first or the call
        /// throws a NullReferenceException.
        /// </summary>
        public bool DatabaseExit()
        {
            return this.context.DatabaseExists();
        }
    }
}
