/*
 * Describes an agent status row with an Int64 key, a required name, and the Computer rows that
 * point at it through FK_Computers_0_0. Setters report each change to the tracker between partial
 * hooks. CreateAgentStatus returns a detached instance with both required fields set.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="AgentStatus")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AgentStatus : EntityObject
    {
        /// <summary>
        /// The result is detached and is only saved after it is passed to AddToAgentStatuses and
        /// SaveChanges runs.
        /// </summary>
        public static AgentStatus CreateAgentStatus(global::System.Int64 id, global::System.String name)
        {
            AgentStatus agentStatus = new AgentStatus();
            agentStatus.Id = id;
            agentStatus.Name = name;
            return agentStatus;
        }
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
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // A null name throws a ConstraintException here, even when it comes through
                // CreateAgentStatus.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Computers_0_0", "Computer")]
        public EntityCollection<Computer> Computers
        {
            get
            {
                // With lazy loading on, enumerating this on a tracked status queries its computers
                // once. The objects returned are the same instances a query on the Computers set
                // gives for those keys.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Computer>("InventDataModel.FK_Computers_0_0", "Computer");
            }
            set
            {
                // A null assignment leaves the relationship unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Computer>("InventDataModel.FK_Computers_0_0", "Computer", value);
                }
            }
        }

    }
}
