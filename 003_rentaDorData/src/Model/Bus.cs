/*
 * Defines the database entity for one system bus of a computer: a key, text fields for bus number,
 * type, description and device id, and the owning computer's id. It uses the same change-tracking
 * setters and the same paired navigation and reference properties as the other hardware entities.
 * All text fields are required, and the computer link goes through the FK_Buses_0_0 relationship.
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
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="Bus")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Bus : EntityObject
    {
        /// <summary>
        /// Fills the key, all four required strings and the computer id through the setters. A null
        /// string throws at the first offending field, so CreateBus(2, "0", null, ...) fails at
        /// BusType. The computer object itself is not attached.
        /// </summary>
        public static Bus CreateBus(long id, string busNum, string busType, string description, string deviceID, long hardwareComputerId)
        {
            Bus bus = new Bus();
            bus.Id = id;
            bus.BusNum = busNum;
            bus.BusType = busType;
            bus.Description = description;
            bus.DeviceID = deviceID;
            bus.HardwareComputerId = hardwareComputerId;
            return bus;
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
                // The key is reported only when it really changes, which keeps a same-value
                // assignment from counting as a key edit on a tracked entity.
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
        public string BusNum
        {
            get
            {
                return _BusNum;
            }
            set
            {
                // Reported on every assignment, without comparing to the old value. The Changing
                // call precedes the write so the original value can be captured.
                ReportPropertyChanging("BusNum");
                // The false argument rejects null. BusNum is held as text, so a bus number like
                // "0" is stored and compared as a string.
                _BusNum = StructuralObject.SetValidValue(value, false, "BusNum");
                ReportPropertyChanged("BusNum");
            }
        }
        private string _BusNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string BusType
        {
            get
            {
                return _BusType;
            }
            set
            {
                ReportPropertyChanging("BusType");
                _BusType = StructuralObject.SetValidValue(value, false, "BusType");
                ReportPropertyChanged("BusType");
            }
        }
        private string _BusType;
    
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
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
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
    
        /// <summary>
        /// This foreign key is named HardwareComputerId, without the underscore that BiosInfo uses.
        /// Queries and mapping code must use each entity's own spelling.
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
        /// Navigation to the owning computer. It is hidden from XML and SOAP serialization but kept
        /// for data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Buses_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Gives null until the related computer is loaded or attached, regardless of
                // HardwareComputerId.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Buses_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Buses_0_0", "HardwareComputer").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Buses_0_0", "HardwareComputer");
            }
            set
            {
                // Null is ignored. A non-null reference replaces the relationship object for
                // FK_Buses_0_0.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_Buses_0_0", "HardwareComputer", value);
                }
            }
        }
    }
}
