/*
 * Describes one account row: a nullable last-update time, a required name, an Int64 key, and the
 * ComputerAccount rows linked through FK_ComputerAccounts_1_0. Each setter runs a partial Changing
 * hook, reports the change to the tracker before and after storing the value, then runs the
 * Changed hook, so SaveChanges sees every assignment.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="Account")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Account : EntityObject
    {
        /// <summary>
        /// Fills only the two non-nullable properties. For example, CreateAccount("x", 5) gives
        /// Name x, Id 5 and a null LastupdateAt, detached until it is passed to AddToAccounts.
        /// </summary>
        public static Account CreateAccount(global::System.String name, global::System.Int64 id)
        {
            Account account = new Account();
            account.Name = name;
            account.Id = id;
            return account;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastupdateAt
        {
            get
            {
                return _LastupdateAt;
            }
            set
            {
                OnLastupdateAtChanging(value);
                ReportPropertyChanging("LastupdateAt");
                _LastupdateAt = StructuralObject.SetValidValue(value, "LastupdateAt");
                ReportPropertyChanged("LastupdateAt");
                OnLastupdateAtChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastupdateAt;
        partial void OnLastupdateAtChanging(Nullable<global::System.DateTime> value);
        partial void OnLastupdateAtChanged();
    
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
                // The false argument marks Name as not nullable, so assigning null throws a
                // ConstraintException before the field changes.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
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
                // Reassigning the current key sends no change notice. The tracker rejects a key
                // change on an entity it already tracks, so set Id before adding the account.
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

        /// <summary>
        /// XML and SOAP serializers skip this collection, while DataContract serialization includes
        /// it; IsReference lets shared references be written once.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_ComputerAccounts_1_0", "ComputerAccount")]
        public EntityCollection<ComputerAccount> ComputerAccounts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ComputerAccount>("InventDataModel.FK_ComputerAccounts_1_0", "ComputerAccount");
            }
            set
            {
                // A null assignment is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ComputerAccount>("InventDataModel.FK_ComputerAccounts_1_0", "ComputerAccount", value);
                }
            }
        }

    }
}
