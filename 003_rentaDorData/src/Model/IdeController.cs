/*
 * Entity Framework entity for one disk controller found on a scanned computer. It is keyed by Id
 * and tied to its HardwareComputer through HardwareComputerId and the FK_IdeControllers_0_0
 * relationship. CreateIdeController fills every required column through the property setters. Each
 * setter reports the change to EntityObject before and after storing, so the context's change
 * tracking and PropertyChanged listeners see every write. The navigation properties keep no fields
 * of their own and read and write through the relationship manager that EntityObject supplies.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes the data contract serializer write a shared object or a cycle once
    /// and refer back to it, rather than copying it.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="IdeController")]
    public class IdeController : EntityObject
    {
        /// <summary>
        /// Each argument goes through its setter, so a null string here throws the same constraint
        /// error as assigning it later. An id of 0 matches the new object's default, so no Id
        /// notifications are raised.
        /// </summary>
        public static IdeController CreateIdeController(long id, string description, string deviceID, string status, string protocolSupported, string statusInfo, long hardwareComputerId)
        {
            IdeController ideController = new IdeController();
            ideController.Id = id;
            ideController.Description = description;
            ideController.DeviceID = deviceID;
            ideController.Status = status;
            ideController.ProtocolSupported = protocolSupported;
            ideController.StatusInfo = statusInfo;
            ideController.HardwareComputerId = hardwareComputerId;
            return ideController;
        }

        private long _Id;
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
                // The guard makes writing the current key a no-op, so re-assigning the same key
                // raises no changing/changed pair and leaves tracking untouched.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
    
        private string _Description;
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
                ReportPropertyChanging("Description");
                // Passing false for nullability makes SetValidValue throw a ConstraintException on
                // null. Unlike Id, there is no equality check, so assigning the same text still
                // reports a change.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
    
        private string _DeviceID;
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
    
        private string _Status;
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
    
        private string _ProtocolSupported;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ProtocolSupported
        {
            get
            {
                return _ProtocolSupported;
            }
            set
            {
                ReportPropertyChanging("ProtocolSupported");
                _ProtocolSupported = StructuralObject.SetValidValue(value, false, "ProtocolSupported");
                ReportPropertyChanged("ProtocolSupported");
            }
        }
    
        private string _StatusInfo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string StatusInfo
        {
            get
            {
                return _StatusInfo;
            }
            set
            {
                ReportPropertyChanging("StatusInfo");
                _StatusInfo = StructuralObject.SetValidValue(value, false, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
            }
        }
    
        private long _HardwareComputerId;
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
                // Value types pass through SetValidValue with no null check and are stored as
                // given.
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
            }
        }

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related computer out of XML and SOAP output, while
        /// DataMember still sends it through the data contract serializer.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_IdeControllers_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Gets the entity reference for this end of FK_IdeControllers_0_0 and returns its
                // Value, which is null when no related computer is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_IdeControllers_0_0", "HardwareComputer").Value;
            }
            // Assigning Value changes the relationship itself, and assigning null removes the link
            // to the current computer.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_IdeControllers_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the raw reference from property grids. Callers use it to load the
        /// computer or to inspect the link without going through Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_IdeControllers_0_0", "HardwareComputer");
            }
            set
            {
                // A null is ignored. A non-null reference is handed to the relationship manager,
                // which is how a deserialized reference gets reattached to this object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_IdeControllers_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
}
