using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace rentaDor.Data.Model
{
    /// <summary>
    /// There are no comments for ComputerSystemProduct in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="ComputerSystemProduct")]
    [global::System.Serializable()]
    public partial class ComputerSystemProduct : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ComputerSystemProduct object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="sKUNamber">Initial value of the SKUNamber property.</param>
        /// <param name="uUID">Initial value of the UUID property.</param>
        /// <param name="identifyingNumber">Initial value of the IdentifyingNumber property.</param>
        /// <param name="version">Initial value of the Version property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="hardwareComputer_Id">Initial value of the HardwareComputer_Id property.</param>
        public static ComputerSystemProduct CreateComputerSystemProduct(global::System.Int64 id, global::System.String sKUNamber, global::System.String uUID, global::System.String identifyingNumber, global::System.String version, global::System.String description, global::System.Int64 hardwareComputer_Id)
        {
            ComputerSystemProduct computerSystemProduct = new ComputerSystemProduct();
            computerSystemProduct.Id = id;
            computerSystemProduct.SKUNamber = sKUNamber;
            computerSystemProduct.UUID = uUID;
            computerSystemProduct.IdentifyingNumber = identifyingNumber;
            computerSystemProduct.Version = version;
            computerSystemProduct.Description = description;
            computerSystemProduct.HardwareComputer_Id = hardwareComputer_Id;
            return computerSystemProduct;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// There are no comments for SKUNamber in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SKUNamber
        {
            get
            {
                return _SKUNamber;
            }
            set
            {
                OnSKUNamberChanging(value);
                ReportPropertyChanging("SKUNamber");
                _SKUNamber = StructuralObject.SetValidValue(value, false, "SKUNamber");
                ReportPropertyChanged("SKUNamber");
                OnSKUNamberChanged();
            }
        }
        private global::System.String _SKUNamber;
        partial void OnSKUNamberChanging(global::System.String value);
        partial void OnSKUNamberChanged();
    
        /// <summary>
        /// There are no comments for UUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UUID
        {
            get
            {
                return _UUID;
            }
            set
            {
                OnUUIDChanging(value);
                ReportPropertyChanging("UUID");
                _UUID = StructuralObject.SetValidValue(value, false, "UUID");
                ReportPropertyChanged("UUID");
                OnUUIDChanged();
            }
        }
        private global::System.String _UUID;
        partial void OnUUIDChanging(global::System.String value);
        partial void OnUUIDChanged();
    
        /// <summary>
        /// There are no comments for IdentifyingNumber in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IdentifyingNumber
        {
            get
            {
                return _IdentifyingNumber;
            }
            set
            {
                OnIdentifyingNumberChanging(value);
                ReportPropertyChanging("IdentifyingNumber");
                _IdentifyingNumber = StructuralObject.SetValidValue(value, false, "IdentifyingNumber");
                ReportPropertyChanged("IdentifyingNumber");
                OnIdentifyingNumberChanged();
            }
        }
        private global::System.String _IdentifyingNumber;
        partial void OnIdentifyingNumberChanging(global::System.String value);
        partial void OnIdentifyingNumberChanged();
    
        /// <summary>
        /// There are no comments for Version in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _Version = StructuralObject.SetValidValue(value, false, "Version");
                ReportPropertyChanged("Version");
                OnVersionChanged();
            }
        }
        private global::System.String _Version;
        partial void OnVersionChanging(global::System.String value);
        partial void OnVersionChanged();
    
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// There are no comments for HardwareComputer_Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 HardwareComputer_Id
        {
            get
            {
                return _HardwareComputer_Id;
            }
            set
            {
                OnHardwareComputer_IdChanging(value);
                ReportPropertyChanging("HardwareComputer_Id");
                _HardwareComputer_Id = StructuralObject.SetValidValue(value, "HardwareComputer_Id");
                ReportPropertyChanged("HardwareComputer_Id");
                OnHardwareComputer_IdChanged();
            }
        }
        private global::System.Int64 _HardwareComputer_Id;
        partial void OnHardwareComputer_IdChanging(global::System.Int64 value);
        partial void OnHardwareComputer_IdChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for HardwareComputer in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_ComputerSystemProducts_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_ComputerSystemProducts_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_ComputerSystemProducts_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for HardwareComputer in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_ComputerSystemProducts_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_ComputerSystemProducts_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

