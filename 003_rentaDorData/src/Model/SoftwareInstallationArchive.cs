/*
 * Holds installation records with the same columns as the live installation entity, but as a
 * separate entity type linked through its own two associations. Scalar writes follow the same
 * steps: change notification, SetValidValue, then the changed notification. Because its
 * associations differ from those of SoftwareInstallation, a library's archived and current rows
 * are reached through different collections. Nothing here copies data from a live row or deletes
 * one; any move between the two types happens in code that uses these entities.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true lets the serializer handle the cycle archive, library, the library's
    /// SoftwareInstallationArchives, this archive, by writing each object once.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareInstallationArchive")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SoftwareInstallationArchive : EntityObject
    {
        /// <summary>
        /// Parameters come in a different order than in SoftwareInstallation's factory, so callers
        /// must match by name, not by position. Only the five required scalars are set, each
        /// through its setter.
        /// </summary>
        public static SoftwareInstallationArchive CreateSoftwareInstallationArchive(global::System.Int64 id, global::System.DateTime lastupdateAt, global::System.Int64 softwareLibraryId, global::System.DateTime createdAt, global::System.Int64 computerId)
        {
            SoftwareInstallationArchive softwareInstallationArchive = new SoftwareInstallationArchive();
            softwareInstallationArchive.Id = id;
            softwareInstallationArchive.LastupdateAt = lastupdateAt;
            softwareInstallationArchive.SoftwareLibraryId = softwareLibraryId;
            softwareInstallationArchive.CreatedAt = createdAt;
            softwareInstallationArchive.ComputerId = computerId;
            return softwareInstallationArchive;
        }

        #region Id
    
        /// <summary>
        /// Primary key of the archive row, separate from the Id of the installation it may have
        /// come from.
        /// </summary>
        private global::System.Int64 _Id;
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
                // An equal value is passed over, so a repeat assignment on a tracked entity
                // neither notifies nor trips the change tracker's ban on changing keys.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }

        #endregion

        #region ProgramPath
    
        /// <summary>
        /// Optional path; null is allowed both in the model attribute and in the SetValidValue call
        /// below.
        /// </summary>
        private string _ProgramPath;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ProgramPath
        {
            get
            {
                return _ProgramPath;
            }
            set
            {
                ReportPropertyChanging("ProgramPath");
                // Passing true must match IsNullable=true above; otherwise saving a null path
                // would pass here but fail at the store, or the reverse.
                _ProgramPath = StructuralObject.SetValidValue(value, true, "ProgramPath");
                ReportPropertyChanged("ProgramPath");
            }
        }

        #endregion
    
        #region UninstallString
    
        /// <summary>
        /// Optional; stored with no parsing or check.
        /// </summary>
        private string _UninstallString;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UninstallString
        {
            get
            {
                return _UninstallString;
            }
            set
            {
                ReportPropertyChanging("UninstallString");
                _UninstallString = StructuralObject.SetValidValue(value, true, "UninstallString");
                ReportPropertyChanged("UninstallString");
            }
        }

        #endregion
    
        #region AdditionalInformation
    
        /// <summary>
        /// Optional free text; no length limit is enforced in this setter.
        /// </summary>
        private string _AdditionalInformation;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AdditionalInformation
        {
            get
            {
                return _AdditionalInformation;
            }
            set
            {
                ReportPropertyChanging("AdditionalInformation");
                _AdditionalInformation = StructuralObject.SetValidValue(value, true, "AdditionalInformation");
                ReportPropertyChanged("AdditionalInformation");
            }
        }

        #endregion
    
        #region LastupdateAt
    
        /// <summary>
        /// Required; defaults to DateTime.MinValue when the factory is not used and nothing assigns
        /// it.
        /// </summary>
        private global::System.DateTime _LastupdateAt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastupdateAt
        {
            get
            {
                return _LastupdateAt;
            }
            set
            {
                ReportPropertyChanging("LastupdateAt");
                // SetValidValue does not alter a DateTime, so the stored value keeps whatever Kind
                // the caller supplied.
                _LastupdateAt = StructuralObject.SetValidValue(value, "LastupdateAt");
                ReportPropertyChanged("LastupdateAt");
            }
        }

        #endregion
    
        #region SoftwareLibraryId
    
        /// <summary>
        /// Required key of the catalogue entry; 0 until set, with no check here that such an entry
        /// exists.
        /// </summary>
        private global::System.Int64 _SoftwareLibraryId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 SoftwareLibraryId
        {
            get
            {
                return _SoftwareLibraryId;
            }
            set
            {
                ReportPropertyChanging("SoftwareLibraryId");
                _SoftwareLibraryId = StructuralObject.SetValidValue(value, "SoftwareLibraryId");
                ReportPropertyChanged("SoftwareLibraryId");
            }
        }

        #endregion
    
        #region CreatedAt
    
        /// <summary>
        /// Required creation time; the setter accepts any DateTime, including one later than
        /// LastupdateAt.
        /// </summary>
        private global::System.DateTime _CreatedAt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedAt
        {
            get
            {
                return _CreatedAt;
            }
            set
            {
                ReportPropertyChanging("CreatedAt");
                _CreatedAt = StructuralObject.SetValidValue(value, "CreatedAt");
                ReportPropertyChanged("CreatedAt");
            }
        }

        #endregion
    
        #region ComputerId
    
        /// <summary>
        /// Required key of the computer; 0 on a new instance until assigned.
        /// </summary>
        private global::System.Int64 _ComputerId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ComputerId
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

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// The data contract writes the related Computer, while XML and SOAP output skip it. The
        /// value comes from the EntityReference of the archive association, and is null when
        /// nothing is attached or assigned.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_ComputerSoftwareInstallationArchive", "Computer")]
        public Computer Computer
        {
            get
            {
                // The association is looked up by its qualified name and role on every read; no
                // reference is cached in a field of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_ComputerSoftwareInstallationArchive", "Computer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_ComputerSoftwareInstallationArchive", "Computer").Value = value;
            }
        }
        /// <summary>
        /// The EntityReference for the computer link; it can be loaded or inspected for its
        /// EntityKey without touching the Computer entity itself.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Computer> ComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_ComputerSoftwareInstallationArchive", "Computer");
            }
            set
            {
                // Only a non-null reference is initialized; a null one leaves the existing link in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Computer>("InventDataModel.FK_ComputerSoftwareInstallationArchive", "Computer", value);
                }
            }
        }
        /// <summary>
        /// Links to the catalogue entry through the archive association.
        /// SoftwareLibrary.SoftwareInstallationArchives is its collection end.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareLibrary")]
        public SoftwareLibrary SoftwareLibrary
        {
            get
            {
                // Setting this through the setter below changes which library collection lists
                // this archive row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareLibrary").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareLibrary").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the catalogue link; browsable attribute false keeps it out of
        /// designers, and it is not XML-ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SoftwareLibrary> SoftwareLibraryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareLibrary");
            }
            set
            {
                // A null value is dropped so that a deserialized empty reference cannot wipe out
                // an existing one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareLibrary", value);
                }
            }
        }

        #endregion

    }
}
