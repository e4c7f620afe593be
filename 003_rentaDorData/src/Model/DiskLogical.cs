/*
 * Defines the Entity Framework entity for one logical drive row in InventDataModel, with a factory
 * that builds a detached instance and a link to the HardwareComputer it belongs to. Every scalar
 * setter runs the same steps: a partial Changing hook, ReportPropertyChanging to the state
 * manager, validation through StructuralObject.SetValidValue, ReportPropertyChanged, then a
 * partial Changed hook. All text columns are non-nullable, so assigning null throws. Only the Id
 * key skips that work when the new value equals the old one. The navigation properties hand
 * everything to the RelationshipManager under the FK_DiskLogicals_0_0 relationship.
 */
namespace rentaDor.Data.Model
{
    #region Entities
    
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="DiskLogical")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DiskLogical : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DiskLogical object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="diskId">Initial value of the DiskId property.</param>
        /// <param name="access">Initial value of the Access property.</param>
        /// <param name="compressed">Initial value of the Compressed property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="driveType">Initial value of the DriveType property.</param>
        /// <param name="fileSystem">Initial value of the FileSystem property.</param>
        /// <param name="freeSpace">Initial value of the FreeSpace property.</param>
        /// <param name="mediaType">Initial value of the MediaType property.</param>
        /// <param name="quotasDisabled">Initial value of the QuotasDisabled property.</param>
        /// <param name="quotasIncomplete">Initial value of the QuotasIncomplete property.</param>
        /// <param name="quotasRebuilding">Initial value of the QuotasRebuilding property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="statusInfo">Initial value of the StatusInfo property.</param>
        /// <param name="supportsDiskQuotas">Initial value of the SupportsDiskQuotas property.</param>
        /// <param name="supportsFileBaseComprassion">Initial value of the SupportsFileBaseComprassion property.</param>
        /// <param name="volumeDirty">Initial value of the VolumeDirty property.</param>
        /// <param name="volumeName">Initial value of the VolumeName property.</param>
        /// <param name="volumeSerialNumber">Initial value of the VolumeSerialNumber property.</param>
        /// <param name="hardwareComputerId">Initial value of the HardwareComputerId property.</param>
        /// <param name="diskSize">Initial value of the DiskSize property.</param>
        public static DiskLogical CreateDiskLogical(global::System.Int64 id, global::System.Int64 diskId, global::System.String access, global::System.String compressed, global::System.String description, global::System.String deviceID, global::System.String driveType, global::System.String fileSystem, global::System.String freeSpace, global::System.String mediaType, global::System.String quotasDisabled, global::System.String quotasIncomplete, global::System.String quotasRebuilding, global::System.String status, global::System.String statusInfo, global::System.String supportsDiskQuotas, global::System.String supportsFileBaseComprassion, global::System.String volumeDirty, global::System.String volumeName, global::System.String volumeSerialNumber, global::System.Int64 hardwareComputerId, global::System.String diskSize)
        {
            // Starts from the parameterless constructor, so every field holds its default (0 or
            // null) until the assignments below. Those assignments go through the public setters,
            // so each value passes the same validation and change reporting as any later edit.
            DiskLogical diskLogical = new DiskLogical();
            // Id goes through its guarded setter. A fresh object has _Id of 0, so passing id 0
            // leaves the setter body unrun, while id 42 runs both hooks and both reports before
            // storing 42.
            diskLogical.Id = id;
            diskLogical.DiskId = diskId;
            // Each string argument goes through a setter that rejects null with a
            // ConstraintException. A null in any position stops the factory at that assignment and
            // no object is returned, because nothing here catches the exception.
            diskLogical.Access = access;
            diskLogical.Compressed = compressed;
            diskLogical.Description = description;
            diskLogical.DeviceID = deviceID;
            diskLogical.DriveType = driveType;
            diskLogical.FileSystem = fileSystem;
            diskLogical.FreeSpace = freeSpace;
            diskLogical.MediaType = mediaType;
            diskLogical.QuotasDisabled = quotasDisabled;
            diskLogical.QuotasIncomplete = quotasIncomplete;
            diskLogical.QuotasRebuilding = quotasRebuilding;
            diskLogical.Status = status;
            diskLogical.StatusInfo = statusInfo;
            diskLogical.SupportsDiskQuotas = supportsDiskQuotas;
            diskLogical.SupportsFileBaseComprassion = supportsFileBaseComprassion;
            diskLogical.VolumeDirty = volumeDirty;
            diskLogical.VolumeName = volumeName;
            diskLogical.VolumeSerialNumber = volumeSerialNumber;
            // Sets only the scalar computer key; the HardwareComputer navigation property is not
            // assigned by this factory.
            diskLogical.HardwareComputerId = hardwareComputerId;
            diskLogical.DiskSize = diskSize;
            // The object is returned without being added to any ObjectContext, so it is neither
            // tracked nor saved until the caller adds or attaches it.
            return diskLogical;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // The comparison comes first, so assigning the key it already holds, for example 5
                // over 5, skips hooks and reports entirely. Entity Framework refuses key changes
                // on an entity it tracks, and ReportPropertyChanging is where that refusal is
                // raised. Without this guard, even a same-value write on a tracked entity would
                // reach that call and throw.
                if (_Id != value)
                {
                    // The order matters. ReportPropertyChanging must run while the field still
                    // holds the old value, so the state manager can record it as the original.
                    // ReportPropertyChanged must follow the write, so the new value is what gets
                    // seen. The partial hooks sit outside that pair.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // The Int64 overload of SetValidValue has no null to reject and passes the
                    // value through unchanged.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key; the getter reads it directly, so reading never raises
        /// notifications.
        /// </summary>
        private global::System.Int64 _Id;
        /// <summary>
        /// Partial hooks with no body here. Under the language's partial method rules, if no other
        /// part of DiskLogical implements them, the calls in the setter are dropped. If one does,
        /// OnIdChanging sees the incoming value before anything is reported.
        /// </summary>
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
        /// <summary>
        /// Backing field for DiskId, declared ahead of its property. Each later column follows the
        /// same field-before-property layout, except that _DiskSize sits before HardwareComputerId
        /// and _HardwareComputerId comes after its property.
        /// </summary>
        private global::System.Int64 _DiskId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DiskId
        {
            get
            {
                return _DiskId;
            }
            // Unlike Id, this setter has no equality check. Writing the current value, say 3 over
            // 3, still fires both hooks and both reports, so copying a whole record in produces
            // change notifications even for columns that did not change.
            set
            {
                OnDiskIdChanging(value);
                ReportPropertyChanging("DiskId");
                _DiskId = StructuralObject.SetValidValue(value, "DiskId");
                ReportPropertyChanged("DiskId");
                OnDiskIdChanged();
            }
        }
        partial void OnDiskIdChanging(global::System.Int64 value);
        partial void OnDiskIdChanged();
        private global::System.String _Access;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Access
        {
            get
            {
                return _Access;
            }
            // SetValidValue is called with false as the nullable flag, matching IsNullable=false
            // on the attribute. A null is therefore rejected with a ConstraintException after
            // ReportPropertyChanging has already run but before the field is written. The old
            // value stays in place and ReportPropertyChanged is never sent for that attempt.
            set
            {
                OnAccessChanging(value);
                ReportPropertyChanging("Access");
                _Access = StructuralObject.SetValidValue(value, false, "Access");
                ReportPropertyChanged("Access");
                OnAccessChanged();
            }
        }
        partial void OnAccessChanging(global::System.String value);
        partial void OnAccessChanged();
        private global::System.String _Compressed;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Compressed
        {
            get
            {
                return _Compressed;
            }
            // Compressed is stored as text rather than a bool, so whatever the caller supplies is
            // kept verbatim; this type neither parses nor normalises it.
            set
            {
                OnCompressedChanging(value);
                ReportPropertyChanging("Compressed");
                _Compressed = StructuralObject.SetValidValue(value, false, "Compressed");
                ReportPropertyChanged("Compressed");
                OnCompressedChanged();
            }
        }
        partial void OnCompressedChanging(global::System.String value);
        partial void OnCompressedChanged();
        private global::System.String _Description;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            // No length check happens in this setter; the only rule applied here is the null
            // rejection shared by all text columns.
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        private global::System.String _DeviceID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceID
        {
            get
            {
                return _DeviceID;
            }
            // DeviceID is ordinary text, not the entity key, and nothing here keeps it unique
            // among the drives of one computer.
            set
            {
                OnDeviceIDChanging(value);
                ReportPropertyChanging("DeviceID");
                _DeviceID = StructuralObject.SetValidValue(value, false, "DeviceID");
                ReportPropertyChanged("DeviceID");
                OnDeviceIDChanged();
            }
        }
        partial void OnDeviceIDChanging(global::System.String value);
        partial void OnDeviceIDChanged();
        private global::System.String _DriveType;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DriveType
        {
            get
            {
                return _DriveType;
            }
            // Stored as text; no lookup or range check ties DriveType to a fixed set of values.
            set
            {
                OnDriveTypeChanging(value);
                ReportPropertyChanging("DriveType");
                _DriveType = StructuralObject.SetValidValue(value, false, "DriveType");
                ReportPropertyChanged("DriveType");
                OnDriveTypeChanged();
            }
        }
        partial void OnDriveTypeChanging(global::System.String value);
        partial void OnDriveTypeChanged();
        private global::System.String _FileSystem;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FileSystem
        {
            get
            {
                return _FileSystem;
            }
            set
            {
                OnFileSystemChanging(value);
                ReportPropertyChanging("FileSystem");
                _FileSystem = StructuralObject.SetValidValue(value, false, "FileSystem");
                ReportPropertyChanged("FileSystem");
                OnFileSystemChanged();
            }
        }
        partial void OnFileSystemChanging(global::System.String value);
        partial void OnFileSystemChanged();
        private global::System.String _FreeSpace;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FreeSpace
        {
            get
            {
                return _FreeSpace;
            }
            // FreeSpace is held as text and never converted here, so any arithmetic or numeric
            // comparison on it needs a conversion by the caller first.
            set
            {
                OnFreeSpaceChanging(value);
                ReportPropertyChanging("FreeSpace");
                _FreeSpace = StructuralObject.SetValidValue(value, false, "FreeSpace");
                ReportPropertyChanged("FreeSpace");
                OnFreeSpaceChanged();
            }
        }
        partial void OnFreeSpaceChanging(global::System.String value);
        partial void OnFreeSpaceChanged();
        private global::System.String _MediaType;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        partial void OnMediaTypeChanging(global::System.String value);
        partial void OnMediaTypeChanged();
        private global::System.String _QuotasDisabled;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String QuotasDisabled
        {
            get
            {
                return _QuotasDisabled;
            }
            // QuotasDisabled, QuotasIncomplete and QuotasRebuilding are three independent text
            // columns. No setter checks them against each other, so any combination can be stored.
            set
            {
                OnQuotasDisabledChanging(value);
                ReportPropertyChanging("QuotasDisabled");
                _QuotasDisabled = StructuralObject.SetValidValue(value, false, "QuotasDisabled");
                ReportPropertyChanged("QuotasDisabled");
                OnQuotasDisabledChanged();
            }
        }
        partial void OnQuotasDisabledChanging(global::System.String value);
        partial void OnQuotasDisabledChanged();
        private global::System.String _QuotasIncomplete;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String QuotasIncomplete
        {
            get
            {
                return _QuotasIncomplete;
            }
            set
            {
                OnQuotasIncompleteChanging(value);
                ReportPropertyChanging("QuotasIncomplete");
                _QuotasIncomplete = StructuralObject.SetValidValue(value, false, "QuotasIncomplete");
                ReportPropertyChanged("QuotasIncomplete");
                OnQuotasIncompleteChanged();
            }
        }
        partial void OnQuotasIncompleteChanging(global::System.String value);
        partial void OnQuotasIncompleteChanged();
        private global::System.String _QuotasRebuilding;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String QuotasRebuilding
        {
            get
            {
                return _QuotasRebuilding;
            }
            set
            {
                OnQuotasRebuildingChanging(value);
                ReportPropertyChanging("QuotasRebuilding");
                _QuotasRebuilding = StructuralObject.SetValidValue(value, false, "QuotasRebuilding");
                ReportPropertyChanged("QuotasRebuilding");
                OnQuotasRebuildingChanged();
            }
        }
        partial void OnQuotasRebuildingChanging(global::System.String value);
        partial void OnQuotasRebuildingChanged();
        private global::System.String _Status;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            // Status and StatusInfo are separate columns; setting one neither touches nor
            // validates the other.
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
        private global::System.String _StatusInfo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        partial void OnStatusInfoChanging(global::System.String value);
        partial void OnStatusInfoChanged();
        private global::System.String _SupportsDiskQuotas;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SupportsDiskQuotas
        {
            get
            {
                return _SupportsDiskQuotas;
            }
            set
            {
                OnSupportsDiskQuotasChanging(value);
                ReportPropertyChanging("SupportsDiskQuotas");
                _SupportsDiskQuotas = StructuralObject.SetValidValue(value, false, "SupportsDiskQuotas");
                ReportPropertyChanged("SupportsDiskQuotas");
                OnSupportsDiskQuotasChanged();
            }
        }
        partial void OnSupportsDiskQuotasChanging(global::System.String value);
        partial void OnSupportsDiskQuotasChanged();
        private global::System.String _SupportsFileBaseComprassion;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SupportsFileBaseComprassion
        {
            get
            {
                return _SupportsFileBaseComprassion;
            }
            // The property name here is also the literal string passed to both reports. The two
            // must stay identical, because the change tracker looks the name up among the mapped
            // properties and rejects one it cannot find.
            set
            {
                OnSupportsFileBaseComprassionChanging(value);
                ReportPropertyChanging("SupportsFileBaseComprassion");
                _SupportsFileBaseComprassion = StructuralObject.SetValidValue(value, false, "SupportsFileBaseComprassion");
                ReportPropertyChanged("SupportsFileBaseComprassion");
                OnSupportsFileBaseComprassionChanged();
            }
        }
        partial void OnSupportsFileBaseComprassionChanging(global::System.String value);
        partial void OnSupportsFileBaseComprassionChanged();
        private global::System.String _VolumeDirty;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String VolumeDirty
        {
            get
            {
                return _VolumeDirty;
            }
            // A text flag like the others; nothing in this type reacts to its value.
            set
            {
                OnVolumeDirtyChanging(value);
                ReportPropertyChanging("VolumeDirty");
                _VolumeDirty = StructuralObject.SetValidValue(value, false, "VolumeDirty");
                ReportPropertyChanged("VolumeDirty");
                OnVolumeDirtyChanged();
            }
        }
        partial void OnVolumeDirtyChanging(global::System.String value);
        partial void OnVolumeDirtyChanged();
        private global::System.String _VolumeName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String VolumeName
        {
            get
            {
                return _VolumeName;
            }
            set
            {
                OnVolumeNameChanging(value);
                ReportPropertyChanging("VolumeName");
                _VolumeName = StructuralObject.SetValidValue(value, false, "VolumeName");
                ReportPropertyChanged("VolumeName");
                OnVolumeNameChanged();
            }
        }
        partial void OnVolumeNameChanging(global::System.String value);
        partial void OnVolumeNameChanged();
        private global::System.String _VolumeSerialNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String VolumeSerialNumber
        {
            get
            {
                return _VolumeSerialNumber;
            }
            // Held as text, so the serial number is stored exactly in the form the caller
            // supplies.
            set
            {
                OnVolumeSerialNumberChanging(value);
                ReportPropertyChanging("VolumeSerialNumber");
                _VolumeSerialNumber = StructuralObject.SetValidValue(value, false, "VolumeSerialNumber");
                ReportPropertyChanged("VolumeSerialNumber");
                OnVolumeSerialNumberChanged();
            }
        }
        partial void OnVolumeSerialNumberChanging(global::System.String value);
        partial void OnVolumeSerialNumberChanged();
        /// <summary>
        /// This field backs DiskSize, whose property appears after HardwareComputerId.
        /// </summary>
        private global::System.String _DiskSize;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            // Holds the key of the owning computer as a plain scalar. The setter does not load or
            // verify that computer, and it has no equality guard, so rewriting the same key still
            // reports a change.
            set
            {
                OnHardwareComputerIdChanging(value);
                ReportPropertyChanging("HardwareComputerId");
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();
        /// <summary>
        /// Backing field for HardwareComputerId, declared after its property, unlike the fields
        /// above.
        /// </summary>
        private global::System.Int64 _HardwareComputerId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DiskSize
        {
            get
            {
                return _DiskSize;
            }
            // Like FreeSpace, the size is text. The factory requires it, so a null from the caller
            // makes the whole CreateDiskLogical call fail at this last assignment.
            set
            {
                OnDiskSizeChanging(value);
                ReportPropertyChanging("DiskSize");
                _DiskSize = StructuralObject.SetValidValue(value, false, "DiskSize");
                ReportPropertyChanged("DiskSize");
                OnDiskSizeChanged();
            }
        }
        partial void OnDiskSizeChanging(global::System.String value);
        partial void OnDiskSizeChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_DiskLogicals_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            // Each read asks the RelationshipManager for the reference under the role
            // HardwareComputer and returns its Value, which is null when no computer is set or
            // loaded for this drive. XmlIgnore and SoapIgnore keep the computer out of XML and
            // SOAP output. DataMember keeps it in data-contract serialization, where
            // IsReference=true lets shared objects and cycles round-trip.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_DiskLogicals_0_0", "HardwareComputer").Value;
            }
            // Assigning a computer replaces the single related end of the relationship, and
            // assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_DiskLogicals_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                // Returns the EntityReference itself, whose Load and IsLoaded members let callers
                // fetch or test the related computer explicitly instead of only reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_DiskLogicals_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference as it was. A
                // non-null reference is handed to InitializeRelatedReference, which binds it to
                // this entity's relationship, as a data-contract deserializer does through this
                // DataMember setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_DiskLogicals_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
