/*
 * Entity Framework entity for one software licence record: rights count, start and optional end
 * date, perpetual flag, and a collection of LicenseProduct links. Editing wrappers ending in
 * Custom write the mapped property, raise PropertyChanged under their own name, then run
 * CheckDateCorrect. That check recomputes FieldsIsCorrect and calls FieldsIsCorrectAction.
 * FieldsIsCorrect is refreshed only through those wrappers, so a record loaded from the database
 * or built by CreateLicenseInfo keeps false until one is set. ExpirationDateString and IsSelected
 * are display state with no column mapping.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="LicenseInfo")]
    public class LicenseInfo : EntityObject
    {
        /// <summary>
        /// Sets only the required columns through their setters. LicenseKey, DateEnd, Notes,
        /// LicenseType, Vendor and Supplier stay null, and CheckDateCorrect is not run.
        /// </summary>
        public static LicenseInfo CreateLicenseInfo(int id, string name, int quontity, int numberRights, global::System.DateTime dateStart, bool isArchive, int installationsCount, bool isPerpetual)
        {
            LicenseInfo licenseInfo = new LicenseInfo();
            licenseInfo.Id = id;
            licenseInfo.Name = name;
            licenseInfo.Quontity = quontity;
            licenseInfo.NumberRights = numberRights;
            licenseInfo.DateStart = dateStart;
            licenseInfo.IsArchive = isArchive;
            licenseInfo.InstallationsCount = installationsCount;
            licenseInfo.IsPerpetual = isPerpetual;
            return licenseInfo;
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
                // Writing the current key is skipped, so an unchanged Id raises no
                // changing/changed pair.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
    
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // A null Name throws a ConstraintException here, but an empty string is accepted.
                // Only CheckDateCorrect treats empty as invalid.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
    
        private int _Quontity;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Quontity
        {
            get
            {
                return _Quontity;
            }
            set
            {
                ReportPropertyChanging("Quontity");
                // Also written by NumberRightsCustom together with NumberRights, so edits through
                // that wrapper keep the two equal.
                _Quontity = StructuralObject.SetValidValue(value, "Quontity");
                ReportPropertyChanged("Quontity");
            }
        }
    
        private int _NumberRights;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NumberRights
        {
            get
            {
                return _NumberRights;
            }
            set
            {
                ReportPropertyChanging("NumberRights");
                _NumberRights = StructuralObject.SetValidValue(value, "NumberRights");
                ReportPropertyChanged("NumberRights");
            }
        }
        /// <summary>
        /// Neither mapped nor a data member, so the selection lives only in memory and is not saved
        /// or serialized. The setter raises PropertyChanged every time, even for the same value.
        /// </summary>
        public bool IsSelected
        {
            get {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        private bool _isPerpetualLicense;

        private bool _isSelected;

        private string _LicenseKey;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LicenseKey
        {
            get
            {
                return _LicenseKey;
            }
            set
            {
                ReportPropertyChanging("LicenseKey");
                // Passing true allows null, so clearing the key to null is stored without error.
                _LicenseKey = StructuralObject.SetValidValue(value, true, "LicenseKey");
                ReportPropertyChanged("LicenseKey");
            }
        }
    
        private global::System.DateTime _DateStart;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateStart
        {
            get
            {
                return _DateStart;
            }
            set
            {
                ReportPropertyChanging("DateStart");
                _DateStart = StructuralObject.SetValidValue(value, "DateStart");
                ReportPropertyChanged("DateStart");
            }
        }
    
        private Nullable<global::System.DateTime> _DateEnd;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateEnd
        {
            get
            {
                return _DateEnd;
            }
            set
            {
                ReportPropertyChanging("DateEnd");
                // Null means no end date, and CheckDateCorrect then rejects the record unless
                // IsPerpetual is true.
                _DateEnd = StructuralObject.SetValidValue(value, "DateEnd");
                ReportPropertyChanged("DateEnd");
            }
        }
    
        private string _Notes;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true, "Notes");
                ReportPropertyChanged("Notes");
            }
        }
    
        private Nullable<int> _LicenseType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LicenseType
        {
            get
            {
                return _LicenseType;
            }
            set
            {
                ReportPropertyChanging("LicenseType");
                _LicenseType = StructuralObject.SetValidValue(value, "LicenseType");
                ReportPropertyChanged("LicenseType");
            }
        }
    
        private Nullable<int> _Vendor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Vendor
        {
            get
            {
                return _Vendor;
            }
            set
            {
                ReportPropertyChanging("Vendor");
                _Vendor = StructuralObject.SetValidValue(value, "Vendor");
                ReportPropertyChanged("Vendor");
            }
        }
    
        private Nullable<int> _Supplier;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Supplier
        {
            get
            {
                return _Supplier;
            }
            set
            {
                ReportPropertyChanging("Supplier");
                _Supplier = StructuralObject.SetValidValue(value, "Supplier");
                ReportPropertyChanged("Supplier");
            }
        }
    
        private bool _IsArchive;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsArchive
        {
            get
            {
                return _IsArchive;
            }
            set
            {
                ReportPropertyChanging("IsArchive");
                _IsArchive = StructuralObject.SetValidValue(value, "IsArchive");
                ReportPropertyChanged("IsArchive");
            }
        }
    
        private int _InstallationsCount;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int InstallationsCount
        {
            get
            {
                return _InstallationsCount;
            }
            set
            {
                ReportPropertyChanging("InstallationsCount");
                _InstallationsCount = StructuralObject.SetValidValue(value, "InstallationsCount");
                ReportPropertyChanged("InstallationsCount");
            }
        }
    
        private bool _IsPerpetual;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsPerpetual
        {
            get
            {
                return _IsPerpetual;
            }
            set
            {
                ReportPropertyChanging("IsPerpetual");
                _IsPerpetual = StructuralObject.SetValidValue(value, "IsPerpetual");
                ReportPropertyChanged("IsPerpetual");
            }
        }
        /// <summary>
        /// Reads the backing field but writes through Name, so the change is tracked and "Name" is
        /// notified before "NameForCustom". Validation runs last so FieldsIsCorrect reflects the
        /// new text.
        /// </summary>
        public string NameForCustom
        {
            get
            {
                return _Name;
            }
            set
            {
                Name = value;
                OnPropertyChanged("NameForCustom");
                CheckDateCorrect();
            }
        }
        public Nullable<System.DateTime> DateEndCustom
        {
            get
            {
                return _DateEnd;
            }
            set
            {
                // Written through DateEnd so Entity Framework records the change. The validity
                // check runs after the field is stored, so it compares the new end date.
                DateEnd = value;
                OnPropertyChanged("DateEndCustom");
                CheckDateCorrect();
            }
        }
        public DateTime DateStartCustom
        {
            get
            {
                return _DateStart;
            }
            set
            {
                // Moving the start can invalidate a stored end date. With the end one day before
                // the new start and IsPerpetual false, CheckDateCorrect sets FieldsIsCorrect to
                // false.
                DateStart = value;
                OnPropertyChanged("DateStartCustom");
                CheckDateCorrect();
            }
        }

        public int NumberRightsCustom
        {
            get
            {
                return _NumberRights;
            }
            set
            {
                // Quontity is overwritten with the same number, so after setting 5 here both
                // NumberRights and Quontity are 5. A value of 0 or less is stored but makes the
                // record invalid.
                NumberRights = value;
                Quontity = value;
                OnPropertyChanged("NumberRightsCustom");
                CheckDateCorrect();
            }
        }

        public bool IsPerpetualCustom
        {
            get
            {
                return IsPerpetual;
            }
            set
            {
                // Turning perpetual on drops the end-date requirement, so a record with a name and
                // positive rights becomes valid even when DateEnd is null.
                IsPerpetual = value;
                OnPropertyChanged("IsPerpetualCustom");
                CheckDateCorrect();
            }
        }
        public string ExpirationDateString
        {
            get
            {
                string date;
                // Perpetual records and records with no end date both show "Perpetual". Otherwise
                // the end date is formatted with two-digit day and month separated by dots. For
                // example, day 3 of month 4 prints as 03.04 followed by a dot and the four-digit
                // year.
                if (!_IsPerpetual && DateEnd.HasValue)
                    date = DateEnd.Value.ToString("dd.MM.yyyy");
                else date = "Perpetual";
                return date;
            }
            set
            {
                // Raises PropertyChanged for this name so bound views fetch the getter again.
                _expirationDateString = value;
                OnPropertyChanged("ExpirationDateString");
            }
        }

        /// <summary>
        /// Parameterless so Entity Framework and CreateLicenseInfo can build instances. All fields
        /// start at their defaults, including _fieldsIsCorrect as false.
        /// </summary>
        public LicenseInfo()
        {
        }

        #region Navigation Properties

        /// <summary>
        /// The licence's product links. XML and SOAP serialization skip them, while the data
        /// contract serializer includes them.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_LicenseInfoLicenseProducts", "LicenseProduct")]
        public EntityCollection<LicenseProduct> LicenseProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LicenseProduct>("InventDataModel.FK_LicenseInfoLicenseProducts", "LicenseProduct");
            }
            set
            {
                // Null is ignored. A non-null collection, as restored by deserialization, is
                // handed to the relationship manager for this end of
                // FK_LicenseInfoLicenseProducts.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LicenseProduct>("InventDataModel.FK_LicenseInfoLicenseProducts", "LicenseProduct", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Result of the last CheckDateCorrect run, false until a Custom setter triggers one.
        /// </summary>
        private bool _fieldsIsCorrect;

        public bool FieldsIsCorrect
        {
            get
            {
                return _fieldsIsCorrect;
            }

            set
            {
                // The callback runs on every assignment, even when the value does not change, and
                // only if one is registered.
                _fieldsIsCorrect = value;
                if(FieldsIsCorrectAction!=null)
                    FieldsIsCorrectAction();
            }
        }

        /// <summary>
        /// Holds a single callback, and assigning replaces any earlier one rather than adding to
        /// it.
        /// </summary>
        public Action FieldsIsCorrectAction
        {
            get
            {
                return _fieldsIsCorrectAction;
            }

            set
            {
                _fieldsIsCorrectAction = value;
            }
        }
        void CheckDateCorrect()
        {
            // A valid record needs a non-empty name, more than zero rights, and, unless perpetual,
            // an end date on or after the start. For example, a named record with 3 rights, not
            // perpetual, and end equal to start passes. The same record with no end date fails
            // because HasValue is false.
            var correct = !String.IsNullOrEmpty(_Name) && _NumberRights > 0 && (!_IsPerpetual ? (_DateEnd.HasValue && _DateEnd >= _DateStart) : true);
            if (correct)
            {
                FieldsIsCorrect = true;
            }
            else
            {
                FieldsIsCorrect = false;
            }
        }

        private string _expirationDateString;

        private string _nameForUi;

        private Action _fieldsIsCorrectAction;

        /// <summary>
        /// Holds one callback, and assigning replaces the previous one.
        /// </summary>
        public Action ProductsCollectionIsCorrectAction { get => _productsCollectionIsCorrectAction; set => _productsCollectionIsCorrectAction = value; }
        private Action _productsCollectionIsCorrectAction;
    }
}
