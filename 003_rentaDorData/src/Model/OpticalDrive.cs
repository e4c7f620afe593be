/*
 * Stores one optical drive of a scanned computer as an Entity Framework entity: a 64-bit key, a
 * set of required text fields and the key of the owning computer. CreateOpticalDrive builds an
 * instance by passing each argument through the matching property setter, so a new object gets the
 * same null check and change notifications as a later edit. Every setter follows one order:
 * partial changing hook, change report to the context, validated write, changed report, partial
 * changed hook. The owning computer is reachable two ways: as the plain HardwareComputerId value,
 * and through the relationship manager under the one relationship name shared by HardwareComputer
 * and HardwareComputerReference.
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
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="OpticalDrive")]
    public partial class OpticalDrive : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new OpticalDrive object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="availability">Initial value of the Availability property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="drive">Initial value of the Drive property.</param>
        /// <param name="driveId">Initial value of the DriveId property.</param>
        /// <param name="mediaLoaded">Initial value of the MediaLoaded property.</param>
        /// <param name="mediaType">Initial value of the MediaType property.</param>
        /// <param name="mfrAssignedRevisionLevel">Initial value of the MfrAssignedRevisionLevel property.</param>
        /// <param name="sCSIBus">Initial value of the SCSIBus property.</param>
        /// <param name="sCSILogicalUnit">Initial value of the SCSILogicalUnit property.</param>
        /// <param name="sCSIPort">Initial value of the SCSIPort property.</param>
        /// <param name="sCSITargetId">Initial value of the SCSITargetId property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="statusInfo">Initial value of the StatusInfo property.</param>
        /// <param name="hardwareComputerId">Initial value of the HardwareComputerId property.</param>
        public static OpticalDrive CreateOpticalDrive(global::System.Int64 id, global::System.String availability, global::System.String description, global::System.String deviceID, global::System.String drive, global::System.String driveId, global::System.String mediaLoaded, global::System.String mediaType, global::System.String mfrAssignedRevisionLevel, global::System.String sCSIBus, global::System.String sCSILogicalUnit, global::System.String sCSIPort, global::System.String sCSITargetId, global::System.String serialNumber, global::System.String status, global::System.String statusInfo, global::System.Int64 hardwareComputerId)
        {
            // The parameterless constructor leaves every string field null and both Int64 fields
            // at 0 until the assignments below run.
            OpticalDrive opticalDrive = new OpticalDrive();
            // With id 0 the Id setter finds the field already 0 and skips its whole body, so no
            // change is reported; any other id goes through hooks and notifications. Example:
            // CreateOpticalDrive(5, ...) reports Id changing and changed, while
            // CreateOpticalDrive(0, ...) reports neither.
            opticalDrive.Id = id;
            // From here on each string assignment throws the Entity Framework constraint exception
            // if its argument is null, because every setter passes isNullable false. The object is
            // then never returned, although fields assigned before the failing line already hold
            // values; a null description, for example, throws on the next line after Id and
            // Availability were set.
            opticalDrive.Availability = availability;
            opticalDrive.Description = description;
            // DeviceID, Drive and DriveId are separate required strings, each checked only for
            // null; nothing here ties them together or checks them for uniqueness.
            opticalDrive.DeviceID = deviceID;
            opticalDrive.Drive = drive;
            opticalDrive.DriveId = driveId;
            opticalDrive.MediaLoaded = mediaLoaded;
            opticalDrive.MediaType = mediaType;
            opticalDrive.MfrAssignedRevisionLevel = mfrAssignedRevisionLevel;
            // The four SCSI values are taken as text exactly as supplied; nothing here parses or
            // range-checks them.
            opticalDrive.SCSIBus = sCSIBus;
            opticalDrive.SCSILogicalUnit = sCSILogicalUnit;
            opticalDrive.SCSIPort = sCSIPort;
            opticalDrive.SCSITargetId = sCSITargetId;
            opticalDrive.SerialNumber = serialNumber;
            opticalDrive.Status = status;
            opticalDrive.StatusInfo = statusInfo;
            // Only the owner's key is set; the HardwareComputer navigation is not touched, so the
            // returned object is not linked to any loaded computer object.
            opticalDrive.HardwareComputerId = hardwareComputerId;
            // The returned object is not added to any context, so nothing is stored until a caller
            // adds or attaches it.
            return opticalDrive;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty true makes Id the entity key: the context identifies the drive by it,
        /// so two instances with the same Id cannot be tracked by one context at once.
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
                // Only the key setter compares before writing; assigning the value it already
                // holds skips the hooks and change reporting, so an unchanged key is never
                // reported to the change tracker as edited.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // The Int64 overload of SetValidValue takes no nullability flag because a
                    // value type can't be null; the value is stored as passed.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// If no other part of this partial class implements these hooks, their calls do nothing;
        /// an implementation of OnIdChanging sees the proposed value as its argument while _Id
        /// still holds the old one.
        /// </summary>
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Availability
        {
            get
            {
                return _Availability;
            }
            // Unlike Id, this setter has no equality check, so assigning the same text again still
            // runs both hooks and raises both notifications.
            set
            {
                // The changing hook and ReportPropertyChanging run while the field still holds the
                // old value, so the tracker or a listener can capture the original before it is
                // overwritten; moving the write above them would lose it.
                OnAvailabilityChanging(value);
                ReportPropertyChanging("Availability");
                // With isNullable false, SetValidValue throws for null; the field keeps its old
                // value and neither ReportPropertyChanged nor OnAvailabilityChanged runs, even
                // though the changing hook and report already did.
                _Availability = StructuralObject.SetValidValue(value, false, "Availability");
                // Raised only after the write, so a handler of the changed notification reads the
                // new value through the getter.
                ReportPropertyChanged("Availability");
                OnAvailabilityChanged();
            }
        }
        private global::System.String _Availability;
        partial void OnAvailabilityChanging(global::System.String value);
        partial void OnAvailabilityChanged();
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Drive
        {
            get
            {
                return _Drive;
            }
            set
            {
                OnDriveChanging(value);
                ReportPropertyChanging("Drive");
                _Drive = StructuralObject.SetValidValue(value, false, "Drive");
                ReportPropertyChanged("Drive");
                OnDriveChanged();
            }
        }
        private global::System.String _Drive;
        partial void OnDriveChanging(global::System.String value);
        partial void OnDriveChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DriveId
        {
            get
            {
                return _DriveId;
            }
            set
            {
                OnDriveIdChanging(value);
                ReportPropertyChanging("DriveId");
                // A null DriveId stops the setter here, leaving the previous value in place.
                _DriveId = StructuralObject.SetValidValue(value, false, "DriveId");
                ReportPropertyChanged("DriveId");
                OnDriveIdChanged();
            }
        }
        private global::System.String _DriveId;
        partial void OnDriveIdChanging(global::System.String value);
        partial void OnDriveIdChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // MediaLoaded is kept as text, not as a flag, so any non-null string is accepted;
                // callers that test it must compare strings.
                _MediaLoaded = StructuralObject.SetValidValue(value, false, "MediaLoaded");
                ReportPropertyChanged("MediaLoaded");
                OnMediaLoadedChanged();
            }
        }
        private global::System.String _MediaLoaded;
        partial void OnMediaLoadedChanging(global::System.String value);
        partial void OnMediaLoadedChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String MfrAssignedRevisionLevel
        {
            get
            {
                return _MfrAssignedRevisionLevel;
            }
            set
            {
                OnMfrAssignedRevisionLevelChanging(value);
                ReportPropertyChanging("MfrAssignedRevisionLevel");
                // The revision level is stored verbatim; no format or length is checked, only null
                // is rejected.
                _MfrAssignedRevisionLevel = StructuralObject.SetValidValue(value, false, "MfrAssignedRevisionLevel");
                ReportPropertyChanged("MfrAssignedRevisionLevel");
                OnMfrAssignedRevisionLevelChanged();
            }
        }
        private global::System.String _MfrAssignedRevisionLevel;
        partial void OnMfrAssignedRevisionLevelChanging(global::System.String value);
        partial void OnMfrAssignedRevisionLevelChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // The SCSI bus, logical unit, port and target values are strings, so ordering them
                // sorts by characters: "10" comes before "9" because '1' precedes '9'. Parse them
                // before numeric comparison.
                _SCSIBus = StructuralObject.SetValidValue(value, false, "SCSIBus");
                ReportPropertyChanged("SCSIBus");
                OnSCSIBusChanged();
            }
        }
        private global::System.String _SCSIBus;
        partial void OnSCSIBusChanging(global::System.String value);
        partial void OnSCSIBusChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // Non-null is required, but no uniqueness is enforced here, so two drives may hold
                // the same serial number.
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
                // Status and StatusInfo are independent strings; setting one never updates the
                // other.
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
        /// Holds the owning computer's key as a plain Int64; nothing in this class checks that a
        /// computer with this key exists.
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
                // No equality guard here, so writing the same owner key again still runs the hooks
                // and both notifications.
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

        #endregion

        
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from following the link to
        /// the computer, while DataMember keeps it for data contract serialization; there
        /// IsReference on this class preserves object identity, so the drive is written once and
        /// referenced if the graph reaches it again.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_OpticalDrives_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Reads through the relationship manager, not a field; the relationship and role
                // names must match the model exactly, and Value is null when no computer is loaded
                // or attached for this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_OpticalDrives_0_0", "HardwareComputer").Value;
            }
            // Assigning a computer or null changes the relationship through the same reference
            // object the getter reads, so HardwareComputerReference reflects the change at once.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_OpticalDrives_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself, which carries the loaded state and the Load call;
        /// Browsable false hides it from property grids and designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_OpticalDrives_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays; only a non-null
                // reference is installed, which lets a data contract deserializer restore it
                // through this DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_OpticalDrives_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
    
}
