/*
 * Maps one IP configuration record of a network adapter onto an Entity Framework entity. It is
 * built like NetworkAdapter: a factory that returns a detached object, change-tracked scalar
 * properties and relationship accessors. Every column is a required string except the Int64 key
 * and the Int64 NetowrkAdapterId link. Each setter announces the change, null-checks and stores
 * the value, then confirms it. The NetworkAdapter navigation is the single end of
 * FK_NetworkAdapterConfigs_NetworkAdapters, whose many end is
 * NetworkAdapter.NetworkAdapterConfigs, so a link set from either side shows at both.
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
    /// There are no comments for InventDataModel.NetworkAdapterConfig in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="NetworkAdapterConfig")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class NetworkAdapterConfig : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new NetworkAdapterConfig object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="caption">Initial value of the Caption property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="dHCPEnabled">Initial value of the DHCPEnabled property.</param>
        /// <param name="dHCPLeaseExpires">Initial value of the DHCPLeaseExpires property.</param>
        /// <param name="dHCPLeaseObtained">Initial value of the DHCPLeaseObtained property.</param>
        /// <param name="dHCPDomain">Initial value of the DHCPDomain property.</param>
        /// <param name="dHCPServer">Initial value of the DHCPServer property.</param>
        /// <param name="index">Initial value of the Index property.</param>
        /// <param name="interfaceIndex">Initial value of the InterfaceIndex property.</param>
        /// <param name="iPConnectionMetric">Initial value of the IPConnectionMetric property.</param>
        /// <param name="iPEnabled">Initial value of the IPEnabled property.</param>
        /// <param name="iPFilterSecurityEnabled">Initial value of the IPFilterSecurityEnabled property.</param>
        /// <param name="iPPortSecurityEnabled">Initial value of the IPPortSecurityEnabled property.</param>
        /// <param name="mACAdress">Initial value of the MACAdress property.</param>
        /// <param name="serviceName">Initial value of the ServiceName property.</param>
        /// <param name="settingID">Initial value of the SettingID property.</param>
        /// <param name="tcpNetbiosOptions">Initial value of the TcpNetbiosOptions property.</param>
        /// <param name="tcpWindowSize">Initial value of the TcpWindowSize property.</param>
        /// <param name="netowrkAdapterId">Initial value of the NetowrkAdapterId property.</param>
        public static NetworkAdapterConfig CreateNetworkAdapterConfig(global::System.Int64 id, global::System.String caption, global::System.String description, global::System.String dHCPEnabled, global::System.String dHCPLeaseExpires, global::System.String dHCPLeaseObtained, global::System.String dHCPDomain, global::System.String dHCPServer, global::System.String index, global::System.String interfaceIndex, global::System.String iPConnectionMetric, global::System.String iPEnabled, global::System.String iPFilterSecurityEnabled, global::System.String iPPortSecurityEnabled, global::System.String mACAdress, global::System.String serviceName, global::System.String settingID, global::System.String tcpNetbiosOptions, global::System.String tcpWindowSize, global::System.Int64 netowrkAdapterId)
        {
            // The new object belongs to no ObjectContext; it is saved only after the caller adds
            // it to one, and it has no adapter reference until that is set separately.
            NetworkAdapterConfig networkAdapterConfig = new NetworkAdapterConfig();
            // Going through the setters means each of the eighteen string arguments is
            // null-checked; the first null throws and the half-filled object is discarded. An id
            // of 0 matches the default and raises no change report.
            networkAdapterConfig.Id = id;
            networkAdapterConfig.Caption = caption;
            networkAdapterConfig.Description = description;
            networkAdapterConfig.DHCPEnabled = dHCPEnabled;
            networkAdapterConfig.DHCPLeaseExpires = dHCPLeaseExpires;
            networkAdapterConfig.DHCPLeaseObtained = dHCPLeaseObtained;
            networkAdapterConfig.DHCPDomain = dHCPDomain;
            networkAdapterConfig.DHCPServer = dHCPServer;
            networkAdapterConfig.Index = index;
            networkAdapterConfig.InterfaceIndex = interfaceIndex;
            networkAdapterConfig.IPConnectionMetric = iPConnectionMetric;
            networkAdapterConfig.IPEnabled = iPEnabled;
            networkAdapterConfig.IPFilterSecurityEnabled = iPFilterSecurityEnabled;
            networkAdapterConfig.IPPortSecurityEnabled = iPPortSecurityEnabled;
            networkAdapterConfig.MACAdress = mACAdress;
            networkAdapterConfig.ServiceName = serviceName;
            networkAdapterConfig.SettingID = settingID;
            networkAdapterConfig.TcpNetbiosOptions = tcpNetbiosOptions;
            networkAdapterConfig.TcpWindowSize = tcpWindowSize;
            // Stores only the number. The NetworkAdapter navigation stays empty, and nothing
            // checks that an adapter with this id exists.
            networkAdapterConfig.NetowrkAdapterId = netowrkAdapterId;
            // Returns the filled object; all its string columns are non-null at this point because
            // any null would have thrown above.
            return networkAdapterConfig;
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
                // Reading the key never involves the change tracker.
                return _Id;
            }
            set
            {
                // The key change is reported only when the value differs, so assigning the current
                // id back is a no-op. Entity Framework does not allow the key of an entity it
                // already tracks as unchanged or modified to be changed.
                if (_Id != value)
                {
                    // The change must be announced before the field is written, so the tracker can
                    // keep the original key; the matching ReportPropertyChanged follows the store.
                    ReportPropertyChanging("Id");
                    // The Int64 overload has no null case and returns the value as given.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Holds 0 until assigned, which is why the factory's equality check skips a 0 id.
        /// </summary>
        private global::System.Int64 _Id;
        
        /// <summary>
        /// There are no comments for Caption in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
                // String setters have no equality check, so even an unchanged caption goes through
                // the changing and changed reports.
                ReportPropertyChanging("Caption");
                // The false argument makes the column non-nullable. Null throws here, after
                // ReportPropertyChanging has run but before the field or ReportPropertyChanged is
                // reached, so the old caption stays.
                _Caption = StructuralObject.SetValidValue(value, false, "Caption");
                ReportPropertyChanged("Caption");
            }
        }
        /// <summary>
        /// Defaults to null, like every string field of this class, until assigned.
        /// </summary>
        private global::System.String _Caption;
        
        /// <summary>
        /// There are no comments for Description in the schema.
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
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        
        /// <summary>
        /// There are no comments for DHCPEnabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DHCPEnabled
        {
            get
            {
                return _DHCPEnabled;
            }
            set
            {
                ReportPropertyChanging("DHCPEnabled");
                // DHCPEnabled is text, not bool, so no fixed true or false spelling is enforced;
                // only null is refused.
                _DHCPEnabled = StructuralObject.SetValidValue(value, false, "DHCPEnabled");
                ReportPropertyChanged("DHCPEnabled");
            }
        }
        private global::System.String _DHCPEnabled;
        
        /// <summary>
        /// There are no comments for DHCPLeaseExpires in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DHCPLeaseExpires
        {
            get
            {
                return _DHCPLeaseExpires;
            }
            set
            {
                ReportPropertyChanging("DHCPLeaseExpires");
                // Lease times are stored as strings rather than DateTime, so this property does no
                // parsing or time-zone conversion; comparing two lease values here is a text
                // comparison.
                _DHCPLeaseExpires = StructuralObject.SetValidValue(value, false, "DHCPLeaseExpires");
                ReportPropertyChanged("DHCPLeaseExpires");
            }
        }
        private global::System.String _DHCPLeaseExpires;
        
        /// <summary>
        /// There are no comments for DHCPLeaseObtained in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DHCPLeaseObtained
        {
            get
            {
                return _DHCPLeaseObtained;
            }
            set
            {
                ReportPropertyChanging("DHCPLeaseObtained");
                // The same non-nullable rule applies; an adapter without a lease still needs some
                // non-null text, because null throws.
                _DHCPLeaseObtained = StructuralObject.SetValidValue(value, false, "DHCPLeaseObtained");
                ReportPropertyChanged("DHCPLeaseObtained");
            }
        }
        private global::System.String _DHCPLeaseObtained;
        
        /// <summary>
        /// There are no comments for DHCPDomain in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DHCPDomain
        {
            get
            {
                return _DHCPDomain;
            }
            set
            {
                ReportPropertyChanging("DHCPDomain");
                _DHCPDomain = StructuralObject.SetValidValue(value, false, "DHCPDomain");
                ReportPropertyChanged("DHCPDomain");
            }
        }
        private global::System.String _DHCPDomain;
        
        /// <summary>
        /// There are no comments for DHCPServer in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DHCPServer
        {
            get
            {
                return _DHCPServer;
            }
            set
            {
                ReportPropertyChanging("DHCPServer");
                // The DHCP server address is kept as unvalidated text; no address format is
                // checked.
                _DHCPServer = StructuralObject.SetValidValue(value, false, "DHCPServer");
                ReportPropertyChanged("DHCPServer");
            }
        }
        private global::System.String _DHCPServer;
        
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
                // Index and InterfaceIndex are strings with no numeric conversion, so "10" orders
                // before "9" when compared as text.
                _Index = StructuralObject.SetValidValue(value, false, "Index");
                ReportPropertyChanged("Index");
            }
        }
        private global::System.String _Index;
        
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
        /// There are no comments for IPConnectionMetric in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IPConnectionMetric
        {
            get
            {
                return _IPConnectionMetric;
            }
            set
            {
                ReportPropertyChanging("IPConnectionMetric");
                // The metric is a string, so numeric ordering needs parsing by the caller; as
                // text, "100" sorts before "25".
                _IPConnectionMetric = StructuralObject.SetValidValue(value, false, "IPConnectionMetric");
                ReportPropertyChanged("IPConnectionMetric");
            }
        }
        private global::System.String _IPConnectionMetric;
        
        /// <summary>
        /// There are no comments for IPEnabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IPEnabled
        {
            get
            {
                return _IPEnabled;
            }
            set
            {
                ReportPropertyChanging("IPEnabled");
                // IPEnabled, IPFilterSecurityEnabled and IPPortSecurityEnabled are flag-like
                // strings; whatever non-null text is given is stored.
                _IPEnabled = StructuralObject.SetValidValue(value, false, "IPEnabled");
                ReportPropertyChanged("IPEnabled");
            }
        }
        private global::System.String _IPEnabled;
        
        /// <summary>
        /// There are no comments for IPFilterSecurityEnabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IPFilterSecurityEnabled
        {
            get
            {
                return _IPFilterSecurityEnabled;
            }
            set
            {
                ReportPropertyChanging("IPFilterSecurityEnabled");
                _IPFilterSecurityEnabled = StructuralObject.SetValidValue(value, false, "IPFilterSecurityEnabled");
                ReportPropertyChanged("IPFilterSecurityEnabled");
            }
        }
        private global::System.String _IPFilterSecurityEnabled;
        
        /// <summary>
        /// There are no comments for IPPortSecurityEnabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IPPortSecurityEnabled
        {
            get
            {
                return _IPPortSecurityEnabled;
            }
            set
            {
                ReportPropertyChanging("IPPortSecurityEnabled");
                _IPPortSecurityEnabled = StructuralObject.SetValidValue(value, false, "IPPortSecurityEnabled");
                ReportPropertyChanged("IPPortSecurityEnabled");
            }
        }
        private global::System.String _IPPortSecurityEnabled;
        
        /// <summary>
        /// There are no comments for MACAdress in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MACAdress
        {
            get
            {
                return _MACAdress;
            }
            set
            {
                ReportPropertyChanging("MACAdress");
                // The property and its schema name are both MACAdress, and the change name passed
                // to the tracker must match that exactly. No MAC format check is made.
                _MACAdress = StructuralObject.SetValidValue(value, false, "MACAdress");
                ReportPropertyChanged("MACAdress");
            }
        }
        private global::System.String _MACAdress;
        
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
        /// There are no comments for SettingID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SettingID
        {
            get
            {
                return _SettingID;
            }
            set
            {
                ReportPropertyChanging("SettingID");
                // SettingID is stored as any non-null text; nothing here relates it to the Guid
                // column of NetworkAdapter.
                _SettingID = StructuralObject.SetValidValue(value, false, "SettingID");
                ReportPropertyChanged("SettingID");
            }
        }
        private global::System.String _SettingID;
        
        /// <summary>
        /// There are no comments for TcpNetbiosOptions in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TcpNetbiosOptions
        {
            get
            {
                return _TcpNetbiosOptions;
            }
            set
            {
                ReportPropertyChanging("TcpNetbiosOptions");
                _TcpNetbiosOptions = StructuralObject.SetValidValue(value, false, "TcpNetbiosOptions");
                ReportPropertyChanged("TcpNetbiosOptions");
            }
        }
        private global::System.String _TcpNetbiosOptions;
        
        /// <summary>
        /// There are no comments for TcpWindowSize in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TcpWindowSize
        {
            get
            {
                return _TcpWindowSize;
            }
            set
            {
                ReportPropertyChanging("TcpWindowSize");
                // The window size is held as text with no range check; any non-null string is
                // saved.
                _TcpWindowSize = StructuralObject.SetValidValue(value, false, "TcpWindowSize");
                ReportPropertyChanged("TcpWindowSize");
            }
        }
        private global::System.String _TcpWindowSize;
        
        /// <summary>
        /// There are no comments for NetowrkAdapterId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 NetowrkAdapterId
        {
            get
            {
                return _NetowrkAdapterId;
            }
            set
            {
                // This setter has no equality check, so reassigning the same adapter id still
                // raises the change pair.
                ReportPropertyChanging("NetowrkAdapterId");
                // The long passes through unchanged. A value of 0, or one matching no adapter, is
                // not rejected here, and the NetworkAdapter reference is not updated by this
                // setter.
                _NetowrkAdapterId = StructuralObject.SetValidValue(value, "NetowrkAdapterId");
                ReportPropertyChanged("NetowrkAdapterId");
            }
        }
        /// <summary>
        /// Backing field for the owning adapter's key; it is 0 until assigned.
        /// </summary>
        private global::System.Int64 _NetowrkAdapterId;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for NetworkAdapter in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public NetworkAdapter NetworkAdapter
        {
            get
            {
                // Returns Value of the single reference end; it is null when no adapter is
                // attached or loaded for this configuration.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NetworkAdapter>("InventDataModel.FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapter").Value;
            }
            // Setting Value relinks this configuration to the given adapter, and the adapter's
            // NetworkAdapterConfigs collection reflects the new link; null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NetworkAdapter>("InventDataModel.FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapter").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for NetworkAdapter in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NetworkAdapter> NetworkAdapterReference
        {
            get
            {
                // Hands out the EntityReference itself, so callers can test IsLoaded or call Load
                // before reading NetworkAdapter.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NetworkAdapter>("InventDataModel.FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapter");
            }
            set
            {
                // Null is ignored, and only a non-null reference is initialized as this end;
                // data-contract deserialization assigns the member through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NetworkAdapter>("InventDataModel.FK_NetworkAdapterConfigs_NetworkAdapters", "NetworkAdapter", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}
