/*
 * Represents one scanned port as an Entity Framework entity mapped to the InventDataModel Port
 * type and owned by a HardwareComputer. CreatePort builds a fully populated port by routing every
 * required value through the property setters, so construction gets the same checks as any later
 * assignment. Every scalar setter follows a fixed sequence: the partial Changing hook, a change
 * notice to the base EntityObject, validation and store, a confirmation notice, then the Changed
 * hook. The owning computer is reached through the relationship manager under the FK_Ports_0_0
 * association, either as the entity itself or as its EntityReference.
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
    [EdmEntityType(NamespaceName="InventDataModel", Name="Port")]
    public partial class Port : EntityObject
    {
        /// <summary>
        /// Takes one argument per non-nullable member. A null for any string argument makes that
        /// setter throw a ConstraintException from SetValidValue, so the caller gets an exception
        /// instead of a partly filled port. Only the HardwareComputerId key value is set here; the
        /// navigation property to the computer is left empty.
        /// </summary>
        public static Port CreatePort(global::System.Int64 id, global::System.String isSerial, global::System.String description, global::System.String deviceID, global::System.String powerManagementSupported, global::System.String status, global::System.String statusInfo, global::System.String providerType, global::System.String protocolSupported, global::System.Int64 hardwareComputerId)
        {
            Port port = new Port();
            // With id 0 the Id setter's equality guard finds the field already at its default of 0
            // and does nothing, so no change notice is raised. Any other id runs the full
            // notification sequence once.
            port.Id = id;
            port.IsSerial = isSerial;
            port.Description = description;
            port.DeviceID = deviceID;
            port.PowerManagementSupported = powerManagementSupported;
            port.Status = status;
            port.StatusInfo = statusInfo;
            port.ProviderType = providerType;
            port.ProtocolSupported = protocolSupported;
            port.HardwareComputerId = hardwareComputerId;
            return port;
        }

        /// <summary>
        /// Marked as the entity key in the model, so the context identifies a tracked port by this
        /// value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a different value passes this guard. Re-assigning the current key therefore
                // raises no change report against the key member and leaves a tracked entry's
                // state untouched.
                if (_Id != value)
                {
                    // The Changing hook runs before the base class is told of the change. A
                    // partial implementation that throws therefore stops the update with both the
                    // field and the change tracking unchanged.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // The Int64 overload has no null to reject, so the value passes through and is
                    // stored as given.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// Partial hook declarations. When no other part of this partial class implements them, the
        /// language drops the calls entirely, so the setters pay nothing for them.
        /// </summary>
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String IsSerial
        {
            get
            {
                return _IsSerial;
            }
            set
            {
                // Unlike Id, string members have no equality guard. Assigning the text already
                // stored still runs both hooks and both change reports.
                OnIsSerialChanging(value);
                ReportPropertyChanging("IsSerial");
                // Passing false as the nullable flag makes SetValidValue throw a
                // ConstraintException on null. That throw comes after ReportPropertyChanging, so
                // the field keeps its old value and neither ReportPropertyChanged nor
                // OnIsSerialChanged runs.
                _IsSerial = StructuralObject.SetValidValue(value, false, "IsSerial");
                ReportPropertyChanged("IsSerial");
                OnIsSerialChanged();
            }
        }
        private global::System.String _IsSerial;
        partial void OnIsSerialChanging(global::System.String value);
        partial void OnIsSerialChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                _PowerManagementSupported = StructuralObject.SetValidValue(value, false, "PowerManagementSupported");
                ReportPropertyChanged("PowerManagementSupported");
                OnPowerManagementSupportedChanged();
            }
        }
        private global::System.String _PowerManagementSupported;
        partial void OnPowerManagementSupportedChanging(global::System.String value);
        partial void OnPowerManagementSupportedChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ProviderType
        {
            get
            {
                return _ProviderType;
            }
            set
            {
                OnProviderTypeChanging(value);
                ReportPropertyChanging("ProviderType");
                _ProviderType = StructuralObject.SetValidValue(value, false, "ProviderType");
                ReportPropertyChanged("ProviderType");
                OnProviderTypeChanged();
            }
        }
        private global::System.String _ProviderType;
        partial void OnProviderTypeChanging(global::System.String value);
        partial void OnProviderTypeChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ProtocolSupported
        {
            get
            {
                return _ProtocolSupported;
            }
            set
            {
                OnProtocolSupportedChanging(value);
                ReportPropertyChanging("ProtocolSupported");
                _ProtocolSupported = StructuralObject.SetValidValue(value, false, "ProtocolSupported");
                ReportPropertyChanged("ProtocolSupported");
                OnProtocolSupportedChanged();
            }
        }
        private global::System.String _ProtocolSupported;
        partial void OnProtocolSupportedChanging(global::System.String value);
        partial void OnProtocolSupportedChanged();
        
        /// <summary>
        /// Holds the owning computer's key as a plain number alongside the HardwareComputer
        /// navigation property. CreatePort fills only this value and leaves the navigation
        /// reference unset on the new object.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the computer out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization. There, IsReference on this class
        /// lets a port reached twice in one graph be written once and referenced after that.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_Ports_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // The association and role names passed here must match those in the attribute
                // above. Value is null while the port has no computer related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Ports_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Ports_0_0", "HardwareComputer").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, through which the related computer can be loaded or
        /// inspected. BrowsableAttribute(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Ports_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored, so this setter can only install a reference and
                // never clear one. To remove the computer, set HardwareComputer to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_Ports_0_0", "HardwareComputer", value);
                }
            }
        }
    }
}
