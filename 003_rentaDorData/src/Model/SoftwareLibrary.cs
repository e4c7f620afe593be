/*
 * Describes one entry of the software catalogue as an Entity Framework entity. It holds the
 * version, maker and name, an optional numeric type, a stored installation count and optional
 * category and licensing keys. Scalar setters follow the usual order of changing notice,
 * SetValidValue, then changed notice. Navigation properties reach the entry's current
 * installations, archived installations and license products as collections, and its licensing
 * type and category as single references, all through the RelationshipManager. SoftWareTypeName is
 * computed on read: it turns the numeric type into a localized label through ResourcesHelper.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using rentaDor.Data.Enumerators;
    using rentaDor.Data.Helpers;
    
    /// <summary>
    /// IsReference=true is needed here too, since every collection below points back to this entry
    /// and would otherwise loop during serialization.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareLibrary")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SoftwareLibrary : EntityObject
    {
        /// <summary>
        /// Requires only the id, the name and the count. A null name makes the Name setter throw,
        /// so this factory cannot create an entry without a name.
        /// </summary>
        public static SoftwareLibrary CreateSoftwareLibrary(global::System.Int64 id, global::System.String name, global::System.Int32 installationCount)
        {
            SoftwareLibrary softwareLibrary = new SoftwareLibrary();
            softwareLibrary.Id = id;
            softwareLibrary.Name = name;
            softwareLibrary.InstallationCount = installationCount;
            return softwareLibrary;
        }

        #region Id
    
        /// <summary>
        /// Entity key of the catalogue entry.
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
                // Only a different value reaches the change notifications. This lets an equal key
                // be assigned again to a tracked instance, which the change tracker would
                // otherwise reject.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }

        #endregion

        #region ProgramVersion
    
        /// <summary>
        /// Optional; kept as free text, so versions are not parsed or compared anywhere in this
        /// class.
        /// </summary>
        private string _ProgramVersion;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ProgramVersion
        {
            get
            {
                return _ProgramVersion;
            }
            set
            {
                ReportPropertyChanging("ProgramVersion");
                // The true argument allows null.
                _ProgramVersion = StructuralObject.SetValidValue(value, true, "ProgramVersion");
                ReportPropertyChanged("ProgramVersion");
            }
        }

        #endregion
    
        #region Manufacturer
    
        /// <summary>
        /// Optional maker name; null and empty values are both stored as given.
        /// </summary>
        private string _Manufacturer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                ReportPropertyChanging("Manufacturer");
                _Manufacturer = StructuralObject.SetValidValue(value, true, "Manufacturer");
                ReportPropertyChanged("Manufacturer");
            }
        }

        #endregion
    
        #region Name
    
        /// <summary>
        /// Required; IsNullable=false here matches the false passed to SetValidValue below.
        /// </summary>
        private global::System.String _Name;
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
                ReportPropertyChanging("Name");
                // With false, a null name makes SetValidValue throw a ConstraintException before
                // the field changes; ReportPropertyChanging has already fired by then. Empty
                // strings still pass.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }

        #endregion
    
        #region TypeSoftware
    
        /// <summary>
        /// Optional numeric type code read by SoftWareTypeName; null and 0 are both treated there
        /// as the default Software type.
        /// </summary>
        private Nullable<global::System.Int64> _TypeSoftware;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> TypeSoftware
        {
            get
            {
                return _TypeSoftware;
            }
            set
            {
                ReportPropertyChanging("TypeSoftware");
                _TypeSoftware = StructuralObject.SetValidValue(value, "TypeSoftware");
                ReportPropertyChanged("TypeSoftware");
            }
        }

        #endregion
    
        #region InstallationCount
    
        /// <summary>
        /// Plain stored Int32; this class never recounts it from SoftwareInstallations, so callers
        /// must keep it in step when they add or remove installations.
        /// </summary>
        private global::System.Int32 _InstallationCount;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 InstallationCount
        {
            get
            {
                return _InstallationCount;
            }
            set
            {
                ReportPropertyChanging("InstallationCount");
                // No range check: negative values are accepted.
                _InstallationCount = StructuralObject.SetValidValue(value, "InstallationCount");
                ReportPropertyChanged("InstallationCount");
            }
        }

        #endregion
    
        #region SoftwareCategoryId
    
        /// <summary>
        /// Optional category key, an Int32 unlike the Int64 keys elsewhere; null means no category.
        /// </summary>
        private Nullable<global::System.Int32> _SoftwareCategoryId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SoftwareCategoryId
        {
            get
            {
                return _SoftwareCategoryId;
            }
            set
            {
                ReportPropertyChanging("SoftwareCategoryId");
                _SoftwareCategoryId = StructuralObject.SetValidValue(value, "SoftwareCategoryId");
                ReportPropertyChanged("SoftwareCategoryId");
            }
        }

        #endregion
    
        #region LicensingTypeId
    
        /// <summary>
        /// Optional licensing key; null means no licensing type is set.
        /// </summary>
        private Nullable<global::System.Int32> _LicensingTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LicensingTypeId
        {
            get
            {
                return _LicensingTypeId;
            }
            set
            {
                ReportPropertyChanging("LicensingTypeId");
                _LicensingTypeId = StructuralObject.SetValidValue(value, "LicensingTypeId");
                ReportPropertyChanged("LicensingTypeId");
            }
        }

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// GetRelatedCollection returns the collection for this association, created on first use,
        /// so the getter does not return null. Archived installations of this entry are listed
        /// here, apart from the current ones.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareInstallationArchive")]
        public EntityCollection<SoftwareInstallationArchive> SoftwareInstallationArchives
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SoftwareInstallationArchive>("InventDataModel.FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareInstallationArchive");
            }
            set
            {
                // A null collection is ignored. A non-null one is handed to
                // InitializeRelatedCollection, which is how a deserialized collection gets joined
                // to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SoftwareInstallationArchive>("InventDataModel.FK_SoftwareLibrarySoftwareInstallationArchive", "SoftwareInstallationArchive", value);
                }
            }
        }

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// License products linked to this catalogue entry through their own association; XML and
        /// SOAP serialization skip them.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibraryLicenseProducts", "LicenseProduct")]
        public EntityCollection<LicenseProduct> LicenseProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LicenseProduct>("InventDataModel.FK_SoftwareLibraryLicenseProducts", "LicenseProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LicenseProduct>("InventDataModel.FK_SoftwareLibraryLicenseProducts", "LicenseProduct", value);
                }
            }
        }

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Current installations of this entry, the collection end of the association that
        /// SoftwareInstallation.SoftwareLibrary uses. Adding an installation here does not change
        /// InstallationCount.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibrarySoftwareInstallation", "SoftwareInstallation")]
        public EntityCollection<SoftwareInstallation> SoftwareInstallations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SoftwareInstallation>("InventDataModel.FK_SoftwareLibrarySoftwareInstallation", "SoftwareInstallation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SoftwareInstallation>("InventDataModel.FK_SoftwareLibrarySoftwareInstallation", "SoftwareInstallation", value);
                }
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Single related licensing type, null when none is attached or assigned.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibraries_LicensingType", "LicensingType")]
        public LicensingType LicensingType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicensingType>("InventDataModel.FK_SoftwareLibraries_LicensingType", "LicensingType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicensingType>("InventDataModel.FK_SoftwareLibraries_LicensingType", "LicensingType").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the licensing link, used to load it or read its key; a null assignment
        /// is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LicensingType> LicensingTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicensingType>("InventDataModel.FK_SoftwareLibraries_LicensingType", "LicensingType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LicensingType>("InventDataModel.FK_SoftwareLibraries_LicensingType", "LicensingType", value);
                }
            }
        }
        /// <summary>
        /// Single related category, reached through its own association; null when none is attached
        /// or assigned.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibraries_SoftwareCategory", "SoftwareCategory")]
        public SoftwareCategory SoftwareCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareCategory>("InventDataModel.FK_SoftwareLibraries_SoftwareCategory", "SoftwareCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareCategory>("InventDataModel.FK_SoftwareLibraries_SoftwareCategory", "SoftwareCategory").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the category link; it has no XmlIgnore, so XML output carries the link
        /// through it.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SoftwareCategory> SoftwareCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareCategory>("InventDataModel.FK_SoftwareLibraries_SoftwareCategory", "SoftwareCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SoftwareCategory>("InventDataModel.FK_SoftwareLibraries_SoftwareCategory", "SoftwareCategory", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Has no EDM or DataMember attribute, so it is neither stored in the database nor written
        /// into the data contract. Every read does a new resource lookup.
        /// </summary>
        public string SoftWareTypeName
        {
            // Null and 0 both look up the key SoftwareType.Software.ToString(), which is
            // "Software", under "SoftwareType". Any other value is first turned into a
            // SoftwareType member name with Enum.GetName, and that name is the key. A value with
            // no matching member makes Enum.GetName return null, and that null is passed on as the
            // key.
            get { return (TypeSoftware.HasValue && TypeSoftware != 0 ? ResourcesHelper.GetResource("SoftwareType", Enum.GetName(typeof(SoftwareType), TypeSoftware.Value)) : ResourcesHelper.GetResource("SoftwareType", SoftwareType.Software.ToString())); }
        }
    }
}
