/*
 * Maps one scanned computer to the Computer entity of InventDataModel for Entity Framework
 * ObjectContext change tracking. Every scalar setter reports the change before and after storing
 * the value, and SetValidValue enforces the column's nullability, so the tracker knows which
 * columns to write on save. Installations, archived installations, accounts, hardware rows and the
 * agent status are reached through the relationship manager by association name, not through
 * fields. ComputerStatusName turns the numeric status into display text from the resource helper.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Helpers;

namespace rentaDor.Data.Model
{
    /// <summary>
    /// With IsReference set, data contract serialization keeps object identity, so a computer and
    /// its related rows that point back to it are written once instead of looping.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "InventDataModel", Name = "Computer")]
    [DataContract(IsReference = true)]
    public class Computer : EntityObject
    {
        private string _ProcessorType;
        private string _MACAdress;
        private string _CountryCode;
        private DateTime _LastupdateAt;
        private string _Name;
        private long _Id;
        private string _OsInfo;
        private long _ComputerStatus;
        private string _Domain;
        private string _IpInfo;
        /// <summary>
        /// A new computer starts with agent status id 1 unless a caller or the loader sets another
        /// value.
        /// </summary>
        private long _AgentStatusId = 1L;

        public string ComputerStatusName
        {
            get
            {
                // A status of 0 uses the resource named after SoftwareType.Software. Any other
                // value uses the name of the ComputerStatus member with that number, and
                // Enum.GetName gives null for a number that no member has.
                return ComputerStatus != 0
                    ? ResourcesHelper.GetResource("ComputerStatus", Enum.GetName(typeof(Enumerators.ComputerStatus), ComputerStatus))
                    : ResourcesHelper.GetResource("ComputerStatus", SoftwareType.Software.ToString());
            }
        }

        /// <summary>
        /// Sets the non-nullable columns except AgentStatusId, which keeps its default of 1. The
        /// nullable text columns stay null.
        /// </summary>
        public static Computer CreateComputer(string processorType, DateTime lastupdateAt, string name, long id, long computerStatus)
        {
            return new Computer
            {
                ProcessorType = processorType,
                LastupdateAt = lastupdateAt,
                Name = name,
                Id = id,
                ComputerStatus = computerStatus
            };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string ProcessorType
        {
            get { return _ProcessorType; }
            set
            {
                // Changing is reported before the field is written and Changed after, so the
                // tracker can record the old value and mark ProcessorType modified. Passing false
                // to SetValidValue makes a null value throw a ConstraintException.
                ReportPropertyChanging("ProcessorType");
                _ProcessorType = StructuralObject.SetValidValue(value, false, "ProcessorType");
                ReportPropertyChanged("ProcessorType");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string MACAdress
        {
            get { return _MACAdress; }
            set
            {
                ReportPropertyChanging("MACAdress");
                // Passing true lets the MAC address be null, matching its nullable column.
                _MACAdress = StructuralObject.SetValidValue(value, true, "MACAdress");
                ReportPropertyChanged("MACAdress");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string CountryCode
        {
            get { return _CountryCode; }
            set
            {
                ReportPropertyChanging("CountryCode");
                _CountryCode = StructuralObject.SetValidValue(value, true, "CountryCode");
                ReportPropertyChanged("CountryCode");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime LastupdateAt
        {
            get { return _LastupdateAt; }
            set
            {
                ReportPropertyChanging("LastupdateAt");
                // DateTime cannot be null, so this overload takes no nullability flag.
                _LastupdateAt = StructuralObject.SetValidValue(value, "LastupdateAt");
                ReportPropertyChanged("LastupdateAt");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                // Like ProcessorType, Name rejects null, so CreateComputer with a null name
                // throws.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public long Id
        {
            get { return _Id; }
            set
            {
                // A write of the current key value is skipped and reports nothing. A real key
                // change on an attached computer is refused by the state manager.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// A plain numeric column; the AgentStatus navigation below is read through the
        /// relationship manager, not from this field.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public long AgentStatusId
        {
            get { return _AgentStatusId; }
            set
            {
                ReportPropertyChanging("AgentStatusId");
                _AgentStatusId = StructuralObject.SetValidValue(value, "AgentStatusId");
                ReportPropertyChanged("AgentStatusId");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string OsInfo
        {
            get { return _OsInfo; }
            set
            {
                ReportPropertyChanging("OsInfo");
                _OsInfo = StructuralObject.SetValidValue(value, true, "OsInfo");
                ReportPropertyChanged("OsInfo");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public long ComputerStatus
        {
            get { return _ComputerStatus; }
            set
            {
                ReportPropertyChanging("ComputerStatus");
                // Stored as a number; ComputerStatusName turns it into text.
                _ComputerStatus = StructuralObject.SetValidValue(value, "ComputerStatus");
                ReportPropertyChanged("ComputerStatus");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Domain
        {
            get { return _Domain; }
            set
            {
                ReportPropertyChanging("Domain");
                _Domain = StructuralObject.SetValidValue(value, true, "Domain");
                ReportPropertyChanged("Domain");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string IpInfo
        {
            get { return _IpInfo; }
            set
            {
                ReportPropertyChanging("IpInfo");
                _IpInfo = StructuralObject.SetValidValue(value, true, "IpInfo");
                ReportPropertyChanged("IpInfo");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serialization from walking into related rows,
        /// while DataMember still includes them in data contracts.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_ComputerSoftwareInstallationArchive", "SoftwareInstallationArchive")]
        public EntityCollection<SoftwareInstallationArchive> SoftwareInstallationArchives
        {
            get
            {
                // The getter and setter must name the same association and role as
                // InventDataModel; a mismatch breaks the lookup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SoftwareInstallationArchive>("InventDataModel.FK_ComputerSoftwareInstallationArchive", "SoftwareInstallationArchive");
            }
            set
            {
                // Null is ignored, so assigning null leaves the current collection in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SoftwareInstallationArchive>("InventDataModel.FK_ComputerSoftwareInstallationArchive", "SoftwareInstallationArchive", value);
                }
            }
        }

        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_Computers_0_0", "AgentStatus")]
        public AgentStatus AgentStatus
        {
            get
            {
                // Value is null while the related status is neither loaded nor set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AgentStatus>("InventDataModel.FK_Computers_0_0", "AgentStatus").Value;
            }
            // Setting Value relates this computer to the given status in the tracker, and null
            // removes the relation.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AgentStatus>("InventDataModel.FK_Computers_0_0", "AgentStatus").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the reference from property grids. Callers use it to check
        /// IsLoaded or to call Load for the agent status.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<AgentStatus> AgentStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AgentStatus>("InventDataModel.FK_Computers_0_0", "AgentStatus");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AgentStatus>("InventDataModel.FK_Computers_0_0", "AgentStatus", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as the archive collection, for the accounts association.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_ComputerAccounts_0_0", "ComputerAccount")]
        public EntityCollection<ComputerAccount> ComputerAccounts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ComputerAccount>("InventDataModel.FK_ComputerAccounts_0_0", "ComputerAccount");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ComputerAccount>("InventDataModel.FK_ComputerAccounts_0_0", "ComputerAccount", value);
                }
            }
        }

        /// <summary>
        /// Same pattern for installed software rows.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_SoftwareInstallations_0_0", "SoftwareInstallation")]
        public EntityCollection<SoftwareInstallation> SoftwareInstallations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SoftwareInstallation>("InventDataModel.FK_SoftwareInstallations_0_0", "SoftwareInstallation");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SoftwareInstallation>("InventDataModel.FK_SoftwareInstallations_0_0", "SoftwareInstallation", value);
                }
            }
        }

        /// <summary>
        /// Same pattern for the hardware rows of this computer.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_HardwareComputers_0_0", "HardwareComputer")]
        public EntityCollection<HardwareComputer> HardwareComputers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HardwareComputer>("InventDataModel.FK_HardwareComputers_0_0", "HardwareComputer");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HardwareComputer>("InventDataModel.FK_HardwareComputers_0_0", "HardwareComputer", value);
                }
            }
        }
    }
}
