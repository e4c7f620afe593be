/*
 * Defines the database entity for one computer's BIOS record, with its descriptive text fields,
 * its key and the id of the computer it belongs to. The factory fills every required field through
 * the property setters. Each setter reports the change to Entity Framework's change tracker before
 * and after storing the value. The two computer properties share one relationship, so reading or
 * assigning either one acts on the same link. Each BIOS row points to exactly one computer.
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
    /// Maps the class to the BiosInfo type of InventDataModel. IsReference=true makes the data
    /// contract serializer write an object once and refer back to it, so the BIOS-to-computer link
    /// can round-trip without repeating the computer.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="BiosInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BiosInfo : EntityObject
    {
        /// <summary>
        /// Builds an unattached entity whose required fields are all set, so it can be added to a
        /// context and saved. Every string passes through a setter that rejects null, so
        /// CreateBiosInfo(1, null, ...) throws at BiosCharacteristics before any later field is
        /// set. Empty strings are accepted. No relationship object is attached, only the id of the
        /// parent computer.
        /// </summary>
        public static BiosInfo CreateBiosInfo(long id, string biosCharacteristics, string installableLanguages, string softwareElementState, string status, string version, string releaseData, string softwareElementID, string serialNumber, long hardwareComputer_Id)
        {
            BiosInfo biosInfo = new BiosInfo();
            biosInfo.Id = id;
            biosInfo.BiosCharacteristics = biosCharacteristics;
            biosInfo.InstallableLanguages = installableLanguages;
            biosInfo.SoftwareElementState = softwareElementState;
            biosInfo.Status = status;
            biosInfo.Version = version;
            biosInfo.ReleaseData = releaseData;
            biosInfo.SoftwareElementID = softwareElementID;
            biosInfo.SerialNumber = serialNumber;
            biosInfo.HardwareComputer_Id = hardwareComputer_Id;
            return biosInfo;
        }
        /// <summary>
        /// Entity key. Entity Framework uses it to identify the tracked object, so it must not
        /// change once the entity is attached to a context.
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
                // Assigning the same key again skips the change reports, so code that re-sets an
                // unchanged Id on an attached entity does not trip the tracker's rule against key
                // changes.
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
        public string BiosCharacteristics
        {
            get
            {
                return _BiosCharacteristics;
            }
            set
            {
                // Unlike Id, this setter has no equality check. Every assignment, even of the
                // current value, goes through both change reports. The Changing call must come
                // before the field is written so the tracker can capture the old value.
                ReportPropertyChanging("BiosCharacteristics");
                // The false argument marks the column as non-nullable, so null throws here and the
                // field keeps its previous value.
                _BiosCharacteristics = StructuralObject.SetValidValue(value, false, "BiosCharacteristics");
                ReportPropertyChanged("BiosCharacteristics");
            }
        }
        private string _BiosCharacteristics;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string InstallableLanguages
        {
            get
            {
                return _InstallableLanguages;
            }
            set
            {
                ReportPropertyChanging("InstallableLanguages");
                _InstallableLanguages = StructuralObject.SetValidValue(value, false, "InstallableLanguages");
                ReportPropertyChanged("InstallableLanguages");
            }
        }
        private string _InstallableLanguages;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SoftwareElementState
        {
            get
            {
                return _SoftwareElementState;
            }
            set
            {
                ReportPropertyChanging("SoftwareElementState");
                _SoftwareElementState = StructuralObject.SetValidValue(value, false, "SoftwareElementState");
                ReportPropertyChanged("SoftwareElementState");
            }
        }
        private string _SoftwareElementState;
    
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
        private string _Status;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                ReportPropertyChanging("Version");
                _Version = StructuralObject.SetValidValue(value, false, "Version");
                ReportPropertyChanged("Version");
            }
        }
        private string _Version;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ReleaseData
        {
            get
            {
                return _ReleaseData;
            }
            set
            {
                ReportPropertyChanging("ReleaseData");
                _ReleaseData = StructuralObject.SetValidValue(value, false, "ReleaseData");
                ReportPropertyChanged("ReleaseData");
            }
        }
        private string _ReleaseData;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SoftwareElementID
        {
            get
            {
                return _SoftwareElementID;
            }
            set
            {
                ReportPropertyChanging("SoftwareElementID");
                _SoftwareElementID = StructuralObject.SetValidValue(value, false, "SoftwareElementID");
                ReportPropertyChanged("SoftwareElementID");
            }
        }
        private string _SoftwareElementID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, false, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }
        private string _SerialNumber;
    
        /// <summary>
        /// Scalar id of the owning computer. It is written without a check that a matching computer
        /// exists; only the store can enforce that when changes are saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long HardwareComputer_Id
        {
            get
            {
                return _HardwareComputer_Id;
            }
            set
            {
                ReportPropertyChanging("HardwareComputer_Id");
                _HardwareComputer_Id = StructuralObject.SetValidValue(value, "HardwareComputer_Id");
                ReportPropertyChanged("HardwareComputer_Id");
            }
        }
        private long _HardwareComputer_Id;

        /// <summary>
        /// Navigation to the owning computer. XmlIgnore and SoapIgnore stop the XML and SOAP
        /// serializers from following it, while DataMember still lets the data contract serializer
        /// carry it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_BiosInfoes_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Returns the reference's current target. This is null when the related computer
                // is not loaded or attached, even if HardwareComputer_Id holds a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_BiosInfoes_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_BiosInfoes_0_0", "HardwareComputer").Value = value;
            }
        }

        /// <summary>
        /// Exposes the relationship object itself, for example to load the computer explicitly.
        /// Browsable false hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_BiosInfoes_0_0", "HardwareComputer");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is never cleared this
                // way. A non-null reference is installed as the relationship for
                // FK_BiosInfoes_0_0.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_BiosInfoes_0_0", "HardwareComputer", value);
                }
            }
        }
    }
}
