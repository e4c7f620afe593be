/*
 * Gives the data layer one unit-of-work object over the inventory database. It opens an Entity
 * Framework ObjectContext bound to the InventDataEntities container, turns lazy loading on, and
 * exposes one ObjectSet property and one AddTo method per table. Callers read by querying a set
 * property, which is built on first use and then reused for the life of the context. Callers write
 * by passing new entities to the matching AddTo method. Added entities only reach the database
 * when SaveChanges is called on this same context, so the instance must stay alive from add to
 * save and be disposed when done, since it holds the connection and every tracked object.
 */
namespace rentaDor.Data.Model
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    /// <summary>
    /// Each instance tracks every entity it loads or is given, keyed by entity key, so a row read
    /// twice through the same context comes back as the same object. An ObjectContext is meant for
    /// one unit of work and is not built for use from several threads at once.
    /// </summary>
    public class InventDataEntities : ObjectContext
    {
        /// <summary>
        /// Takes the connection from the configuration entry named InventDataEntities, which must
        /// hold an entity connection string (metadata, provider and store connection). The second
        /// argument names the default container, so the set names below need no container prefix.
        /// </summary>
        public InventDataEntities()
            : base("name=InventDataEntities", "InventDataEntities")
        {
            // With lazy loading on, the first read of a navigation property such as
            // Account.ComputerAccounts or AgentStatus.Computers issues a query, as long as this
            // context is not disposed. Every constructor sets this, so the behaviour does not
            // depend on which overload built the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Accepts either a full entity connection string or a name= reference to a configuration
        /// entry. The default container name is still fixed, so the string's metadata must describe
        /// the InventDataEntities container.
        /// </summary>
        public InventDataEntities(string connectionString)
            : base(connectionString, "InventDataEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses an EntityConnection the caller has already built, for example one pointing at
        /// another database. Its metadata must still contain the InventDataEntities container.
        /// </summary>
        public InventDataEntities(EntityConnection connection)
            : base(connection, "InventDataEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Backing fields for the set properties below. Each one stays null until its property is
        /// first read, and then holds that ObjectSet for the rest of this context's life.
        /// </summary>
        private ObjectSet<SoftwareInstallationArchive> _SoftwareInstallationArchives;
        private ObjectSet<Account> _Accounts;
        private ObjectSet<AgentStatus> _AgentStatuses;
        private ObjectSet<BiosInfo> _BiosInfoes;
        private ObjectSet<Bus> _Buses;
        private ObjectSet<CacheMemory> _CacheMemories;
        private ObjectSet<ComputerAccount> _ComputerAccounts;
        private ObjectSet<Computer> _Computers;
        private ObjectSet<ComputerSystemProduct> _ComputerSystemProducts;
        private ObjectSet<DashBoardInfo> _DashBoardInfoes;
        private ObjectSet<DiskDrive> _DiskDrives;
        private ObjectSet<DiskLogical> _DiskLogicals;
        private ObjectSet<DiskPartition> _DiskPartitions;
        private ObjectSet<HardwareType> _HardwareTypes;
        private ObjectSet<IdeController> _IdeControllers;
        private ObjectSet<Keyboard> _Keyboards;
        private ObjectSet<LicenseProduct> _LicenseProducts;
        private ObjectSet<Monitor> _Monitors;
        private ObjectSet<MotherBoard> _MotherBoards;
        private ObjectSet<NetworkAdapterConfig> _NetworkAdapterConfigs;
        private ObjectSet<NetworkAdapter> _NetworkAdapters;
        private ObjectSet<OpticalDrive> _OpticalDrives;
        private ObjectSet<PhysicalMemory> _PhysicalMemories;
        private ObjectSet<PointingDevice> _PointingDevices;
        private ObjectSet<Port> _Ports;
        private ObjectSet<Processor> _Processors;
        private ObjectSet<SoftwareInstallation> _SoftwareInstallations;
        private ObjectSet<SoftwareLibrary> _SoftwareLibraries;
        private ObjectSet<SoundDevice> _SoundDevices;
        private ObjectSet<SystemSlot> _SystemSlots;
        private ObjectSet<USBController> _USBControllers;
        private ObjectSet<VideoController> _VideoControllers;
        private ObjectSet<SoftwareAgregation> _SoftwareAgregations;
        private ObjectSet<SoftwareUpdate> _SoftwareUpdates;
        private ObjectSet<LicensingType> _LicensingTypes;
        private ObjectSet<SoftwareCategory> _SoftwareCategories;
        private ObjectSet<SoftwareIgnorable> _SoftwareIgnorables;
        private ObjectSet<LicenseInfo> _LicenseInfoes;
        private ObjectSet<Printer> _Printers;
        private ObjectSet<HardwareComputer> _HardwareComputers;
    
        /// <summary>
        /// Queries written against this set run in the database only when enumerated. Returned rows
        /// are merged into this context, so under the default merge option, objects the context
        /// already tracks keep their in-memory values.
        /// </summary>
        public ObjectSet<SoftwareInstallationArchive> SoftwareInstallationArchives
        {
            get
            {
                // The null check makes the set a per-context singleton: the first read creates it,
                // and later reads return the same instance, so queries and additions from
                // different callers go through one set.
                if ((_SoftwareInstallationArchives == null))
                {
                    // The string is the entity set name in the model's container. A mismatch is
                    // only detected at run time, when CreateObjectSet throws, so it must change
                    // together with the model and with the matching AddTo method.
                    _SoftwareInstallationArchives = base.CreateObjectSet<SoftwareInstallationArchive>("SoftwareInstallationArchives");
                }
                return _SoftwareInstallationArchives;
            }
        }
    
        /// <summary>
        /// Accounts queried here expose their ComputerAccounts collection, which lazy loading fills
        /// on first access while this context is alive.
        /// </summary>
        public ObjectSet<Account> Accounts
        {
            get
            {
                if ((_Accounts == null))
                {
                    _Accounts = base.CreateObjectSet<Account>("Accounts");
                }
                return _Accounts;
            }
        }
    
        /// <summary>
        /// Each status returned here reaches its Computers through FK_Computers_0_0. The same
        /// Computer may be reached through that navigation or through the Computers set, and the
        /// context keeps one instance per key.
        /// </summary>
        public ObjectSet<AgentStatus> AgentStatuses
        {
            get
            {
                if ((_AgentStatuses == null))
                {
                    _AgentStatuses = base.CreateObjectSet<AgentStatus>("AgentStatuses");
                }
                return _AgentStatuses;
            }
        }

        public ObjectSet<BiosInfo> BiosInfoes
        {
            get
            {
                if ((_BiosInfoes == null))
                {
                    _BiosInfoes = base.CreateObjectSet<BiosInfo>("BiosInfoes");
                }
                return _BiosInfoes;
            }
        }

        public ObjectSet<Bus> Buses
        {
            get
            {
                if ((_Buses == null))
                {
                    _Buses = base.CreateObjectSet<Bus>("Buses");
                }
                return _Buses;
            }
        }

        public ObjectSet<CacheMemory> CacheMemories
        {
            get
            {
                if ((_CacheMemories == null))
                {
                    _CacheMemories = base.CreateObjectSet<CacheMemory>("CacheMemories");
                }
                return _CacheMemories;
            }
        }

        public ObjectSet<ComputerAccount> ComputerAccounts
        {
            get
            {
                if ((_ComputerAccounts == null))
                {
                    _ComputerAccounts = base.CreateObjectSet<ComputerAccount>("ComputerAccounts");
                }
                return _ComputerAccounts;
            }
        }

        /// <summary>
        /// Reading this property does not touch the database; only enumerating a query built on it
        /// does. Composing a filter from it therefore costs nothing until the query is iterated.
        /// </summary>
        public ObjectSet<Computer> Computers
        {
            get
            {
                if ((_Computers == null))
                {
                    _Computers = base.CreateObjectSet<Computer>("Computers");
                }
                return _Computers;
            }
        }

        public ObjectSet<ComputerSystemProduct> ComputerSystemProducts
        {
            get
            {
                if ((_ComputerSystemProducts == null))
                {
                    _ComputerSystemProducts = base.CreateObjectSet<ComputerSystemProduct>("ComputerSystemProducts");
                }
                return _ComputerSystemProducts;
            }
        }

        /// <summary>
        /// As with every property here, a context that never reads this one never creates its set.
        /// </summary>
        public ObjectSet<DashBoardInfo> DashBoardInfoes
        {
            get
            {
                if ((_DashBoardInfoes == null))
                {
                    _DashBoardInfoes = base.CreateObjectSet<DashBoardInfo>("DashBoardInfoes");
                }
                return _DashBoardInfoes;
            }
        }

        public ObjectSet<DiskDrive> DiskDrives
        {
            get
            {
                if ((_DiskDrives == null))
                {
                    _DiskDrives = base.CreateObjectSet<DiskDrive>("DiskDrives");
                }
                return _DiskDrives;
            }
        }

        public ObjectSet<DiskLogical> DiskLogicals
        {
            get
            {
                if ((_DiskLogicals == null))
                {
                    _DiskLogicals = base.CreateObjectSet<DiskLogical>("DiskLogicals");
                }
                return _DiskLogicals;
            }
        }

        public ObjectSet<DiskPartition> DiskPartitions
        {
            get
            {
                if ((_DiskPartitions == null))
                {
                    _DiskPartitions = base.CreateObjectSet<DiskPartition>("DiskPartitions");
                }
                return _DiskPartitions;
            }
        }

        public ObjectSet<HardwareType> HardwareTypes
        {
            get
            {
                if ((_HardwareTypes == null))
                {
                    _HardwareTypes = base.CreateObjectSet<HardwareType>("HardwareTypes");
                }
                return _HardwareTypes;
            }
        }

        public ObjectSet<IdeController> IdeControllers
        {
            get
            {
                if ((_IdeControllers == null))
                {
                    _IdeControllers = base.CreateObjectSet<IdeController>("IdeControllers");
                }
                return _IdeControllers;
            }
        }

        public ObjectSet<Keyboard> Keyboards
        {
            get
            {
                if ((_Keyboards == null))
                {
                    _Keyboards = base.CreateObjectSet<Keyboard>("Keyboards");
                }
                return _Keyboards;
            }
        }

        public ObjectSet<LicenseProduct> LicenseProducts
        {
            get
            {
                if ((_LicenseProducts == null))
                {
                    _LicenseProducts = base.CreateObjectSet<LicenseProduct>("LicenseProducts");
                }
                return _LicenseProducts;
            }
        }

        public ObjectSet<Monitor> Monitors
        {
            get
            {
                if ((_Monitors == null))
                {
                    _Monitors = base.CreateObjectSet<Monitor>("Monitors");
                }
                return _Monitors;
            }
        }

        public ObjectSet<MotherBoard> MotherBoards
        {
            get
            {
                if ((_MotherBoards == null))
                {
                    _MotherBoards = base.CreateObjectSet<MotherBoard>("MotherBoards");
                }
                return _MotherBoards;
            }
        }

        public ObjectSet<NetworkAdapterConfig> NetworkAdapterConfigs
        {
            get
            {
                if ((_NetworkAdapterConfigs == null))
                {
                    _NetworkAdapterConfigs = base.CreateObjectSet<NetworkAdapterConfig>("NetworkAdapterConfigs");
                }
                return _NetworkAdapterConfigs;
            }
        }

        public ObjectSet<NetworkAdapter> NetworkAdapters
        {
            get
            {
                if ((_NetworkAdapters == null))
                {
                    _NetworkAdapters = base.CreateObjectSet<NetworkAdapter>("NetworkAdapters");
                }
                return _NetworkAdapters;
            }
        }

        public ObjectSet<OpticalDrive> OpticalDrives
        {
            get
            {
                if ((_OpticalDrives == null))
                {
                    _OpticalDrives = base.CreateObjectSet<OpticalDrive>("OpticalDrives");
                }
                return _OpticalDrives;
            }
        }

        public ObjectSet<PhysicalMemory> PhysicalMemories
        {
            get
            {
                if ((_PhysicalMemories == null))
                {
                    _PhysicalMemories = base.CreateObjectSet<PhysicalMemory>("PhysicalMemories");
                }
                return _PhysicalMemories;
            }
        }

        public ObjectSet<PointingDevice> PointingDevices
        {
            get
            {
                if ((_PointingDevices == null))
                {
                    _PointingDevices = base.CreateObjectSet<PointingDevice>("PointingDevices");
                }
                return _PointingDevices;
            }
        }

        public ObjectSet<Port> Ports
        {
            get
            {
                if ((_Ports == null))
                {
                    _Ports = base.CreateObjectSet<Port>("Ports");
                }
                return _Ports;
            }
        }

        public ObjectSet<Processor> Processors
        {
            get
            {
                if ((_Processors == null))
                {
                    _Processors = base.CreateObjectSet<Processor>("Processors");
                }
                return _Processors;
            }
        }

        public ObjectSet<SoftwareInstallation> SoftwareInstallations
        {
            get
            {
                if ((_SoftwareInstallations == null))
                {
                    _SoftwareInstallations = base.CreateObjectSet<SoftwareInstallation>("SoftwareInstallations");
                }
                return _SoftwareInstallations;
            }
        }

        public ObjectSet<SoftwareLibrary> SoftwareLibraries
        {
            get
            {
                if ((_SoftwareLibraries == null))
                {
                    _SoftwareLibraries = base.CreateObjectSet<SoftwareLibrary>("SoftwareLibraries");
                }
                return _SoftwareLibraries;
            }
        }

        public ObjectSet<SoundDevice> SoundDevices
        {
            get
            {
                if ((_SoundDevices == null))
                {
                    _SoundDevices = base.CreateObjectSet<SoundDevice>("SoundDevices");
                }
                return _SoundDevices;
            }
        }

        public ObjectSet<SystemSlot> SystemSlots
        {
            get
            {
                if ((_SystemSlots == null))
                {
                    _SystemSlots = base.CreateObjectSet<SystemSlot>("SystemSlots");
                }
                return _SystemSlots;
            }
        }

        public ObjectSet<USBController> USBControllers
        {
            get
            {
                if ((_USBControllers == null))
                {
                    _USBControllers = base.CreateObjectSet<USBController>("USBControllers");
                }
                return _USBControllers;
            }
        }

        public ObjectSet<VideoController> VideoControllers
        {
            get
            {
                if ((_VideoControllers == null))
                {
                    _VideoControllers = base.CreateObjectSet<VideoController>("VideoControllers");
                }
                return _VideoControllers;
            }
        }

        public ObjectSet<SoftwareAgregation> SoftwareAgregations
        {
            get
            {
                if ((_SoftwareAgregations == null))
                {
                    _SoftwareAgregations = base.CreateObjectSet<SoftwareAgregation>("SoftwareAgregations");
                }
                return _SoftwareAgregations;
            }
        }

        /// <summary>
        /// DeleteObject on a set marks the entity Deleted. Like an addition, this only reaches the
        /// database at SaveChanges.
        /// </summary>
        public ObjectSet<SoftwareUpdate> SoftwareUpdates
        {
            get
            {
                if ((_SoftwareUpdates == null))
                {
                    _SoftwareUpdates = base.CreateObjectSet<SoftwareUpdate>("SoftwareUpdates");
                }
                return _SoftwareUpdates;
            }
        }

        public ObjectSet<LicensingType> LicensingTypes
        {
            get
            {
                if ((_LicensingTypes == null))
                {
                    _LicensingTypes = base.CreateObjectSet<LicensingType>("LicensingTypes");
                }
                return _LicensingTypes;
            }
        }

        public ObjectSet<SoftwareCategory> SoftwareCategories
        {
            get
            {
                if ((_SoftwareCategories == null))
                {
                    _SoftwareCategories = base.CreateObjectSet<SoftwareCategory>("SoftwareCategories");
                }
                return _SoftwareCategories;
            }
        }

        /// <summary>
        /// A set can also Attach an existing detached entity in the Unchanged state, so that later
        /// edits become updates rather than inserts.
        /// </summary>
        public ObjectSet<SoftwareIgnorable> SoftwareIgnorables
        {
            get
            {
                if ((_SoftwareIgnorables == null))
                {
                    _SoftwareIgnorables = base.CreateObjectSet<SoftwareIgnorable>("SoftwareIgnorables");
                }
                return _SoftwareIgnorables;
            }
        }

        public ObjectSet<LicenseInfo> LicenseInfoes
        {
            get
            {
                if ((_LicenseInfoes == null))
                {
                    _LicenseInfoes = base.CreateObjectSet<LicenseInfo>("LicenseInfoes");
                }
                return _LicenseInfoes;
            }
        }

        public ObjectSet<Printer> Printers
        {
            get
            {
                if ((_Printers == null))
                {
                    _Printers = base.CreateObjectSet<Printer>("Printers");
                }
                return _Printers;
            }
        }

        /// <summary>
        /// A new table in the model needs a field, a property in this same pattern and an AddTo
        /// method, all three using one identical set name.
        /// </summary>
        public ObjectSet<HardwareComputer> HardwareComputers
        {
            get
            {
                if ((_HardwareComputers == null))
                {
                    _HardwareComputers = base.CreateObjectSet<HardwareComputer>("HardwareComputers");
                }
                return _HardwareComputers;
            }
        }

        /// <summary>
        /// Each AddTo method puts the entity into the named set in the Added state, the same as
        /// calling AddObject on the matching set property. Nothing is inserted until SaveChanges,
        /// and untracked entities reachable through the entity's navigation properties are added
        /// with it.
        /// </summary>
        public void AddToSoftwareInstallationArchives(SoftwareInstallationArchive softwareInstallationArchive)
        {
            // This set name must equal the one used by the SoftwareInstallationArchives property;
            // AddObject throws when the name does not match a set of the entity's type.
            base.AddObject("SoftwareInstallationArchives", softwareInstallationArchive);
        }
    
        /// <summary>
        /// An Account needs Name set before it is added, because its Name setter refuses null;
        /// Account.CreateAccount fills Name together with Id.
        /// </summary>
        public void AddToAccounts(Account account)
        {
            base.AddObject("Accounts", account);
        }
    
        /// <summary>
        /// AgentStatus has the same rule for Name. Untracked computers placed in its Computers
        /// collection are added with it.
        /// </summary>
        public void AddToAgentStatuses(AgentStatus agentStatus)
        {
            base.AddObject("AgentStatuses", agentStatus);
        }

        public void AddToBiosInfoes(BiosInfo biosInfo)
        {
            base.AddObject("BiosInfoes", biosInfo);
        }

        public void AddToBuses(Bus bus)
        {
            base.AddObject("Buses", bus);
        }

        public void AddToCacheMemories(CacheMemory cacheMemory)
        {
            base.AddObject("CacheMemories", cacheMemory);
        }

        public void AddToComputerAccounts(ComputerAccount computerAccount)
        {
            base.AddObject("ComputerAccounts", computerAccount);
        }

        /// <summary>
        /// A computer linked to an AgentStatus can be added here or reached through that status's
        /// Computers collection. Either way, one SaveChanges writes the computer and the link
        /// together.
        /// </summary>
        public void AddToComputers(Computer computer)
        {
            base.AddObject("Computers", computer);
        }

        public void AddToComputerSystemProducts(ComputerSystemProduct computerSystemProduct)
        {
            base.AddObject("ComputerSystemProducts", computerSystemProduct);
        }

        public void AddToDashBoardInfoes(DashBoardInfo dashBoardInfo)
        {
            base.AddObject("DashBoardInfoes", dashBoardInfo);
        }

        public void AddToDiskDrives(DiskDrive diskDrive)
        {
            base.AddObject("DiskDrives", diskDrive);
        }

        public void AddToDiskLogicals(DiskLogical diskLogical)
        {
            base.AddObject("DiskLogicals", diskLogical);
        }

        public void AddToDiskPartitions(DiskPartition diskPartition)
        {
            base.AddObject("DiskPartitions", diskPartition);
        }

        public void AddToHardwareTypes(HardwareType hardwareType)
        {
            base.AddObject("HardwareTypes", hardwareType);
        }

        public void AddToIdeControllers(IdeController ideController)
        {
            base.AddObject("IdeControllers", ideController);
        }

        public void AddToKeyboards(Keyboard keyboard)
        {
            base.AddObject("Keyboards", keyboard);
        }

        public void AddToLicenseProducts(LicenseProduct licenseProduct)
        {
            base.AddObject("LicenseProducts", licenseProduct);
        }

        public void AddToMonitors(Monitor monitor)
        {
            base.AddObject("Monitors", monitor);
        }

        public void AddToMotherBoards(MotherBoard motherBoard)
        {
            base.AddObject("MotherBoards", motherBoard);
        }

        public void AddToNetworkAdapterConfigs(NetworkAdapterConfig networkAdapterConfig)
        {
            base.AddObject("NetworkAdapterConfigs", networkAdapterConfig);
        }

        public void AddToNetworkAdapters(NetworkAdapter networkAdapter)
        {
            base.AddObject("NetworkAdapters", networkAdapter);
        }

        public void AddToOpticalDrives(OpticalDrive opticalDrive)
        {
            base.AddObject("OpticalDrives", opticalDrive);
        }

        public void AddToPhysicalMemories(PhysicalMemory physicalMemory)
        {
            base.AddObject("PhysicalMemories", physicalMemory);
        }

        public void AddToPointingDevices(PointingDevice pointingDevice)
        {
            base.AddObject("PointingDevices", pointingDevice);
        }

        public void AddToPorts(Port port)
        {
            base.AddObject("Ports", port);
        }

        public void AddToProcessors(Processor processor)
        {
            base.AddObject("Processors", processor);
        }

        public void AddToSoftwareInstallations(SoftwareInstallation softwareInstallation)
        {
            base.AddObject("SoftwareInstallations", softwareInstallation);
        }

        public void AddToSoftwareLibraries(SoftwareLibrary softwareLibrary)
        {
            base.AddObject("SoftwareLibraries", softwareLibrary);
        }

        public void AddToSoundDevices(SoundDevice soundDevice)
        {
            base.AddObject("SoundDevices", soundDevice);
        }

        public void AddToSystemSlots(SystemSlot systemSlot)
        {
            base.AddObject("SystemSlots", systemSlot);
        }

        public void AddToUSBControllers(USBController uSBController)
        {
            base.AddObject("USBControllers", uSBController);
        }

        public void AddToVideoControllers(VideoController videoController)
        {
            base.AddObject("VideoControllers", videoController);
        }

        public void AddToSoftwareAgregations(SoftwareAgregation softwareAgregation)
        {
            base.AddObject("SoftwareAgregations", softwareAgregation);
        }

        public void AddToSoftwareUpdates(SoftwareUpdate softwareUpdate)
        {
            base.AddObject("SoftwareUpdates", softwareUpdate);
        }

        public void AddToLicensingTypes(LicensingType licensingType)
        {
            base.AddObject("LicensingTypes", licensingType);
        }

        public void AddToSoftwareCategories(SoftwareCategory softwareCategory)
        {
            base.AddObject("SoftwareCategories", softwareCategory);
        }

        public void AddToSoftwareIgnorables(SoftwareIgnorable softwareIgnorable)
        {
            base.AddObject("SoftwareIgnorables", softwareIgnorable);
        }

        /// <summary>
        /// An entity object can belong to only one context at a time, so an entity still tracked by
        /// another context cannot be added here until it is detached there.
        /// </summary>
        public void AddToLicenseInfoes(LicenseInfo licenseInfo)
        {
            base.AddObject("LicenseInfoes", licenseInfo);
        }

        public void AddToPrinters(Printer printer)
        {
            base.AddObject("Printers", printer);
        }

        /// <summary>
        /// If SaveChanges fails, the entity stays in the Added state in this context, so calling
        /// SaveChanges again on the same context tries the insert again.
        /// </summary>
        public void AddToHardwareComputers(HardwareComputer hardwareComputer)
        {
            base.AddObject("HardwareComputers", hardwareComputer);
        }
    }
}
