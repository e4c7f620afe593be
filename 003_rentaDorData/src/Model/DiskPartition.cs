/*
 * Defines the Entity Framework entity for one disk partition row in InventDataModel, tied to its
 * physical DiskDrive through the FK_DiskPartitions_0_0 relationship. CreateDiskPartition builds a
 * detached instance by pushing each required value through the public setters, so every value
 * meets the same checks as later edits. Each scalar setter calls a partial Changing hook, reports
 * the pending change, validates with StructuralObject.SetValidValue, reports completion and calls
 * a partial Changed hook. All text columns refuse null, and only the Id key skips that work when
 * the new value equals the old.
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
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="DiskPartition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DiskPartition : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DiskPartition object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="diskDriveId">Initial value of the DiskDriveId property.</param>
        /// <param name="blockSize">Initial value of the BlockSize property.</param>
        /// <param name="bootable">Initial value of the Bootable property.</param>
        /// <param name="bootPartion">Initial value of the BootPartion property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="diskIndex">Initial value of the DiskIndex property.</param>
        /// <param name="numberOfBlocks">Initial value of the NumberOfBlocks property.</param>
        /// <param name="primaryPartition">Initial value of the PrimaryPartition property.</param>
        /// <param name="size">Initial value of the Size property.</param>
        /// <param name="startingOffset">Initial value of the StartingOffset property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="statusInfo">Initial value of the StatusInfo property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static DiskPartition CreateDiskPartition(global::System.Int64 id, global::System.Int64 diskDriveId, global::System.String blockSize, global::System.String bootable, global::System.String bootPartion, global::System.String description, global::System.String deviceID, global::System.String diskIndex, global::System.String numberOfBlocks, global::System.String primaryPartition, global::System.String size, global::System.String startingOffset, global::System.String status, global::System.String statusInfo, global::System.String type)
        {
            // Begins from defaults, so _Id starts at 0 and every string field at null until
            // assigned below.
            DiskPartition diskPartition = new DiskPartition();
            // With a fresh _Id of 0, passing id 0 hits the equality guard and nothing is reported,
            // whereas id 17 runs the full set of steps. The stored key ends up equal to id either
            // way.
            diskPartition.Id = id;
            // Only the scalar drive key is set; DiskDrive and DiskDriveReference are left
            // unassigned, so the partition refers to its drive by number alone.
            diskPartition.DiskDriveId = diskDriveId;
            // From here every argument is text. A null in any of them throws ConstraintException
            // at its assignment, so the partly built object is never returned.
            diskPartition.BlockSize = blockSize;
            diskPartition.Bootable = bootable;
            diskPartition.BootPartion = bootPartion;
            diskPartition.Description = description;
            diskPartition.DeviceID = deviceID;
            diskPartition.DiskIndex = diskIndex;
            diskPartition.NumberOfBlocks = numberOfBlocks;
            diskPartition.PrimaryPartition = primaryPartition;
            diskPartition.Size = size;
            diskPartition.StartingOffset = startingOffset;
            diskPartition.Status = status;
            diskPartition.StatusInfo = statusInfo;
            diskPartition.Type = type;
            // The result belongs to no ObjectContext; it is neither tracked nor saved until added
            // to one.
            return diskPartition;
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
                // Writing the value already held does nothing. This also keeps a same-value write
                // on a tracked partition from reaching ReportPropertyChanging, which refuses key
                // changes on tracked entities.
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
        /// <summary>
        /// Key backing field, read by the getter without any notification.
        /// </summary>
        private global::System.Int64 _Id;
        /// <summary>
        /// OnIdChanging receives the incoming value before the change is reported, and OnIdChanged
        /// runs after the new value is stored. If no part of the class implements them, the
        /// language removes both calls.
        /// </summary>
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
        /// <summary>
        /// Backing field for DiskDriveId. It is declared as Int64 while the property uses the long
        /// keyword; both name the same type.
        /// </summary>
        private global::System.Int64 _DiskDriveId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long DiskDriveId
        {
            get
            {
                return _DiskDriveId;
            }
            // No equality guard here, so rewriting the same drive key still runs both hooks and
            // both reports. The setter does not check that the drive exists.
            set
            {
                OnDiskDriveIdChanging(value);
                ReportPropertyChanging("DiskDriveId");
                _DiskDriveId = StructuralObject.SetValidValue(value, "DiskDriveId");
                ReportPropertyChanged("DiskDriveId");
                OnDiskDriveIdChanged();
            }
        }
        partial void OnDiskDriveIdChanging(global::System.Int64 value);
        partial void OnDiskDriveIdChanged();
        private global::System.String _BlockSize;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BlockSize
        {
            get
            {
                return _BlockSize;
            }
            // BlockSize and NumberOfBlocks are stored as text, so a partition size derived from
            // them needs both parsed first. Nothing here computes their product or checks it
            // against Size.
            set
            {
                OnBlockSizeChanging(value);
                ReportPropertyChanging("BlockSize");
                _BlockSize = StructuralObject.SetValidValue(value, false, "BlockSize");
                ReportPropertyChanged("BlockSize");
                OnBlockSizeChanged();
            }
        }
        partial void OnBlockSizeChanging(global::System.String value);
        partial void OnBlockSizeChanged();
        private global::System.String _Bootable;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Bootable
        {
            get
            {
                return _Bootable;
            }
            // Bootable and BootPartion are separate text flags with no rule linking them; either
            // can change without the other.
            set
            {
                OnBootableChanging(value);
                ReportPropertyChanging("Bootable");
                _Bootable = StructuralObject.SetValidValue(value, false, "Bootable");
                ReportPropertyChanged("Bootable");
                OnBootableChanged();
            }
        }
        partial void OnBootableChanging(global::System.String value);
        partial void OnBootableChanged();
        private global::System.String _BootPartion;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BootPartion
        {
            get
            {
                return _BootPartion;
            }
            // BootPartion keeps its exact spelling in the strings passed to both reports. Those
            // strings must match the property name for change tracking to accept them.
            set
            {
                OnBootPartionChanging(value);
                ReportPropertyChanging("BootPartion");
                _BootPartion = StructuralObject.SetValidValue(value, false, "BootPartion");
                ReportPropertyChanged("BootPartion");
                OnBootPartionChanged();
            }
        }
        partial void OnBootPartionChanging(global::System.String value);
        partial void OnBootPartionChanged();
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
            // A null DeviceID throws from SetValidValue after the changing report has gone out.
            // The field keeps its old value and no changed report follows.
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
        private global::System.String _DiskIndex;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DiskIndex
        {
            get
            {
                return _DiskIndex;
            }
            // Kept as text, not an integer, so DiskIndex is stored exactly as supplied with no
            // range check.
            set
            {
                OnDiskIndexChanging(value);
                ReportPropertyChanging("DiskIndex");
                _DiskIndex = StructuralObject.SetValidValue(value, false, "DiskIndex");
                ReportPropertyChanged("DiskIndex");
                OnDiskIndexChanged();
            }
        }
        partial void OnDiskIndexChanging(global::System.String value);
        partial void OnDiskIndexChanged();
        private global::System.String _NumberOfBlocks;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NumberOfBlocks
        {
            get
            {
                return _NumberOfBlocks;
            }
            set
            {
                OnNumberOfBlocksChanging(value);
                ReportPropertyChanging("NumberOfBlocks");
                _NumberOfBlocks = StructuralObject.SetValidValue(value, false, "NumberOfBlocks");
                ReportPropertyChanged("NumberOfBlocks");
                OnNumberOfBlocksChanged();
            }
        }
        partial void OnNumberOfBlocksChanging(global::System.String value);
        partial void OnNumberOfBlocksChanged();
        private global::System.String _PrimaryPartition;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PrimaryPartition
        {
            get
            {
                return _PrimaryPartition;
            }
            // A text flag; the setter does not compare it with Bootable, BootPartion or Type.
            set
            {
                OnPrimaryPartitionChanging(value);
                ReportPropertyChanging("PrimaryPartition");
                _PrimaryPartition = StructuralObject.SetValidValue(value, false, "PrimaryPartition");
                ReportPropertyChanged("PrimaryPartition");
                OnPrimaryPartitionChanged();
            }
        }
        partial void OnPrimaryPartitionChanging(global::System.String value);
        partial void OnPrimaryPartitionChanged();
        private global::System.String _Size;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Size
        {
            get
            {
                return _Size;
            }
            // Text like the block columns; the setter does no conversion or unit handling.
            set
            {
                OnSizeChanging(value);
                ReportPropertyChanging("Size");
                _Size = StructuralObject.SetValidValue(value, false, "Size");
                ReportPropertyChanged("Size");
                OnSizeChanged();
            }
        }
        partial void OnSizeChanging(global::System.String value);
        partial void OnSizeChanged();
        private global::System.String _StartingOffset;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String StartingOffset
        {
            get
            {
                return _StartingOffset;
            }
            // Stored as text, with no check that the offset falls inside the drive or before Size.
            set
            {
                OnStartingOffsetChanging(value);
                ReportPropertyChanging("StartingOffset");
                _StartingOffset = StructuralObject.SetValidValue(value, false, "StartingOffset");
                ReportPropertyChanged("StartingOffset");
                OnStartingOffsetChanged();
            }
        }
        partial void OnStartingOffsetChanging(global::System.String value);
        partial void OnStartingOffsetChanged();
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
            // Status and StatusInfo are independent columns; setting one leaves the other
            // untouched.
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
        private global::System.String _Type;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            // Type is free text here; no fixed set of partition kinds is enforced.
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, false, "Type");
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_DiskPartitions_0_0", "DiskDrive")]
        public DiskDrive DiskDrive
        {
            // Each read looks up the reference under role DiskDrive and returns its Value, which
            // is null until a drive is set or loaded. XmlIgnore and SoapIgnore leave the drive out
            // of XML and SOAP output, while DataMember keeps it for data-contract serialization.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DiskDrive>("InventDataModel.FK_DiskPartitions_0_0", "DiskDrive").Value;
            }
            // Setting a drive replaces the one related end of the relationship, and setting null
            // removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DiskDrive>("InventDataModel.FK_DiskPartitions_0_0", "DiskDrive").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DiskDrive> DiskDriveReference
        {
            // Returns the EntityReference itself, so callers can use its Load and IsLoaded members
            // to fetch the drive explicitly or test whether it is present.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DiskDrive>("InventDataModel.FK_DiskPartitions_0_0", "DiskDrive");
            }
            set
            {
                // Null is ignored, keeping the current reference. A non-null reference is bound to
                // this entity through InitializeRelatedReference under the same relationship name
                // and role as the getter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DiskDrive>("InventDataModel.FK_DiskPartitions_0_0", "DiskDrive", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
