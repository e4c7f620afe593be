/*
 * Entity Framework entity for the link between one licence record and one software library entry.
 * It is keyed by its own Id and holds both foreign keys: SoftwareLibraryId as a long and
 * LicenseInfoId as an int. Each link has a pair of navigation members, the related object and its
 * EntityReference, both read through the relationship manager for
 * FK_SoftwareLibraryLicenseProducts or FK_LicenseInfoLicenseProducts. The LicenseInfo side is the
 * same relationship that LicenseInfo.LicenseProducts exposes as a collection, so one licence can
 * own many links.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="LicenseProduct")]
    public class LicenseProduct : EntityObject
    {
        /// <summary>
        /// Sets the key and both foreign keys through their setters. The related objects themselves
        /// are not attached.
        /// </summary>
        public static LicenseProduct CreateLicenseProduct(int id, long softwareLibraryId, int licenseInfoId)
        {
            LicenseProduct licenseProduct = new LicenseProduct();
            licenseProduct.Id = id;
            licenseProduct.SoftwareLibraryId = softwareLibraryId;
            licenseProduct.LicenseInfoId = licenseInfoId;
            return licenseProduct;
        }

        private int _Id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Skips the write when the key is unchanged, so re-assigning it raises no change
                // notifications.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
    
        private long _SoftwareLibraryId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long SoftwareLibraryId
        {
            get
            {
                return _SoftwareLibraryId;
            }
            set
            {
                ReportPropertyChanging("SoftwareLibraryId");
                // Reported as changed on every write, including one with the same value, since no
                // comparison is made.
                _SoftwareLibraryId = StructuralObject.SetValidValue(value, "SoftwareLibraryId");
                ReportPropertyChanged("SoftwareLibraryId");
            }
        }
    
        private int _LicenseInfoId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LicenseInfoId
        {
            get
            {
                return _LicenseInfoId;
            }
            set
            {
                ReportPropertyChanging("LicenseInfoId");
                // Foreign key to the owning licence, an int to match LicenseInfo.Id.
                _LicenseInfoId = StructuralObject.SetValidValue(value, "LicenseInfoId");
                ReportPropertyChanged("LicenseInfoId");
            }
        }

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the library entry out of XML and SOAP output, while the
        /// data contract serializer still includes it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibraryLicenseProducts", "SoftwareLibrary")]
        public SoftwareLibrary SoftwareLibrary
        {
            get
            {
                // Value of the reference for the SoftwareLibrary end, null while the related entry
                // is not present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibraryLicenseProducts", "SoftwareLibrary").Value;
            }
            // Assigning a library entry relinks this row, and null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibraryLicenseProducts", "SoftwareLibrary").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<SoftwareLibrary> SoftwareLibraryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibraryLicenseProducts", "SoftwareLibrary");
            }
            set
            {
                // A null assignment does nothing. A non-null reference, as produced when
                // deserializing, is passed to the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SoftwareLibrary>("InventDataModel.FK_SoftwareLibraryLicenseProducts", "SoftwareLibrary", value);
                }
            }
        }
        /// <summary>
        /// Navigation back to the licence, with the same serialization rules as SoftwareLibrary.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_LicenseInfoLicenseProducts", "LicenseInfo")]
        public LicenseInfo LicenseInfo
        {
            get
            {
                // Reads the LicenseInfo end of FK_LicenseInfoLicenseProducts, which is the other
                // side of LicenseInfo.LicenseProducts.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseInfo>("InventDataModel.FK_LicenseInfoLicenseProducts", "LicenseInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseInfo>("InventDataModel.FK_LicenseInfoLicenseProducts", "LicenseInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LicenseInfo> LicenseInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseInfo>("InventDataModel.FK_LicenseInfoLicenseProducts", "LicenseInfo");
            }
            set
            {
                // Null is ignored, matching SoftwareLibraryReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LicenseInfo>("InventDataModel.FK_LicenseInfoLicenseProducts", "LicenseInfo", value);
                }
            }
        }

        #endregion
    }
}
