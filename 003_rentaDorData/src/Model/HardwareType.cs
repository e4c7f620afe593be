/*
 * Stores a hardware category as an InventDataModel entity, with a key, a required name and the
 * collection of hardware components assigned to that category.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace rentaDor.Data.Model
{
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="HardwareType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HardwareType : EntityObject
    {
        /// <summary>
        /// Creates a detached category from its key and name; a null name throws from the Name
        /// setter before the instance is returned.
        /// </summary>
        public static HardwareType CreateHardwareType(global::System.Int64 id, global::System.String name)
        {
            HardwareType hardwareType = new HardwareType();
            hardwareType.Id = id;
            hardwareType.Name = name;
            return hardwareType;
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
                // Same early return as HardwareComputer.Id: an unchanged key raises no
                // notifications, while a real change on an attached entity is refused by the
                // tracker.
                if (_Id != value)
                {
                    IdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void IdChanging(global::System.Int64 value);
        partial void IdChanged();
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
                // Non-nullable string check: null throws and the old name stays, while empty text
                // is accepted.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        /// <summary>
        /// Many side of FK_HardwareComputers_1_0, the association that
        /// HardwareComputer.HardwareType reads from the other end; adding a component here links it
        /// to this category.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_HardwareComputers_1_0", "HardwareComputer")]
        public EntityCollection<HardwareComputer> HardwareComputers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HardwareComputer>("InventDataModel.FK_HardwareComputers_1_0", "HardwareComputer");
            }
            set
            {
                // Null is ignored, so deserializing without this member leaves the current
                // collection in place; a non-null collection becomes this end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HardwareComputer>("InventDataModel.FK_HardwareComputers_1_0", "HardwareComputer", value);
                }
            }
        }
    }
}
