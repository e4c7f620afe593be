/*
 * Defines the database entity that links one computer to one account. It holds its own key, a
 * required Key string, an optional last-update time and the two ids it connects. The factory sets
 * only the required fields, so LastupdateAt starts as null. The setters report every change to
 * Entity Framework's tracker. Each side of the link has a navigation property and a reference
 * property over the same relationship, FK_ComputerAccounts_0_0 for the computer and
 * FK_ComputerAccounts_1_0 for the account.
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
    /// <summary>
    /// IsReference=true lets a link that points back to already serialized computer or account
    /// objects be written by reference instead of being repeated.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="ComputerAccount")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ComputerAccount : EntityObject
    {
        /// <summary>
        /// Sets the four required fields. LastupdateAt is left at null because it is nullable. A
        /// null key throws in the Key setter, while zero ids are accepted because the long setters
        /// perform no range check.
        /// </summary>
        public static ComputerAccount CreateComputerAccount(string key, long id, long computerId, long accountId)
        {
            ComputerAccount computerAccount = new ComputerAccount();
            computerAccount.Key = key;
            computerAccount.Id = id;
            computerAccount.ComputerId = computerId;
            computerAccount.AccountId = accountId;
            return computerAccount;
        }
        /// <summary>
        /// Despite its name, this is not the entity key (EntityKeyProperty is false). Id identifies
        /// the row, and Key is an ordinary required string that may repeat as far as this class is
        /// concerned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                ReportPropertyChanging("Key");
                // The false argument rejects null. The string is stored exactly as given, with no
                // trimming or format check.
                _Key = StructuralObject.SetValidValue(value, false, "Key");
                ReportPropertyChanged("Key");
            }
        }
        private string _Key;
    
        /// <summary>
        /// The only nullable column here. Null means no update time has been recorded, and the
        /// setter accepts null without error.
        /// </summary>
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
                ReportPropertyChanging("LastupdateAt");
                // The nullable overload of SetValidValue lets null through, unlike the string
                // setters.
                _LastupdateAt = StructuralObject.SetValidValue(value, "LastupdateAt");
                ReportPropertyChanged("LastupdateAt");
            }
        }
        private Nullable<global::System.DateTime> _LastupdateAt;
    
        /// <summary>
        /// Entity key of the link row. It is separate from the pair of ComputerId and AccountId, so
        /// nothing in this class prevents two rows for the same pair.
        /// </summary>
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
                // Only a real change is reported, so setting the same key on a tracked entity is
                // not treated as a key edit.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
    
        /// <summary>
        /// Id of the linked computer. It is written with no check against the Computer navigation
        /// property; the two can disagree until the context reconciles them or saving fails.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ComputerId
        {
            get
            {
                return _ComputerId;
            }
            set
            {
                ReportPropertyChanging("ComputerId");
                _ComputerId = StructuralObject.SetValidValue(value, "ComputerId");
                ReportPropertyChanged("ComputerId");
            }
        }
        private long _ComputerId;
    
        /// <summary>
        /// Id of the linked account. Like ComputerId, it is reported on every assignment, with no
        /// check that the account exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                ReportPropertyChanging("AccountId");
                _AccountId = StructuralObject.SetValidValue(value, "AccountId");
                ReportPropertyChanged("AccountId");
            }
        }
        private long _AccountId;

        /// <summary>
        /// Account side of the link. It is excluded from XML and SOAP serialization but included in
        /// data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_ComputerAccounts_1_0", "Account")]
        public Account Account
        {
            get
            {
                // Null until the account is loaded or attached, even if AccountId holds a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("InventDataModel.FK_ComputerAccounts_1_0", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("InventDataModel.FK_ComputerAccounts_1_0", "Account").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("InventDataModel.FK_ComputerAccounts_1_0", "Account");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("InventDataModel.FK_ComputerAccounts_1_0", "Account", value);
                }
            }
        }

        /// <summary>
        /// Computer side of the link, using a separate relationship from the account side. Both
        /// navigation properties can be set independently.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_ComputerAccounts_0_0", "Computer")]
        public Computer Computer
        {
            get
            {
                // Null until the computer is loaded or attached, even if ComputerId holds a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_ComputerAccounts_0_0", "Computer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_ComputerAccounts_0_0", "Computer").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Computer> ComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_ComputerAccounts_0_0", "Computer");
            }
            set
            {
                // A null reference is ignored, so this setter can only install a relationship
                // object, never remove one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Computer>("InventDataModel.FK_ComputerAccounts_0_0", "Computer", value);
                }
            }
        }
    }
}
