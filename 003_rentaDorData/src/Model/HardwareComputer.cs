/*
 * Stores one hardware component found on a scanned computer as an Entity Framework entity of the
 * InventDataModel HardwareComputer type. Scalar properties hold the row's values and send every
 * change through the change tracker, so edits made while the object is attached are picked up by
 * the next save. Navigation properties read and write through the RelationshipManager, which holds
 * the single Computer and HardwareType ends and the many device-detail collections. New instances
 * come from CreateHardwareComputer, which fills every non-nullable scalar before the object is
 * added to a context.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
namespace rentaDor.Data.Model
{
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="HardwareComputer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HardwareComputer : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with every required scalar filled in. Each value goes through
        /// its property setter, so a null manufacturer, name or summary throws before the instance
        /// is returned. No tracker entry exists yet, because the object belongs to no context.
        /// HardwareTypeId and HardwareType_Id are separate arguments, and each is stored in its own
        /// property.
        /// </summary>
        public static HardwareComputer CreateHardwareComputer(global::System.Int64 id, global::System.Int64 hardwareTypeId, global::System.Int64 computerId, global::System.String manufacturer, global::System.String name, global::System.String summary, global::System.Int64 hardwareType_Id)
        {
            HardwareComputer hardwarecomputer = new HardwareComputer();
            // Id is the entity key; assigning it here, before the object is attached, is when a
            // key can still change freely.
            hardwarecomputer.Id = id;
            hardwarecomputer.HardwareTypeId = hardwareTypeId;
            hardwarecomputer.ComputerId = computerId;
            hardwarecomputer.Manufacturer = manufacturer;
            hardwarecomputer.Name = name;
            hardwarecomputer.Summary = summary;
            hardwarecomputer.HardwareType_Id = hardwareType_Id;
            return hardwarecomputer;
        }
        /// <summary>
        /// Entity key of the row. Once the entity is attached, the tracker treats the key as fixed,
        /// so a later change is refused in ReportPropertyChanging rather than moving the row to a
        /// new key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Unlike the other scalar setters, Id returns early when the value is unchanged.
                // Assigning 42 over 42 raises no notifications and does not trip the fixed-key
                // rule on an attached entity; assigning 43 over 42 runs the whole sequence below.
                if (_Id != value)
                {
                    // Hook runs before any notification; it sees the incoming value while _Id
                    // still holds the old one.
                    IdChanging(value);
                    ReportPropertyChanging("Id");
                    // For Int64 the value comes back unchanged; only the string overloads carry a
                    // null check.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// Partial hooks for Id. Without an implementing declaration in another part of this
        /// partial class, calls to them do nothing.
        /// </summary>
        partial void IdChanging(global::System.Int64 value);
        partial void IdChanged();
        /// <summary>
        /// Required numeric key of the hardware category, stored as a plain Int64 column value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 HardwareTypeId
        {
            get
            {
                return _HardwareTypeId;
            }
            set
            {
                // No equality check here: every assignment, even of the current value, raises the
                // changing and changed notifications and goes through the tracker.
                OnHardwareTypeIdChanging(value);
                ReportPropertyChanging("HardwareTypeId");
                _HardwareTypeId = StructuralObject.SetValidValue(value, "HardwareTypeId");
                ReportPropertyChanged("HardwareTypeId");
                OnHardwareTypeIdChanged();
            }
        }
        private global::System.Int64 _HardwareTypeId;
        partial void OnHardwareTypeIdChanging(global::System.Int64 value);
        partial void OnHardwareTypeIdChanged();
        /// <summary>
        /// Required numeric id of the owning computer, stored as a plain Int64 column value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ComputerId
        {
            get
            {
                return _ComputerId;
            }
            set
            {
                OnComputerIdChanging(value);
                // The order is hook, changing report, assignment, changed report, hook. The
                // tracker takes the original value at the changing report and marks the property
                // modified at the changed report, so dropping or swapping either report leaves
                // this column out of the next save.
                ReportPropertyChanging("ComputerId");
                _ComputerId = StructuralObject.SetValidValue(value, "ComputerId");
                ReportPropertyChanged("ComputerId");
                OnComputerIdChanged();
            }
        }
        private global::System.Int64 _ComputerId;
        partial void OnComputerIdChanging(global::System.Int64 value);
        partial void OnComputerIdChanged();
        /// <summary>
        /// Manufacturer text. IsNullable=false makes it required, though an empty string still
        /// passes the check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                OnManufacturerChanging(value);
                ReportPropertyChanging("Manufacturer");
                // The false argument marks the value as non-nullable. A null throws a
                // ConstraintException here, after the changing report was sent; _Manufacturer
                // keeps its old value and the changed report and hook never run.
                _Manufacturer = StructuralObject.SetValidValue(value, false, "Manufacturer");
                ReportPropertyChanged("Manufacturer");
                OnManufacturerChanged();
            }
        }
        private global::System.String _Manufacturer;
        partial void OnManufacturerChanging(global::System.String value);
        partial void OnManufacturerChanged();
        /// <summary>
        /// Required component name, checked like Manufacturer: null throws before assignment, and
        /// empty text is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Same non-nullable check as Manufacturer, so a null name leaves _Name unchanged
                // and skips OnNameChanged.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        /// <summary>
        /// Required free-text summary of the component; the setter uses the same null check and
        /// notification order as the other strings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Summary
        {
            get
            {
                return _Summary;
            }
            set
            {
                OnSummaryChanging(value);
                ReportPropertyChanging("Summary");
                // A null summary throws here, so the factory can never return an instance with a
                // null Summary.
                _Summary = StructuralObject.SetValidValue(value, false, "Summary");
                ReportPropertyChanged("Summary");
                OnSummaryChanged();
            }
        }
        private global::System.String _Summary;
        partial void OnSummaryChanging(global::System.String value);
        partial void OnSummaryChanged();
        /// <summary>
        /// Second required Int64 that refers to a hardware type. The factory and setter treat it
        /// exactly like HardwareTypeId, and this class stores the two values without comparing
        /// them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 HardwareType_Id
        {
            get
            {
                return _HardwareType_Id;
            }
            set
            {
                OnHardwareType_IdChanging(value);
                ReportPropertyChanging("HardwareType_Id");
                // The Int64 overload does no range check, so zero or a negative number is stored
                // as given.
                _HardwareType_Id = StructuralObject.SetValidValue(value, "HardwareType_Id");
                ReportPropertyChanged("HardwareType_Id");
                OnHardwareType_IdChanged();
            }
        }
        private global::System.Int64 _HardwareType_Id;
        partial void OnHardwareType_IdChanging(global::System.Int64 value);
        partial void OnHardwareType_IdChanged();
        /// <summary>
        /// First of the many-side collections of device details for this component. XmlIgnore and
        /// SoapIgnore keep the collection out of XML and SOAP output, while DataMember includes it
        /// in data-contract serialization. IsReference on the class lets a back-reference to this
        /// same object be written once rather than repeated in a loop.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_BiosInfoes_0_0", "BiosInfo")]
        public EntityCollection<BiosInfo> BiosInfoes
        {
            get
            {
                // Returns the collection that the relationship manager keeps for this association,
                // so adding or removing items here changes the relationship that is saved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BiosInfo>("InventDataModel.FK_BiosInfoes_0_0", "BiosInfo");
            }
            set
            {
                // The setter serves deserializers. A null value is ignored, so a missing member
                // cannot drop the current collection; a non-null collection is installed as this
                // end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BiosInfo>("InventDataModel.FK_BiosInfoes_0_0", "BiosInfo", value);
                }
            }
        }
        /// <summary>
        /// Bus records linked to this component through FK_Buses_0_0; reading and assigning follow
        /// the BiosInfoes pattern.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Buses_0_0", "Bus")]
        public EntityCollection<Bus> Buses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bus>("InventDataModel.FK_Buses_0_0", "Bus");
            }
            set
            {
                // Null is ignored here as well, so the existing Buses collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bus>("InventDataModel.FK_Buses_0_0", "Bus", value);
                }
            }
        }
        /// <summary>
        /// Cache memory records tied to this component through FK_CacheMemories_0_0, handled like
        /// the other collections.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_CacheMemories_0_0", "CacheMemory")]
        public EntityCollection<CacheMemory> CacheMemories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CacheMemory>("InventDataModel.FK_CacheMemories_0_0", "CacheMemory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CacheMemory>("InventDataModel.FK_CacheMemories_0_0", "CacheMemory", value);
                }
            }
        }
        /// <summary>
        /// The single owning computer. The getter returns the reference's Value, which is null
        /// while the related Computer is neither loaded nor attached. The setter assigns that Value
        /// with no null check, so assigning null clears the link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_HardwareComputers_0_0", "Computer")]
        public Computer Computer
        {
            get
            {
                // The relationship manager returns the same reference object that
                // ComputerReference exposes, so both properties see one state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_HardwareComputers_0_0", "Computer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_HardwareComputers_0_0", "Computer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself rather than the computer, so callers can check
        /// IsLoaded, call Load or read the EntityKey without touching Value. Browsable(false) hides
        /// it from property grids; unlike Computer it carries no XmlIgnore attribute.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Computer> ComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_HardwareComputers_0_0", "Computer");
            }
            set
            {
                // Null is ignored; a non-null reference, such as one produced by deserialization,
                // is installed as this end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Computer>("InventDataModel.FK_HardwareComputers_0_0", "Computer", value);
                }
            }
        }
        /// <summary>
        /// Computer-system product records for this component through
        /// FK_ComputerSystemProducts_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_ComputerSystemProducts_0_0", "ComputerSystemProduct")]
        public EntityCollection<ComputerSystemProduct> ComputerSystemProducts
        {
            get
            {
                // Reads the shared collection from the relationship manager; adding an item links
                // it to this component.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ComputerSystemProduct>("InventDataModel.FK_ComputerSystemProducts_0_0", "ComputerSystemProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ComputerSystemProduct>("InventDataModel.FK_ComputerSystemProducts_0_0", "ComputerSystemProduct", value);
                }
            }
        }
        /// <summary>
        /// Physical disk drive records linked through FK_DiskDrives_0_0, with the same
        /// serialization attributes as the other collections.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_DiskDrives_0_0", "DiskDrive")]
        public EntityCollection<DiskDrive> DiskDrives
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DiskDrive>("InventDataModel.FK_DiskDrives_0_0", "DiskDrive");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DiskDrive>("InventDataModel.FK_DiskDrives_0_0", "DiskDrive", value);
                }
            }
        }
        /// <summary>
        /// Logical disk records linked through FK_DiskLogicals_0_0; the setter again ignores null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_DiskLogicals_0_0", "DiskLogical")]
        public EntityCollection<DiskLogical> DiskLogicals
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DiskLogical>("InventDataModel.FK_DiskLogicals_0_0", "DiskLogical");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DiskLogical>("InventDataModel.FK_DiskLogicals_0_0", "DiskLogical", value);
                }
            }
        }
        /// <summary>
        /// The category of this component through FK_HardwareComputers_1_0.
        /// HardwareType.HardwareComputers is the other end of this same association. As with
        /// Computer, the getter yields null when nothing is loaded, and assigning null clears the
        /// link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_HardwareComputers_1_0", "HardwareType")]
        public HardwareType HardwareType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareType>("InventDataModel.FK_HardwareComputers_1_0", "HardwareType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareType>("InventDataModel.FK_HardwareComputers_1_0", "HardwareType").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the category, hidden from property grids, giving access to
        /// IsLoaded, Load and the EntityKey without reading Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareType> HardwareTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareType>("InventDataModel.FK_HardwareComputers_1_0", "HardwareType");
            }
            set
            {
                // A null reference is ignored; a non-null one becomes this end of the category
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareType>("InventDataModel.FK_HardwareComputers_1_0", "HardwareType", value);
                }
            }
        }
        /// <summary>
        /// IDE controller records linked through FK_IdeControllers_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_IdeControllers_0_0", "IdeController")]
        public EntityCollection<IdeController> IdeControllers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IdeController>("InventDataModel.FK_IdeControllers_0_0", "IdeController");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IdeController>("InventDataModel.FK_IdeControllers_0_0", "IdeController", value);
                }
            }
        }
        /// <summary>
        /// Keyboard records for this component through FK_Keyboards_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Keyboards_0_0", "Keyboard")]
        public EntityCollection<Keyboard> Keyboards
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Keyboard>("InventDataModel.FK_Keyboards_0_0", "Keyboard");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Keyboard>("InventDataModel.FK_Keyboards_0_0", "Keyboard", value);
                }
            }
        }
        /// <summary>
        /// Monitor records for this component through FK_Monitors_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Monitors_0_0", "Monitor")]
        public EntityCollection<Monitor> Monitors
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Monitor>("InventDataModel.FK_Monitors_0_0", "Monitor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Monitor>("InventDataModel.FK_Monitors_0_0", "Monitor", value);
                }
            }
        }
        /// <summary>
        /// Motherboard records through FK_MotherBoards_0_0; the property is a collection, so
        /// nothing here limits it to one board.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_MotherBoards_0_0", "MotherBoard")]
        public EntityCollection<MotherBoard> MotherBoards
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MotherBoard>("InventDataModel.FK_MotherBoards_0_0", "MotherBoard");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MotherBoard>("InventDataModel.FK_MotherBoards_0_0", "MotherBoard", value);
                }
            }
        }
        /// <summary>
        /// Network adapter records linked through FK_NetworkAdapters_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_NetworkAdapters_0_0", "NetworkAdapter")]
        public EntityCollection<NetworkAdapter> NetworkAdapters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NetworkAdapter>("InventDataModel.FK_NetworkAdapters_0_0", "NetworkAdapter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NetworkAdapter>("InventDataModel.FK_NetworkAdapters_0_0", "NetworkAdapter", value);
                }
            }
        }
        /// <summary>
        /// Optical drive records linked through FK_OpticalDrives_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_OpticalDrives_0_0", "OpticalDrive")]
        public EntityCollection<OpticalDrive> OpticalDrives
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpticalDrive>("InventDataModel.FK_OpticalDrives_0_0", "OpticalDrive");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpticalDrive>("InventDataModel.FK_OpticalDrives_0_0", "OpticalDrive", value);
                }
            }
        }
        /// <summary>
        /// Physical memory records, such as installed modules, linked through
        /// FK_PhysicalMemories_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_PhysicalMemories_0_0", "PhysicalMemory")]
        public EntityCollection<PhysicalMemory> PhysicalMemories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PhysicalMemory>("InventDataModel.FK_PhysicalMemories_0_0", "PhysicalMemory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PhysicalMemory>("InventDataModel.FK_PhysicalMemories_0_0", "PhysicalMemory", value);
                }
            }
        }
        /// <summary>
        /// Pointing device records linked through FK_PointingDevices_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_PointingDevices_0_0", "PointingDevice")]
        public EntityCollection<PointingDevice> PointingDevices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PointingDevice>("InventDataModel.FK_PointingDevices_0_0", "PointingDevice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PointingDevice>("InventDataModel.FK_PointingDevices_0_0", "PointingDevice", value);
                }
            }
        }
        /// <summary>
        /// Port records linked through FK_Ports_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Ports_0_0", "Port")]
        public EntityCollection<Port> Ports
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Port>("InventDataModel.FK_Ports_0_0", "Port");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Port>("InventDataModel.FK_Ports_0_0", "Port", value);
                }
            }
        }
        /// <summary>
        /// Printer records linked through FK_Printers_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Printers_0_0", "Printer")]
        public EntityCollection<Printer> Printers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Printer>("InventDataModel.FK_Printers_0_0", "Printer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Printer>("InventDataModel.FK_Printers_0_0", "Printer", value);
                }
            }
        }
        /// <summary>
        /// Processor records linked through FK_Processors_0_0; the collection can hold more than
        /// one entry.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Processors_0_0", "Processor")]
        public EntityCollection<Processor> Processors
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Processor>("InventDataModel.FK_Processors_0_0", "Processor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Processor>("InventDataModel.FK_Processors_0_0", "Processor", value);
                }
            }
        }
        /// <summary>
        /// Sound device records linked through FK_SoundDevices_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoundDevices_0_0", "SoundDevice")]
        public EntityCollection<SoundDevice> SoundDevices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SoundDevice>("InventDataModel.FK_SoundDevices_0_0", "SoundDevice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SoundDevice>("InventDataModel.FK_SoundDevices_0_0", "SoundDevice", value);
                }
            }
        }
        /// <summary>
        /// System slot records linked through FK_SystemSlots_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SystemSlots_0_0", "SystemSlot")]
        public EntityCollection<SystemSlot> SystemSlots
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SystemSlot>("InventDataModel.FK_SystemSlots_0_0", "SystemSlot");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SystemSlot>("InventDataModel.FK_SystemSlots_0_0", "SystemSlot", value);
                }
            }
        }
        /// <summary>
        /// USB controller records linked through FK_USBControllers_0_0.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_USBControllers_0_0", "USBController")]
        public EntityCollection<USBController> USBControllers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<USBController>("InventDataModel.FK_USBControllers_0_0", "USBController");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<USBController>("InventDataModel.FK_USBControllers_0_0", "USBController", value);
                }
            }
        }
        /// <summary>
        /// Video controller records linked through FK_VideoControllers_0_0, the last of the
        /// device-detail collections.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_VideoControllers_0_0", "VideoController")]
        public EntityCollection<VideoController> VideoControllers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VideoController>("InventDataModel.FK_VideoControllers_0_0", "VideoController");
            }
            set
            {
                // As in every collection setter, null is ignored and a non-null collection becomes
                // this end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VideoController>("InventDataModel.FK_VideoControllers_0_0", "VideoController", value);
                }
            }
        }
    }
}
