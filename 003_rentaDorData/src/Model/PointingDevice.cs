/*
 * Stores one pointing device of a scanned computer as an Entity Framework entity, with a 64-bit
 * key, seven required text fields and the owning computer's key. CreatePointingDevice fills a new
 * instance through the property setters, so each value gets the null check and change
 * notifications. Each setter reports and writes in a fixed order around partial hooks. The owning
 * computer is reachable as HardwareComputerId and through the relationship manager under one
 * relationship name used by both navigation properties.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="PointingDevice")]
    public partial class PointingDevice : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new PointingDevice object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="powerManagementSupported">Initial value of the PowerManagementSupported property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="statusInfo">Initial value of the StatusInfo property.</param>
        /// <param name="pointingType">Initial value of the PointingType property.</param>
        /// <param name="deviceInterface">Initial value of the DeviceInterface property.</param>
        /// <param name="hardwareComputerId">Initial value of the HardwareComputerId property.</param>
        public static PointingDevice CreatePointingDevice(global::System.Int64 id, global::System.String description, global::System.String deviceID, global::System.String powerManagementSupported, global::System.String status, global::System.String statusInfo, global::System.String pointingType, global::System.String deviceInterface, global::System.Int64 hardwareComputerId)
        {
            // The new instance starts with null strings and zero Int64 fields until the
            // assignments below fill them.
            PointingDevice pointingDevice = new PointingDevice();
            // With id 0 the guarded Id setter sees no change and does nothing; any other id is
            // reported as a change.
            pointingDevice.Id = id;
            pointingDevice.Description = description;
            pointingDevice.DeviceID = deviceID;
            // Every string assignment throws the Entity Framework constraint exception on null; a
            // null powerManagementSupported, for example, throws here after Id, Description and
            // DeviceID were set, and no object is returned.
            pointingDevice.PowerManagementSupported = powerManagementSupported;
            pointingDevice.Status = status;
            pointingDevice.StatusInfo = statusInfo;
            pointingDevice.PointingType = pointingType;
            pointingDevice.DeviceInterface = deviceInterface;
            // Only the owner key is set; the HardwareComputer navigation stays unset, and the
            // object belongs to no context until a caller adds or attaches it.
            pointingDevice.HardwareComputerId = hardwareComputerId;
            return pointingDevice;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Id is the entity key, so one context cannot track two pointing devices with the same Id.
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
                // Only the key setter compares first; assigning the current value skips hooks and
                // notifications so an unchanged key is not reported as edited.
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
                // The changing hook and report run before the write, while the old description can
                // still be read; the changed report and hook follow it.
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // With isNullable false, a null description throws; the field keeps its old value
                // and the changed report and hook are skipped.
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
        public global::System.String PowerManagementSupported
        {
            get
            {
                return _PowerManagementSupported;
            }
            set
            {
                OnPowerManagementSupportedChanging(value);
                ReportPropertyChanging("PowerManagementSupported");
                // Stored as text, not as a flag, so any non-null string is accepted and callers
                // must compare strings.
                _PowerManagementSupported = StructuralObject.SetValidValue(value, false, "PowerManagementSupported");
                ReportPropertyChanged("PowerManagementSupported");
                OnPowerManagementSupportedChanged();
            }
        }
        private global::System.String _PowerManagementSupported;
        partial void OnPowerManagementSupportedChanging(global::System.String value);
        partial void OnPowerManagementSupportedChanged();
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PointingType
        {
            get
            {
                return _PointingType;
            }
            set
            {
                OnPointingTypeChanging(value);
                ReportPropertyChanging("PointingType");
                // PointingType and DeviceInterface are free text; only null is rejected, and no
                // allowed set is checked.
                _PointingType = StructuralObject.SetValidValue(value, false, "PointingType");
                ReportPropertyChanged("PointingType");
                OnPointingTypeChanged();
            }
        }
        private global::System.String _PointingType;
        partial void OnPointingTypeChanging(global::System.String value);
        partial void OnPointingTypeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DeviceInterface
        {
            get
            {
                return _DeviceInterface;
            }
            set
            {
                OnDeviceInterfaceChanging(value);
                ReportPropertyChanging("DeviceInterface");
                _DeviceInterface = StructuralObject.SetValidValue(value, false, "DeviceInterface");
                ReportPropertyChanged("DeviceInterface");
                OnDeviceInterfaceChanged();
            }
        }
        private global::System.String _DeviceInterface;
        partial void OnDeviceInterfaceChanging(global::System.String value);
        partial void OnDeviceInterfaceChanged();
        
        /// <summary>
        /// Holds the owning computer's key as a plain Int64; nothing in this class checks that such
        /// a computer exists.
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
                // Int64 can't be null and there is no equality guard here, so any number is stored
                // and rewriting the same key still notifies.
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
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from following the computer
        /// link, while DataMember keeps it for data contract serialization, where IsReference on
        /// this class writes the device once even if the graph reaches it again.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_PointingDevices_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Reads the FK_PointingDevices_0_0 reference under the HardwareComputer role;
                // Value is null when no computer is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_PointingDevices_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_PointingDevices_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object with its loaded state and Load call; Browsable false hides
        /// it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_PointingDevices_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference in place; a non-null
                // one is installed so a data contract deserializer can restore it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_PointingDevices_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
    
}