namespace rentaDor.Data.Model
{
    /// <summary>
    /// There are no comments for DiskDrive in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="DiskDrive")]
    [global::System.Serializable()]
    public partial class DiskDrive : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DiskDrive object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="hardwareComputerId">Initial value of the HardwareComputerId property.</param>
        /// <param name="availability">Initial value of the Availability property.</param>
        /// <param name="bytesPerSector">Initial value of the BytesPerSector property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="firmwareRevision">Initial value of the FirmwareRevision property.</param>
        /// <param name="index">Initial value of the Index property.</param>
        /// <param name="interfaceType">Initial value of the InterfaceType property.</param>
        /// <param name="mediaLoaded">Initial value of the MediaLoaded property.</param>
        /// <param name="mediaType">Initial value of the MediaType property.</param>
        /// <param name="model">Initial value of the Model property.</param>
        /// <param name="partitions">Initial value of the Partitions property.</param>
        /// <param name="sCSIBus">Initial value of the SCSIBus property.</param>
        /// <param name="sCSILogicalUnit">Initial value of the SCSILogicalUnit property.</param>
        /// <param name="sCSIPort">Initial value of the SCSIPort property.</param>
        /// <param name="sCSITargetId">Initial value of the SCSITargetId property.</param>
        /// <param name="sectorsPerTrack">Initial value of the SectorsPerTrack property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="signature">Initial value of the Signature property.</param>
        /// <param name="size">Initial value of the Size property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="statusInfo">Initial value of the StatusInfo property.</param>
        /// <param name="totalHeads">Initial value of the TotalHeads property.</param>
        /// <param name="totalSectors">Initial value of the TotalSectors property.</param>
        /// <param name="totalTracks">Initial value of the TotalTracks property.</param>
        /// <param name="tracksPerCylinder">Initial value of the TracksPerCylinder property.</param>
        /// <param name="totalCylinders">Initial value of the TotalCylinders property.</param>
        public static DiskDrive CreateDiskDrive(global::System.Int64 id, global::System.Int64 hardwareComputerId, global::System.String availability, global::System.String bytesPerSector, global::System.String description, global::System.String deviceID, global::System.String firmwareRevision, global::System.String index, global::System.String interfaceType, global::System.String mediaLoaded, global::System.String mediaType, global::System.String model, global::System.String partitions, global::System.String sCSIBus, global::System.String sCSILogicalUnit, global::System.String sCSIPort, global::System.String sCSITargetId, global::System.String sectorsPerTrack, global::System.String serialNumber, global::System.String signature, global::System.String size, global::System.String status, global::System.String statusInfo, global::System.String totalHeads, global::System.String totalSectors, global::System.String totalTracks, global::System.String tracksPerCylinder, global::System.String totalCylinders)
        {
            DiskDrive diskDrive = new DiskDrive();
            diskDrive.Id = id;
            diskDrive.HardwareComputerId = hardwareComputerId;
            diskDrive.Availability = availability;
            diskDrive.BytesPerSector = bytesPerSector;
            diskDrive.Description = description;
            diskDrive.DeviceID = deviceID;
            diskDrive.FirmwareRevision = firmwareRevision;
            diskDrive.Index = index;
            diskDrive.InterfaceType = interfaceType;
            diskDrive.MediaLoaded = mediaLoaded;
            diskDrive.MediaType = mediaType;
            diskDrive.Model = model;
            diskDrive.Partitions = partitions;
            diskDrive.SCSIBus = sCSIBus;
            diskDrive.SCSILogicalUnit = sCSILogicalUnit;
            diskDrive.SCSIPort = sCSIPort;
            diskDrive.SCSITargetId = sCSITargetId;
            diskDrive.SectorsPerTrack = sectorsPerTrack;
            diskDrive.SerialNumber = serialNumber;
            diskDrive.Signature = signature;
            diskDrive.Size = size;
            diskDrive.Status = status;
            diskDrive.StatusInfo = statusInfo;
            diskDrive.TotalHeads = totalHeads;
            diskDrive.TotalSectors = totalSectors;
            diskDrive.TotalTracks = totalTracks;
            diskDrive.TracksPerCylinder = tracksPerCylinder;
            diskDrive.TotalCylinders = totalCylinders;
            return diskDrive;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// There are no comments for HardwareComputerId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();
    
        /// <summary>
        /// There are no comments for Availability in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Availability
        {
            get
            {
                return _Availability;
            }
            set
            {
                OnAvailabilityChanging(value);
                ReportPropertyChanging("Availability");
                _Availability = StructuralObject.SetValidValue(value, false, "Availability");
                ReportPropertyChanged("Availability");
                OnAvailabilityChanged();
            }
        }
        private global::System.String _Availability;
        partial void OnAvailabilityChanging(global::System.String value);
        partial void OnAvailabilityChanged();
    
        /// <summary>
        /// There are no comments for BytesPerSector in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BytesPerSector
        {
            get
            {
                return _BytesPerSector;
            }
            set
            {
                OnBytesPerSectorChanging(value);
                ReportPropertyChanging("BytesPerSector");
                _BytesPerSector = StructuralObject.SetValidValue(value, false, "BytesPerSector");
                ReportPropertyChanged("BytesPerSector");
                OnBytesPerSectorChanged();
            }
        }
        private global::System.String _BytesPerSector;
        partial void OnBytesPerSectorChanging(global::System.String value);
        partial void OnBytesPerSectorChanged();
    
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// There are no comments for DeviceID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                OnDeviceIDChanging(value);
                ReportPropertyChanging("DeviceID");
                _DeviceID = StructuralObject.SetValidValue(value, false, "DeviceID");
                ReportPropertyChanged("DeviceID");
                OnDeviceIDChanged();
            }
        }
        private global::System.String _DeviceID;
        partial void OnDeviceIDChanging(global::System.String value);
        partial void OnDeviceIDChanged();
    
        /// <summary>
        /// There are no comments for FirmwareRevision in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FirmwareRevision
        {
            get
            {
                return _FirmwareRevision;
            }
            set
            {
                OnFirmwareRevisionChanging(value);
                ReportPropertyChanging("FirmwareRevision");
                _FirmwareRevision = StructuralObject.SetValidValue(value, false, "FirmwareRevision");
                ReportPropertyChanged("FirmwareRevision");
                OnFirmwareRevisionChanged();
            }
        }
        private global::System.String _FirmwareRevision;
        partial void OnFirmwareRevisionChanging(global::System.String value);
        partial void OnFirmwareRevisionChanged();
    
        /// <summary>
        /// There are no comments for Index in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Index
        {
            get
            {
                return _Index;
            }
            set
            {
                OnIndexChanging(value);
                ReportPropertyChanging("Index");
                _Index = StructuralObject.SetValidValue(value, false, "Index");
                ReportPropertyChanged("Index");
                OnIndexChanged();
            }
        }
        private global::System.String _Index;
        partial void OnIndexChanging(global::System.String value);
        partial void OnIndexChanged();
    
        /// <summary>
        /// There are no comments for InterfaceType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InterfaceType
        {
            get
            {
                return _InterfaceType;
            }
            set
            {
                OnInterfaceTypeChanging(value);
                ReportPropertyChanging("InterfaceType");
                _InterfaceType = StructuralObject.SetValidValue(value, false, "InterfaceType");
                ReportPropertyChanged("InterfaceType");
                OnInterfaceTypeChanged();
            }
        }
        private global::System.String _InterfaceType;
        partial void OnInterfaceTypeChanging(global::System.String value);
        partial void OnInterfaceTypeChanged();
    
        /// <summary>
        /// There are no comments for MediaLoaded in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MediaLoaded
        {
            get
            {
                return _MediaLoaded;
            }
            set
            {
                OnMediaLoadedChanging(value);
                ReportPropertyChanging("MediaLoaded");
                _MediaLoaded = StructuralObject.SetValidValue(value, false, "MediaLoaded");
                ReportPropertyChanged("MediaLoaded");
                OnMediaLoadedChanged();
            }
        }
        private global::System.String _MediaLoaded;
        partial void OnMediaLoadedChanging(global::System.String value);
        partial void OnMediaLoadedChanged();
    
        /// <summary>
        /// There are no comments for MediaType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MediaType
        {
            get
            {
                return _MediaType;
            }
            set
            {
                OnMediaTypeChanging(value);
                ReportPropertyChanging("MediaType");
                _MediaType = StructuralObject.SetValidValue(value, false, "MediaType");
                ReportPropertyChanged("MediaType");
                OnMediaTypeChanged();
            }
        }
        private global::System.String _MediaType;
        partial void OnMediaTypeChanging(global::System.String value);
        partial void OnMediaTypeChanged();
    
        /// <summary>
        /// There are no comments for Model in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _Model = StructuralObject.SetValidValue(value, false, "Model");
                ReportPropertyChanged("Model");
                OnModelChanged();
            }
        }
        private global::System.String _Model;
        partial void OnModelChanging(global::System.String value);
        partial void OnModelChanged();
    
        /// <summary>
        /// There are no comments for Partitions in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Partitions
        {
            get
            {
                return _Partitions;
            }
            set
            {
                OnPartitionsChanging(value);
                ReportPropertyChanging("Partitions");
                _Partitions = StructuralObject.SetValidValue(value, false, "Partitions");
                ReportPropertyChanged("Partitions");
                OnPartitionsChanged();
            }
        }
        private global::System.String _Partitions;
        partial void OnPartitionsChanging(global::System.String value);
        partial void OnPartitionsChanged();
    
        /// <summary>
        /// There are no comments for SCSIBus in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SCSIBus
        {
            get
            {
                return _SCSIBus;
            }
            set
            {
                OnSCSIBusChanging(value);
                ReportPropertyChanging("SCSIBus");
                _SCSIBus = StructuralObject.SetValidValue(value, false, "SCSIBus");
                ReportPropertyChanged("SCSIBus");
                OnSCSIBusChanged();
            }
        }
        private global::System.String _SCSIBus;
        partial void OnSCSIBusChanging(global::System.String value);
        partial void OnSCSIBusChanged();
    
        /// <summary>
        /// There are no comments for SCSILogicalUnit in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SCSILogicalUnit
        {
            get
            {
                return _SCSILogicalUnit;
            }
            set
            {
                OnSCSILogicalUnitChanging(value);
                ReportPropertyChanging("SCSILogicalUnit");
                _SCSILogicalUnit = StructuralObject.SetValidValue(value, false, "SCSILogicalUnit");
                ReportPropertyChanged("SCSILogicalUnit");
                OnSCSILogicalUnitChanged();
            }
        }
        private global::System.String _SCSILogicalUnit;
        partial void OnSCSILogicalUnitChanging(global::System.String value);
        partial void OnSCSILogicalUnitChanged();
    
        /// <summary>
        /// There are no comments for SCSIPort in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SCSIPort
        {
            get
            {
                return _SCSIPort;
            }
            set
            {
                OnSCSIPortChanging(value);
                ReportPropertyChanging("SCSIPort");
                _SCSIPort = StructuralObject.SetValidValue(value, false, "SCSIPort");
                ReportPropertyChanged("SCSIPort");
                OnSCSIPortChanged();
            }
        }
        private global::System.String _SCSIPort;
        partial void OnSCSIPortChanging(global::System.String value);
        partial void OnSCSIPortChanged();
    
        /// <summary>
        /// There are no comments for SCSITargetId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SCSITargetId
        {
            get
            {
                return _SCSITargetId;
            }
            set
            {
                OnSCSITargetIdChanging(value);
                ReportPropertyChanging("SCSITargetId");
                _SCSITargetId = StructuralObject.SetValidValue(value, false, "SCSITargetId");
                ReportPropertyChanged("SCSITargetId");
                OnSCSITargetIdChanged();
            }
        }
        private global::System.String _SCSITargetId;
        partial void OnSCSITargetIdChanging(global::System.String value);
        partial void OnSCSITargetIdChanged();
    
        /// <summary>
        /// There are no comments for SectorsPerTrack in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SectorsPerTrack
        {
            get
            {
                return _SectorsPerTrack;
            }
            set
            {
                OnSectorsPerTrackChanging(value);
                ReportPropertyChanging("SectorsPerTrack");
                _SectorsPerTrack = StructuralObject.SetValidValue(value, false, "SectorsPerTrack");
                ReportPropertyChanged("SectorsPerTrack");
                OnSectorsPerTrackChanged();
            }
        }
        private global::System.String _SectorsPerTrack;
        partial void OnSectorsPerTrackChanging(global::System.String value);
        partial void OnSectorsPerTrackChanged();
    
        /// <summary>
        /// There are no comments for SerialNumber in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// There are no comments for Signature in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Signature
        {
            get
            {
                return _Signature;
            }
            set
            {
                OnSignatureChanging(value);
                ReportPropertyChanging("Signature");
                _Signature = StructuralObject.SetValidValue(value, false, "Signature");
                ReportPropertyChanged("Signature");
                OnSignatureChanged();
            }
        }
        private global::System.String _Signature;
        partial void OnSignatureChanging(global::System.String value);
        partial void OnSignatureChanged();
    
        /// <summary>
        /// There are no comments for Size in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Size
        {
            get
            {
                return _Size;
            }
            set
            {
                OnSizeChanging(value);
                ReportPropertyChanging("Size");
                _Size = StructuralObject.SetValidValue(value, false, "Size");
                ReportPropertyChanged("Size");
                OnSizeChanged();
            }
        }
        private global::System.String _Size;
        partial void OnSizeChanging(global::System.String value);
        partial void OnSizeChanged();
    
        /// <summary>
        /// There are no comments for Status in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// There are no comments for StatusInfo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StatusInfo
        {
            get
            {
                return _StatusInfo;
            }
            set
            {
                OnStatusInfoChanging(value);
                ReportPropertyChanging("StatusInfo");
                _StatusInfo = StructuralObject.SetValidValue(value, false, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
                OnStatusInfoChanged();
            }
        }
        private global::System.String _StatusInfo;
        partial void OnStatusInfoChanging(global::System.String value);
        partial void OnStatusInfoChanged();
    
        /// <summary>
        /// There are no comments for TotalHeads in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TotalHeads
        {
            get
            {
                return _TotalHeads;
            }
            set
            {
                OnTotalHeadsChanging(value);
                ReportPropertyChanging("TotalHeads");
                _TotalHeads = StructuralObject.SetValidValue(value, false, "TotalHeads");
                ReportPropertyChanged("TotalHeads");
                OnTotalHeadsChanged();
            }
        }
        private global::System.String _TotalHeads;
        partial void OnTotalHeadsChanging(global::System.String value);
        partial void OnTotalHeadsChanged();
    
        /// <summary>
        /// There are no comments for TotalSectors in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TotalSectors
        {
            get
            {
                return _TotalSectors;
            }
            set
            {
                OnTotalSectorsChanging(value);
                ReportPropertyChanging("TotalSectors");
                _TotalSectors = StructuralObject.SetValidValue(value, false, "TotalSectors");
                ReportPropertyChanged("TotalSectors");
                OnTotalSectorsChanged();
            }
        }
        private global::System.String _TotalSectors;
        partial void OnTotalSectorsChanging(global::System.String value);
        partial void OnTotalSectorsChanged();
    
        /// <summary>
        /// There are no comments for TotalTracks in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TotalTracks
        {
            get
            {
                return _TotalTracks;
            }
            set
            {
                OnTotalTracksChanging(value);
                ReportPropertyChanging("TotalTracks");
                _TotalTracks = StructuralObject.SetValidValue(value, false, "TotalTracks");
                ReportPropertyChanged("TotalTracks");
                OnTotalTracksChanged();
            }
        }
        private global::System.String _TotalTracks;
        partial void OnTotalTracksChanging(global::System.String value);
        partial void OnTotalTracksChanged();
    
        /// <summary>
        /// There are no comments for TracksPerCylinder in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TracksPerCylinder
        {
            get
            {
                return _TracksPerCylinder;
            }
            set
            {
                OnTracksPerCylinderChanging(value);
                ReportPropertyChanging("TracksPerCylinder");
                _TracksPerCylinder = StructuralObject.SetValidValue(value, false, "TracksPerCylinder");
                ReportPropertyChanged("TracksPerCylinder");
                OnTracksPerCylinderChanged();
            }
        }
        private global::System.String _TracksPerCylinder;
        partial void OnTracksPerCylinderChanging(global::System.String value);
        partial void OnTracksPerCylinderChanged();
    
        /// <summary>
        /// There are no comments for TotalCylinders in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TotalCylinders
        {
            get
            {
                return _TotalCylinders;
            }
            set
            {
                OnTotalCylindersChanging(value);
                ReportPropertyChanging("TotalCylinders");
                _TotalCylinders = StructuralObject.SetValidValue(value, false, "TotalCylinders");
                ReportPropertyChanged("TotalCylinders");
                OnTotalCylindersChanged();
            }
        }
        private global::System.String _TotalCylinders;
        partial void OnTotalCylindersChanging(global::System.String value);
        partial void OnTotalCylindersChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for DiskPartitions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_DiskPartitions_0_0", "DiskPartition")]
        public EntityCollection<DiskPartition> DiskPartitions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DiskPartition>("InventDataModel.FK_DiskPartitions_0_0", "DiskPartition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DiskPartition>("InventDataModel.FK_DiskPartitions_0_0", "DiskPartition", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for HardwareComputer in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_DiskDrives_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_DiskDrives_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_DiskDrives_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for HardwareComputer in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_DiskDrives_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_DiskDrives_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
}
