/*
 * Maps one scanned network adapter onto an Entity Framework entity. A static factory fills every
 * required column, and the scalar properties send each write through the object context's change
 * tracker. Navigation properties reach the adapter's configuration rows and its owning computer.
 * Every string setter follows the same order: announce the change, null-check and store the value,
 * then confirm the change, so the tracker sees the old and new values as a pair. Relationships are
 * reached through the RelationshipManager using relationship and role names from the
 * InventDataModel schema, so those strings must match the model exactly. Reference-preserving
 * data-contract serialization lets adapter-to-config-to-adapter cycles be written.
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
    /// There are no comments for InventDataModel.NetworkAdapter in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="NetworkAdapter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class NetworkAdapter : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new NetworkAdapter object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="availability">Initial value of the Availability property.</param>
        /// <param name="index">Initial value of the Index property.</param>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="installed">Initial value of the Installed property.</param>
        /// <param name="netConnectionID">Initial value of the NetConnectionID property.</param>
        /// <param name="netEnabled">Initial value of the NetEnabled property.</param>
        /// <param name="physicalAdapter">Initial value of the PhysicalAdapter property.</param>
        /// <param name="mACAddress">Initial value of the MACAddress property.</param>
        /// <param name="powerManagementSupport">Initial value of the PowerManagementSupport property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="statusInfo">Initial value of the StatusInfo property.</param>
        /// <param name="timeOfLastReset">Initial value of the TimeOfLastReset property.</param>
        /// <param name="speed">Initial value of the Speed property.</param>
        /// <param name="serviceName">Initial value of the ServiceName property.</param>
        /// <param name="productName">Initial value of the ProductName property.</param>
        /// <param name="interfaceIndex">Initial value of the InterfaceIndex property.</param>
        /// <param name="hardwareComputerId">Initial value of the HardwareComputerId property.</param>
        public static NetworkAdapter CreateNetworkAdapter(global::System.Int64 id, global::System.String description, global::System.String guid, global::System.String availability, global::System.String index, global::System.String deviceID, global::System.String installed, global::System.String netConnectionID, global::System.String netEnabled, global::System.String physicalAdapter, global::System.String mACAddress, global::System.String powerManagementSupport, global::System.String status, global::System.String statusInfo, global::System.String timeOfLastReset, global::System.String speed, global::System.String serviceName, global::System.String productName, global::System.String interfaceIndex, global::System.Int64 hardwareComputerId)
        {
            // Builds a detached object: it is created with new and attached to no context, so the
            // caller must add it to an ObjectContext before any of these values can be saved.
            NetworkAdapter networkAdapter = new NetworkAdapter();
            // Each assignment goes through a public setter rather than a field, so every
            // non-nullable string is null-checked here; one null argument throws and no object is
            // returned. For Id, a value of 0 equals the field's default and raises no change
            // report, while 42 reports Id changing from 0 to 42.
            networkAdapter.Id = id;
            networkAdapter.Description = description;
            networkAdapter.Guid = guid;
            networkAdapter.Availability = availability;
            networkAdapter.Index = index;
            networkAdapter.DeviceID = deviceID;
            networkAdapter.Installed = installed;
            networkAdapter.NetConnectionID = netConnectionID;
            networkAdapter.NetEnabled = netEnabled;
            networkAdapter.PhysicalAdapter = physicalAdapter;
            networkAdapter.MACAddress = mACAddress;
            networkAdapter.PowerManagementSupport = powerManagementSupport;
            networkAdapter.Status = status;
            networkAdapter.StatusInfo = statusInfo;
            networkAdapter.TimeOfLastReset = timeOfLastReset;
            networkAdapter.Speed = speed;
            networkAdapter.ServiceName = serviceName;
            networkAdapter.ProductName = productName;
            networkAdapter.InterfaceIndex = interfaceIndex;
            // Only the foreign-key number is stored; the HardwareComputer navigation reference is
            // left unset, and nothing here checks that a computer with this id exists.
            networkAdapter.HardwareComputerId = hardwareComputerId;
            return networkAdapter;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                // Reads the backing field directly; reading never involves the change tracker.
                return _Id;
            }
            set
            {
                // Only a real change is reported, so writing the key's current value back raises
                // no notification. The key is the identity the ObjectContext tracks the entity by,
                // and Entity Framework refuses a key change on an entity it already tracks as
                // unchanged or modified.
                if (_Id != value)
                {
                    // Must run before the field is written so the tracker can capture the original
                    // value; it is paired with the ReportPropertyChanged call two steps later.
                    ReportPropertyChanging("Id");
                    // The Int64 overload has no null case to reject and returns the value as
                    // given.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds 0 until something assigns it.
        /// </summary>
        private global::System.Int64 _Id;
        
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                // Returns the stored text as is; it is null only on an object built with the
                // parameterless constructor and never assigned.
                return _Description;
            }
            set
            {
                // Unlike Id, the string setters have no equality check, so every assignment, even
                // of an identical string, raises the change pair.
                ReportPropertyChanging("Description");
                // Passing false marks the column as non-nullable. A null value makes SetValidValue
                // throw, so the field keeps its old value and ReportPropertyChanged is never
                // reached, although ReportPropertyChanging has already run. Only null is rejected;
                // no length, format or content check is made.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Defaults to null, as do all the string fields, so an object made with the parameterless
        /// constructor holds nulls until each column is assigned; the factory avoids this by
        /// requiring every one.
        /// </summary>
        private global::System.String _Description;
        
        /// <summary>
        /// There are no comments for Guid in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                ReportPropertyChanging("Guid");
                // Kept as a string like every scanned value here: the column is never parsed into
                // System.Guid, and any non-null text is stored.
                _Guid = StructuralObject.SetValidValue(value, false, "Guid");
                ReportPropertyChanged("Guid");
            }
        }
        private global::System.String _Guid;
        
        /// <summary>
        /// There are no comments for Availability in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Availability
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
        private global::System.String _Availability;
        
        /// <summary>
        /// There are no comments for Index in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Index
        {
            get
            {
                return _Index;
            }
            set
            {
                ReportPropertyChanging("Index");
                // Index and InterfaceIndex are separate string columns. Nothing here converts them
                // to numbers, so their text order differs from numeric order: "10" sorts before
                // "9".
                _Index = StructuralObject.SetValidValue(value, false, "Index");
                ReportPropertyChanged("Index");
            }
        }
        private global::System.String _Index;
        
        /// <summary>
        /// There are no comments for DeviceID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceID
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
        private global::System.String _DeviceID;
        
        /// <summary>
        /// There are no comments for Installed in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Installed
        {
            get
            {
                return _Installed;
            }
            set
            {
                ReportPropertyChanging("Installed");
                // Flag-like columns such as Installed, NetEnabled and PhysicalAdapter are strings,
                // not bool. No fixed set of true or false texts is enforced, and whatever non-null
                // text is assigned is saved.
                _Installed = StructuralObject.SetValidValue(value, false, "Installed");
                ReportPropertyChanged("Installed");
            }
        }
        private global::System.String _Installed;
        
        /// <summary>
        /// There are no comments for NetConnectionID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NetConnectionID
        {
            get
            {
                return _NetConnectionID;
            }
            set
            {
                ReportPropertyChanging("NetConnectionID");
                _NetConnectionID = StructuralObject.SetValidValue(value, false, "NetConnectionID");
                ReportPropertyChanged("NetConnectionID");
            }
        }
        private global::System.String _NetConnectionID;
        
        /// <summary>
        /// There are no comments for NetEnabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NetEnabled
        {
            get
            {
                return _NetEnabled;
            }
            set
            {
                ReportPropertyChanging("NetEnabled");
                _NetEnabled = StructuralObject.SetValidValue(value, false, "NetEnabled");
                ReportPropertyChanged("NetEnabled");
            }
        }
        private global::System.String _NetEnabled;
        
        /// <summary>
        /// There are no comments for PhysicalAdapter in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PhysicalAdapter
        {
            get
            {
                return _PhysicalAdapter;
            }
            set
            {
                ReportPropertyChanging("PhysicalAdapter");
                _PhysicalAdapter = StructuralObject.SetValidValue(value, false, "PhysicalAdapter");
                ReportPropertyChanged("PhysicalAdapter");
            }
        }
        private global::System.String _PhysicalAdapter;
        
        /// <summary>
        /// There are no comments for MACAddress in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MACAddress
        {
            get
            {
                return _MACAddress;
            }
            set
            {
                ReportPropertyChanging("MACAddress");
                // No MAC address format is checked; a non-null string of any shape is accepted.
                _MACAddress = StructuralObject.SetValidValue(value, false, "MACAddress");
                ReportPropertyChanged("MACAddress");
            }
        }
        private global::System.String _MACAddress;
        
        /// <summary>
        /// There are no comments for PowerManagementSupport in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PowerManagementSupport
        {
            get
            {
                return _PowerManagementSupport;
            }
            set
            {
                ReportPropertyChanging("PowerManagementSupport");
                _PowerManagementSupport = StructuralObject.SetValidValue(value, false, "PowerManagementSupport");
                ReportPropertyChanged("PowerManagementSupport");
            }
        }
        private global::System.String _PowerManagementSupport;
        
        /// <summary>
        /// There are no comments for Status in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Status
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
        private global::System.String _Status;
        
        /// <summary>
        /// There are no comments for StatusInfo in the schema.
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
                ReportPropertyChanging("StatusInfo");
                _StatusInfo = StructuralObject.SetValidValue(value, false, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
            }
        }
        private global::System.String _StatusInfo;
        
        /// <summary>
        /// There are no comments for TimeOfLastReset in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TimeOfLastReset
        {
            get
            {
                return _TimeOfLastReset;
            }
            set
            {
                ReportPropertyChanging("TimeOfLastReset");
                // Held as text rather than DateTime, so this property does no parsing, time-zone
                // or format conversion.
                _TimeOfLastReset = StructuralObject.SetValidValue(value, false, "TimeOfLastReset");
                ReportPropertyChanged("TimeOfLastReset");
            }
        }
        private global::System.String _TimeOfLastReset;
        
        /// <summary>
        /// There are no comments for Speed in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Speed
        {
            get
            {
                return _Speed;
            }
            set
            {
                ReportPropertyChanging("Speed");
                // Stored as text, so numeric comparison needs the caller to parse it; compared as
                // strings, "1000" comes before "200".
                _Speed = StructuralObject.SetValidValue(value, false, "Speed");
                ReportPropertyChanged("Speed");
            }
        }
        private global::System.String _Speed;
        
        /// <summary>
        /// There are no comments for ServiceName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ServiceName
        {
            get
            {
                return _ServiceName;
            }
            set
            {
                ReportPropertyChanging("ServiceName");
                _ServiceName = StructuralObject.SetValidValue(value, false, "ServiceName");
                ReportPropertyChanged("ServiceName");
            }
        }
        private global::System.String _ServiceName;
        
        /// <summary>
        /// There are no comments for ProductName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ProductName
        {
            get
            {
                return _ProductName;
            }
            set
            {
                ReportPropertyChanging("ProductName");
                // The same non-nullable pattern applies: a null product name throws before the
                // field is touched.
                _ProductName = StructuralObject.SetValidValue(value, false, "ProductName");
                ReportPropertyChanged("ProductName");
            }
        }
        private global::System.String _ProductName;
        
        /// <summary>
        /// There are no comments for InterfaceIndex in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String InterfaceIndex
        {
            get
            {
                return _InterfaceIndex;
            }
            set
            {
                ReportPropertyChanging("InterfaceIndex");
                _InterfaceIndex = StructuralObject.SetValidValue(value, false, "InterfaceIndex");
                ReportPropertyChanged("InterfaceIndex");
            }
        }
        private global::System.String _InterfaceIndex;
        
        /// <summary>
        /// There are no comments for HardwareComputerId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            set
            {
                // Unlike the Id setter there is no equality check here, so reassigning the same
                // computer id still reports a change.
                ReportPropertyChanging("HardwareComputerId");
                // The long passes straight through. A value of 0, or an id with no matching
                // computer, is not caught here, and this setter does not touch the
                // HardwareComputer reference.
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
            }
        }
        /// <summary>
        /// Backing field for the owning computer's key; it starts at 0 until assigned.
        /// </summary>
        private global::System.Int64 _HardwareComputerId;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for NetworkAdapterConfigs in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapterConfig")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<NetworkAdapterConfig> NetworkAdapterConfigs
        {
            get
            {
                // Returns the collection end that the RelationshipManager keeps for this adapter's
                // configurations under the FK_NetworkAdapterConfigs_NetworkAdapters relationship.
                // Its contents depend on what the context has loaded or what was added to it, so
                // an empty collection does not prove the adapter has no configuration rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NetworkAdapterConfig>("InventDataModel.FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapterConfig");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is wired in as this end of
                // the relationship, and data-contract deserialization sets the member through
                // here.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NetworkAdapterConfig>("InventDataModel.FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapterConfig", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HardwareComputer in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_NetworkAdapters_0_0", "HardwareComputer")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Reads Value of the reference end under the FK_NetworkAdapters_0_0 relationship;
                // it is null when no computer is attached or loaded for this adapter.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_NetworkAdapters_0_0", "HardwareComputer").Value;
            }
            // Assigning through Value changes the relationship itself: a computer creates the
            // link, and null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_NetworkAdapters_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for HardwareComputer in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                // Exposes the reference object itself, so a caller can check IsLoaded or call Load
                // to fetch the computer on demand instead of reading HardwareComputer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_NetworkAdapters_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference end in place;
                // only a non-null reference is initialized as this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_NetworkAdapters_0_0", "HardwareComputer", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}
