/*
 * Defines the database entity for one cache memory unit of a computer. It carries a key, thirteen
 * required descriptive fields and the owning computer's id. Every descriptive value, including
 * sizes, counts and level, is stored as a string, so nothing here checks or converts numbers. The
 * setters report each change to Entity Framework's tracker and reject null for required columns.
 * The computer link is exposed both as the object and as its relationship reference, and both act
 * on the same FK_CacheMemories_0_0 association.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    /// <summary>
    /// Maps the class to InventDataModel's CacheMemory type. IsReference=true lets shared or cyclic
    /// object graphs round-trip through the data contract serializer without repeating objects.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="CacheMemory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CacheMemory : EntityObject
    {
        /// <summary>
        /// Sets the key, all thirteen required strings and the computer id, in the order they are
        /// declared. Because nearly every parameter is a string, swapping two arguments compiles
        /// and silently stores values in the wrong columns. A null anywhere throws at that field;
        /// for example, a null associativity fails at Associativity after Id and Description are
        /// already set on the discarded object.
        /// </summary>
        public static CacheMemory CreateCacheMemory(long id, string description, string associativity, string availability, string blockSize, string deviceID, string errorCorrectType, string installedSize, string level, string location, string numberOfBlocks, string purpose, string status, string writePolicy, long hardwareComputerId)
        {
            CacheMemory cacheMemory = new CacheMemory();
            cacheMemory.Id = id;
            cacheMemory.Description = description;
            cacheMemory.Associativity = associativity;
            cacheMemory.Availability = availability;
            cacheMemory.BlockSize = blockSize;
            cacheMemory.DeviceID = deviceID;
            cacheMemory.ErrorCorrectType = errorCorrectType;
            cacheMemory.InstalledSize = installedSize;
            cacheMemory.Level = level;
            cacheMemory.Location = location;
            cacheMemory.NumberOfBlocks = numberOfBlocks;
            cacheMemory.Purpose = purpose;
            cacheMemory.Status = status;
            cacheMemory.WritePolicy = writePolicy;
            cacheMemory.HardwareComputerId = hardwareComputerId;
            return cacheMemory;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The key is reported only on a real change, so re-assigning the same Id to a
                // tracked entity does not count as a key modification.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // Every assignment is reported, with or without a change in value. The order
                // matters: Changing, then the write, then Changed, so the tracker sees both the
                // old and new values.
                ReportPropertyChanging("Description");
                // The false argument makes null throw here, leaving the old value in place.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Associativity
        {
            get
            {
                return _Associativity;
            }
            set
            {
                ReportPropertyChanging("Associativity");
                _Associativity = StructuralObject.SetValidValue(value, false, "Associativity");
                ReportPropertyChanged("Associativity");
            }
        }
        private string _Associativity;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Availability
        {
            get
            {
                return _Availability;
            }
            set
            {
                ReportPropertyChanging("Availability");
                _Availability = StructuralObject.SetValidValue(value, false, "Availability");
                ReportPropertyChanged("Availability");
            }
        }
        private string _Availability;
    
        /// <summary>
        /// Block size kept as text. Arithmetic on it, such as BlockSize times NumberOfBlocks, needs
        /// parsing by the caller and must handle non-numeric content.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string BlockSize
        {
            get
            {
                return _BlockSize;
            }
            set
            {
                ReportPropertyChanging("BlockSize");
                _BlockSize = StructuralObject.SetValidValue(value, false, "BlockSize");
                ReportPropertyChanged("BlockSize");
            }
        }
        private string _BlockSize;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                ReportPropertyChanging("DeviceID");
                _DeviceID = StructuralObject.SetValidValue(value, false, "DeviceID");
                ReportPropertyChanged("DeviceID");
            }
        }
        private string _DeviceID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ErrorCorrectType
        {
            get
            {
                return _ErrorCorrectType;
            }
            set
            {
                ReportPropertyChanging("ErrorCorrectType");
                _ErrorCorrectType = StructuralObject.SetValidValue(value, false, "ErrorCorrectType");
                ReportPropertyChanged("ErrorCorrectType");
            }
        }
        private string _ErrorCorrectType;
    
        /// <summary>
        /// Installed size is a string like the other size fields. Its unit and format are whatever
        /// the caller supplies, because no conversion happens here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string InstalledSize
        {
            get
            {
                return _InstalledSize;
            }
            set
            {
                ReportPropertyChanging("InstalledSize");
                _InstalledSize = StructuralObject.SetValidValue(value, false, "InstalledSize");
                ReportPropertyChanged("InstalledSize");
            }
        }
        private string _InstalledSize;
    
        /// <summary>
        /// Level is text, so ordering by it in a query sorts as strings, not as numbers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Level
        {
            get
            {
                return _Level;
            }
            set
            {
                ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value, false, "Level");
                ReportPropertyChanged("Level");
            }
        }
        private string _Level;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                ReportPropertyChanging("Location");
                _Location = StructuralObject.SetValidValue(value, false, "Location");
                ReportPropertyChanged("Location");
            }
        }
        private string _Location;
    
        /// <summary>
        /// Block count held as a string. "10" sorts before "9" in string order.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NumberOfBlocks
        {
            get
            {
                return _NumberOfBlocks;
            }
            set
            {
                ReportPropertyChanging("NumberOfBlocks");
                _NumberOfBlocks = StructuralObject.SetValidValue(value, false, "NumberOfBlocks");
                ReportPropertyChanged("NumberOfBlocks");
            }
        }
        private string _NumberOfBlocks;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Purpose
        {
            get
            {
                return _Purpose;
            }
            set
            {
                ReportPropertyChanging("Purpose");
                _Purpose = StructuralObject.SetValidValue(value, false, "Purpose");
                ReportPropertyChanged("Purpose");
            }
        }
        private string _Purpose;
    
        /// <summary>
        /// Required like the others: an empty string is allowed but null throws.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
            }
        }
        private string _Status;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string WritePolicy
        {
            get
            {
                return _WritePolicy;
            }
            set
            {
                ReportPropertyChanging("WritePolicy");
                _WritePolicy = StructuralObject.SetValidValue(value, false, "WritePolicy");
                ReportPropertyChanged("WritePolicy");
            }
        }
        private string _WritePolicy;
    
        /// <summary>
        /// Id of the owning computer. It is stored without checking that the computer exists; the
        /// database enforces that only when changes are saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            set
            {
                ReportPropertyChanging("HardwareComputerId");
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
            }
        }
        private long _HardwareComputerId;

        /// <summary>
        /// Navigation to the owning computer. XML and SOAP serializers skip it, while data contract
        /// serialization includes it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_CacheMemories_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Null unless the computer is loaded or attached, even when HardwareComputerId is
                // set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_CacheMemories_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_CacheMemories_0_0", "HardwareComputer").Value = value;
            }
        }

        /// <summary>
        /// The relationship object behind HardwareComputer. Browsable false keeps it out of
        /// designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_CacheMemories_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment does nothing. A non-null reference is installed as this
                // entity's FK_CacheMemories_0_0 relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_CacheMemories_0_0", "HardwareComputer", value);
                }
            }
        }
    }
}
