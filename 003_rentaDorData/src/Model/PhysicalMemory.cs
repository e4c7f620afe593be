/*
 * Stores one memory module of a scanned computer as an Entity Framework entity: a 64-bit key,
 * eighteen required text fields and the owning computer's key. CreatePhysicalMemory fills a new
 * instance by calling each property setter in turn, so construction passes through the same null
 * check, partial hooks and change notifications as any later edit. Every setter runs in one order:
 * changing hook, changing report, validated write, changed report, changed hook. Values that look
 * numeric, such as capacity, width or speed, are kept as text. The owning computer is reached
 * through HardwareComputerId and through the relationship manager under one relationship name
 * shared by both navigation properties.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="PhysicalMemory")]
    public partial class PhysicalMemory : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new PhysicalMemory object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="bankLabel">Initial value of the BankLabel property.</param>
        /// <param name="dataWidth">Initial value of the DataWidth property.</param>
        /// <param name="interleaveDataDepth">Initial value of the InterleaveDataDepth property.</param>
        /// <param name="interleavePosition">Initial value of the InterleavePosition property.</param>
        /// <param name="capacity">Initial value of the Capacity property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="deviceLocator">Initial value of the DeviceLocator property.</param>
        /// <param name="formFactor">Initial value of the FormFactor property.</param>
        /// <param name="memoryType">Initial value of the MemoryType property.</param>
        /// <param name="model">Initial value of the Model property.</param>
        /// <param name="partNumber">Initial value of the PartNumber property.</param>
        /// <param name="positionInRow">Initial value of the PositionInRow property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="speed">Initial value of the Speed property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="tag">Initial value of the Tag property.</param>
        /// <param name="typeDetail">Initial value of the TypeDetail property.</param>
        /// <param name="version">Initial value of the Version property.</param>
        /// <param name="hardwareComputerId">Initial value of the HardwareComputerId property.</param>
        public static PhysicalMemory CreatePhysicalMemory(global::System.Int64 id, global::System.String bankLabel, global::System.String dataWidth, global::System.String interleaveDataDepth, global::System.String interleavePosition, global::System.String capacity, global::System.String description, global::System.String deviceLocator, global::System.String formFactor, global::System.String memoryType, global::System.String model, global::System.String partNumber, global::System.String positionInRow, global::System.String serialNumber, global::System.String speed, global::System.String status, global::System.String tag, global::System.String typeDetail, global::System.String version, global::System.Int64 hardwareComputerId)
        {
            // All string fields start null and both Int64 fields start at 0 on the new instance,
            // so any property the assignments below skip would stay null.
            PhysicalMemory physicalMemory = new PhysicalMemory();
            // An id of 0 matches the field's starting value, so the guarded Id setter does
            // nothing; any other id raises changing and changed notifications.
            physicalMemory.Id = id;
            // Each string assignment from here throws the Entity Framework constraint exception on
            // a null argument; earlier fields keep their new values, but the half-built object is
            // never returned. A null capacity, for instance, throws after Id through
            // InterleavePosition have been set.
            physicalMemory.BankLabel = bankLabel;
            // DataWidth, Capacity and Speed arrive as strings and are stored without parsing, so
            // "64" and "sixty-four" are equally accepted.
            physicalMemory.DataWidth = dataWidth;
            physicalMemory.InterleaveDataDepth = interleaveDataDepth;
            physicalMemory.InterleavePosition = interleavePosition;
            // Because Capacity is text, sorting modules by it is character by character: "512"
            // sorts after "1024" since '5' follows '1'. Parse to a number before comparing sizes.
            physicalMemory.Capacity = capacity;
            physicalMemory.Description = description;
            physicalMemory.DeviceLocator = deviceLocator;
            physicalMemory.FormFactor = formFactor;
            physicalMemory.MemoryType = memoryType;
            physicalMemory.Model = model;
            physicalMemory.PartNumber = partNumber;
            physicalMemory.PositionInRow = positionInRow;
            // Serial number, part number and tag are each only checked for null; nothing here
            // enforces uniqueness between modules.
            physicalMemory.SerialNumber = serialNumber;
            physicalMemory.Speed = speed;
            physicalMemory.Status = status;
            physicalMemory.Tag = tag;
            physicalMemory.TypeDetail = typeDetail;
            physicalMemory.Version = version;
            // Only the owner's key is assigned; the HardwareComputer navigation stays unset on the
            // returned object.
            physicalMemory.HardwareComputerId = hardwareComputerId;
            // The object is returned detached from any context; it is stored only after a caller
            // adds or attaches it.
            return physicalMemory;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Id is the entity key, so the context identifies the module by it and cannot track two
        /// instances with the same Id at once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The equality guard exists only on the key; assigning the current Id skips hooks
                // and notifications, so the tracker never sees an unchanged key as modified.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // The Int64 overload of SetValidValue has no nullability flag because Int64
                    // can't be null; the value is stored as given.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// When no other part of the partial class implements a hook, calling it does nothing;
        /// OnIdChanging receives the proposed value while _Id still holds the old one.
        /// </summary>
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String BankLabel
        {
            get
            {
                return _BankLabel;
            }
            set
            {
                // No equality check on non-key properties: assigning the same label again still
                // runs both hooks and raises both notifications.
                OnBankLabelChanging(value);
                ReportPropertyChanging("BankLabel");
                // isNullable false makes a null label throw here; _BankLabel keeps its previous
                // value and the changed report and hook are skipped.
                _BankLabel = StructuralObject.SetValidValue(value, false, "BankLabel");
                // The changed report follows the write so that listeners reading BankLabel see the
                // new value; the changing report came first so the original could still be read.
                ReportPropertyChanged("BankLabel");
                OnBankLabelChanged();
            }
        }
        private global::System.String _BankLabel;
        partial void OnBankLabelChanging(global::System.String value);
        partial void OnBankLabelChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DataWidth
        {
            get
            {
                return _DataWidth;
            }
            set
            {
                OnDataWidthChanging(value);
                ReportPropertyChanging("DataWidth");
                // A null width stops here, after OnDataWidthChanging and the changing report have
                // already run.
                _DataWidth = StructuralObject.SetValidValue(value, false, "DataWidth");
                ReportPropertyChanged("DataWidth");
                OnDataWidthChanged();
            }
        }
        private global::System.String _DataWidth;
        partial void OnDataWidthChanging(global::System.String value);
        partial void OnDataWidthChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String InterleaveDataDepth
        {
            get
            {
                return _InterleaveDataDepth;
            }
            set
            {
                OnInterleaveDataDepthChanging(value);
                ReportPropertyChanging("InterleaveDataDepth");
                // The two interleave values are stored as separate strings; nothing relates depth
                // to position or checks either against the other.
                _InterleaveDataDepth = StructuralObject.SetValidValue(value, false, "InterleaveDataDepth");
                ReportPropertyChanged("InterleaveDataDepth");
                OnInterleaveDataDepthChanged();
            }
        }
        private global::System.String _InterleaveDataDepth;
        partial void OnInterleaveDataDepthChanging(global::System.String value);
        partial void OnInterleaveDataDepthChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String InterleavePosition
        {
            get
            {
                return _InterleavePosition;
            }
            set
            {
                OnInterleavePositionChanging(value);
                ReportPropertyChanging("InterleavePosition");
                // Position is stored as text, so "10" orders before "2" when sorted as strings.
                _InterleavePosition = StructuralObject.SetValidValue(value, false, "InterleavePosition");
                ReportPropertyChanged("InterleavePosition");
                OnInterleavePositionChanged();
            }
        }
        private global::System.String _InterleavePosition;
        partial void OnInterleavePositionChanging(global::System.String value);
        partial void OnInterleavePositionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Capacity
        {
            get
            {
                return _Capacity;
            }
            set
            {
                OnCapacityChanging(value);
                ReportPropertyChanging("Capacity");
                // The capacity text is stored as passed; no unit or range is applied by this
                // setter.
                _Capacity = StructuralObject.SetValidValue(value, false, "Capacity");
                ReportPropertyChanged("Capacity");
                OnCapacityChanged();
            }
        }
        private global::System.String _Capacity;
        partial void OnCapacityChanging(global::System.String value);
        partial void OnCapacityChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DeviceLocator
        {
            get
            {
                return _DeviceLocator;
            }
            set
            {
                OnDeviceLocatorChanging(value);
                ReportPropertyChanging("DeviceLocator");
                // DeviceLocator and BankLabel are independent required strings; changing one never
                // updates the other.
                _DeviceLocator = StructuralObject.SetValidValue(value, false, "DeviceLocator");
                ReportPropertyChanged("DeviceLocator");
                OnDeviceLocatorChanged();
            }
        }
        private global::System.String _DeviceLocator;
        partial void OnDeviceLocatorChanging(global::System.String value);
        partial void OnDeviceLocatorChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String FormFactor
        {
            get
            {
                return _FormFactor;
            }
            set
            {
                OnFormFactorChanging(value);
                ReportPropertyChanging("FormFactor");
                // Form factor and memory type are free text; no list of allowed values is checked,
                // only null is rejected.
                _FormFactor = StructuralObject.SetValidValue(value, false, "FormFactor");
                ReportPropertyChanged("FormFactor");
                OnFormFactorChanged();
            }
        }
        private global::System.String _FormFactor;
        partial void OnFormFactorChanging(global::System.String value);
        partial void OnFormFactorChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String MemoryType
        {
            get
            {
                return _MemoryType;
            }
            set
            {
                OnMemoryTypeChanging(value);
                ReportPropertyChanging("MemoryType");
                _MemoryType = StructuralObject.SetValidValue(value, false, "MemoryType");
                ReportPropertyChanged("MemoryType");
                OnMemoryTypeChanged();
            }
        }
        private global::System.String _MemoryType;
        partial void OnMemoryTypeChanging(global::System.String value);
        partial void OnMemoryTypeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Model
        {
            get
            {
                return _Model;
            }
            set
            {
                OnModelChanging(value);
                ReportPropertyChanging("Model");
                // Model and PartNumber are validated separately, each only for null.
                _Model = StructuralObject.SetValidValue(value, false, "Model");
                ReportPropertyChanged("Model");
                OnModelChanged();
            }
        }
        private global::System.String _Model;
        partial void OnModelChanging(global::System.String value);
        partial void OnModelChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PartNumber
        {
            get
            {
                return _PartNumber;
            }
            set
            {
                OnPartNumberChanging(value);
                ReportPropertyChanging("PartNumber");
                _PartNumber = StructuralObject.SetValidValue(value, false, "PartNumber");
                ReportPropertyChanged("PartNumber");
                OnPartNumberChanged();
            }
        }
        private global::System.String _PartNumber;
        partial void OnPartNumberChanging(global::System.String value);
        partial void OnPartNumberChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PositionInRow
        {
            get
            {
                return _PositionInRow;
            }
            set
            {
                OnPositionInRowChanging(value);
                ReportPropertyChanging("PositionInRow");
                // PositionInRow, like the interleave fields, is a string, so a numeric order needs
                // parsing first.
                _PositionInRow = StructuralObject.SetValidValue(value, false, "PositionInRow");
                ReportPropertyChanged("PositionInRow");
                OnPositionInRowChanged();
            }
        }
        private global::System.String _PositionInRow;
        partial void OnPositionInRowChanging(global::System.String value);
        partial void OnPositionInRowChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, false, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Speed
        {
            get
            {
                return _Speed;
            }
            set
            {
                OnSpeedChanging(value);
                ReportPropertyChanging("Speed");
                // Speed is text, so "800" sorts after "1600" because '8' follows '1'; compare
                // parsed numbers instead.
                _Speed = StructuralObject.SetValidValue(value, false, "Speed");
                ReportPropertyChanged("Speed");
                OnSpeedChanged();
            }
        }
        private global::System.String _Speed;
        partial void OnSpeedChanging(global::System.String value);
        partial void OnSpeedChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // Status is an independent string; nothing here derives it from the other fields.
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                OnTagChanging(value);
                ReportPropertyChanging("Tag");
                // Tag is required like the others; a null tag throws and the old value stays.
                _Tag = StructuralObject.SetValidValue(value, false, "Tag");
                ReportPropertyChanged("Tag");
                OnTagChanged();
            }
        }
        private global::System.String _Tag;
        partial void OnTagChanging(global::System.String value);
        partial void OnTagChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String TypeDetail
        {
            get
            {
                return _TypeDetail;
            }
            set
            {
                OnTypeDetailChanging(value);
                ReportPropertyChanging("TypeDetail");
                // TypeDetail and MemoryType are separate strings with no link kept between them.
                _TypeDetail = StructuralObject.SetValidValue(value, false, "TypeDetail");
                ReportPropertyChanged("TypeDetail");
                OnTypeDetailChanged();
            }
        }
        private global::System.String _TypeDetail;
        partial void OnTypeDetailChanging(global::System.String value);
        partial void OnTypeDetailChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Version
        {
            get
            {
                return _Version;
            }
            set
            {
                OnVersionChanging(value);
                ReportPropertyChanging("Version");
                // A null version throws here before the changed notification is raised.
                _Version = StructuralObject.SetValidValue(value, false, "Version");
                ReportPropertyChanged("Version");
                OnVersionChanged();
            }
        }
        private global::System.String _Version;
        partial void OnVersionChanging(global::System.String value);
        partial void OnVersionChanged();
        
        /// <summary>
        /// Holds the owning computer's key as a plain Int64; nothing in this class checks that a
        /// computer with that key exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            set
            {
                OnHardwareComputerIdChanging(value);
                ReportPropertyChanging("HardwareComputerId");
                // No null check is possible for Int64, and no equality guard applies, so rewriting
                // the same key still notifies.
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();

        #endregion

        
        #region Navigation Properties
        
        /// <summary>
        /// The XML and SOAP serializers skip the computer link, while data contract serialization
        /// includes it; IsReference on this class preserves object identity, so a module reached
        /// twice in one graph is written once and then referenced.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_PhysicalMemories_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Reads through the relationship manager under the FK_PhysicalMemories_0_0
                // relationship and HardwareComputer role; Value is null when no computer is loaded
                // or attached for this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_PhysicalMemories_0_0", "HardwareComputer").Value;
            }
            // Writing here changes the same reference object the getter and
            // HardwareComputerReference use, so both see the new computer, or null, at once.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_PhysicalMemories_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Returns the reference object itself, which tracks whether the computer is loaded and
        /// offers Load; Browsable false keeps it out of property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_PhysicalMemories_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is never cleared through
                // this setter; a non-null one is installed, letting a data contract deserializer
                // restore it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_PhysicalMemories_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
    
}
