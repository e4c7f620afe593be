/*
 * Represents one piece of software found on one computer as an Entity Framework entity that the
 * change tracker and WCF serialization can both handle. Every scalar setter runs the same three
 * steps: ReportPropertyChanging, StructuralObject.SetValidValue, then ReportPropertyChanged, so
 * the context sees the old value before the new one is stored. The computer and catalogue entry
 * are held twice: as plain key columns, and as navigation properties that go through the
 * RelationshipManager under two named associations. SoftwareLibrary.SoftwareInstallations reads
 * the other end of the second association.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the DataContractSerializer write each object once and point back to
    /// it after that. The graph installation, library, library's installations, this installation
    /// again is a cycle, and without this it could not be serialized.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareInstallation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SoftwareInstallation : EntityObject
    {
        /// <summary>
        /// Fills only the five non-nullable scalars; the strings and both navigation properties
        /// stay null. Values go through the property setters, so the same change notifications fire
        /// as for a later assignment. With id 0 the Id setter sees no difference from the field's
        /// default and sends no notification at all.
        /// </summary>
        public static SoftwareInstallation CreateSoftwareInstallation(global::System.DateTime lastupdateAt, global::System.Int64 id, global::System.Int64 computerId, global::System.Int64 softwareLibraryId, global::System.DateTime createdAt)
        {
            SoftwareInstallation softwareInstallation = new SoftwareInstallation();
            softwareInstallation.LastupdateAt = lastupdateAt;
            softwareInstallation.Id = id;
            softwareInstallation.ComputerId = computerId;
            softwareInstallation.SoftwareLibraryId = softwareLibraryId;
            softwareInstallation.CreatedAt = createdAt;
            return softwareInstallation;
        }

        #region ProgramPath
    
        /// <summary>
        /// Optional column: null and the empty string are both stored as given, with no check of
        /// the path's form.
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
                // The true argument lets null through; with false, as SoftwareLibrary.Name uses,
                // SetValidValue throws a ConstraintException on null.
                _ProgramPath = StructuralObject.SetValidValue(value, true, "ProgramPath");
                ReportPropertyChanged("ProgramPath");
            }
        }

        #endregion
    
        #region UninstallString
    
        /// <summary>
        /// Kept as an opaque string; nothing in this class parses or runs it.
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
        /// Free text, optional, with no length or format check in this setter.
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
        /// Required column; an instance not built by the factory and never assigned holds
        /// DateTime.MinValue here.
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
                // For a DateTime, SetValidValue hands the value back as is, so no time zone or
                // kind conversion happens here.
                _LastupdateAt = StructuralObject.SetValidValue(value, "LastupdateAt");
                ReportPropertyChanged("LastupdateAt");
            }
        }

        #endregion
    
        #region Id
    
        /// <summary>
        /// Entity key; the EdmScalarProperty attribute marks it with EntityKeyProperty=true.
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
                // Reporting a change to a key property of an entity the context already tracks
                // makes the change tracker throw. Skipping equal values lets callers assign the
                // current key again without notifications or that error. A different key on a
                // tracked instance still fails.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }

        #endregion

        #region ComputerId
    
        /// <summary>
        /// Required key of the computer the software was found on; a new instance holds 0 until it
        /// is set.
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
    
        #region SoftwareLibraryId
    
        /// <summary>
        /// Required key of the catalogue entry this installation belongs to; 0 until set.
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
        /// Required; like LastupdateAt it defaults to DateTime.MinValue if never set.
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
    
        #region Navigation Properties
    
        /// <summary>
        /// XML and SOAP serializers skip the related entity itself, while the data contract still
        /// writes it. The getter returns the Value of the association's EntityReference, which is
        /// null when no related Computer is attached or assigned.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareInstallations_0_0", "Computer")]
        public Computer Computer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_SoftwareInstallations_0_0", "Computer").Value;
            }
            // Assigning a Computer replaces the link for this association; assigning null removes
            // it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_SoftwareInstallations_0_0", "Computer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for calls such as Load or for reading its EntityKey.
        /// Browsable(false) hides it from property grids. It has no XmlIgnore, so XML output
        /// carries the relationship through this object.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Computer> ComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Computer>("InventDataModel.FK_SoftwareInstallations_0_0", "Computer");
            }
            set
            {
                // A null value is ignored and leaves the current reference in place. A non-null
                // one is passed to InitializeRelatedReference, which is how a reference read back
                // by the deserializer gets joined to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Computer>("InventDataModel.FK_SoftwareInstallations_0_0", "Computer", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as Computer, under the association whose collection end is
        /// SoftwareLibrary.SoftwareInstallations.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibrarySoftwareInstallation", "SoftwareLibrary")]
        public SoftwareLibrary SoftwareLibrary
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallation", "SoftwareLibrary").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallation", "SoftwareLibrary").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the catalogue association; use it to load the related SoftwareLibrary
        /// or to read its key without loading it.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SoftwareLibrary> SoftwareLibraryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallation", "SoftwareLibrary");
            }
            set
            {
                // As with ComputerReference, null is dropped here rather than clearing the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibrarySoftwareInstallation", "SoftwareLibrary", value);
                }
            }
        }

        #endregion

    }
}
