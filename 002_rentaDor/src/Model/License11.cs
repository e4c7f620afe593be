/*
 * Holds one software licence as edited in the UI: purchase terms, dates, key, vendor and supplier,
 * the owning company's details and the programs it covers. Every property setter raises
 * PropertyChanged through the inherited OnPropertyChanged. Two validity flags are kept for the
 * editor: FieldsIsCorrect follows whether Name is non-empty, and ProductsCollectionIsCorrect
 * follows whether Products holds any item. The products flag is recomputed when the collection is
 * replaced and on each CollectionChanged of the collection currently held.
 * Assigning either flag invokes its matching Action callback.
 */
using System;
using System.Collections.Specialized;
using rentaDor.Enumerators;
using rentaDor.Properties;

namespace rentaDor.Model
{
    public class License11 : BaseModel
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public License11()
        {
            // Reading Products here creates the collection lazily, so the handler is attached to
            // that instance; ProductsCollectionIsCorrect starts as false and changes only when the
            // collection changes or is replaced.
            Products.CollectionChanged += ContentCollectionChanged;
        }

        #region Properties

        private bool _isselected;
        /// <summary>
        /// Выбрана ли лицензия для удаления
        /// </summary>
        public bool IsSelected
        {
            get { return _isselected; }
            set
            {
                _isselected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        private string _name;
        /// <summary>
        /// Наименование лицензии
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
                // Validation runs after the change notification: a null or empty name sets
                // FieldsIsCorrect to false, and any other text, even whitespace, sets it to true.
                FieldsIsCorrect = !string.IsNullOrEmpty(_name);
            }
        }
        private int _licenseQuantity;
        /// <summary>
        /// Количество купленных лицензий
        /// </summary>
        public int LicenseQuantity
        {
            get { return _licenseQuantity; }
            set
            {
                _licenseQuantity = value;
                OnPropertyChanged("LicenseQuantity");
            }
        }
        private int _quantityRights;
        /// <summary>
        /// Количество прав в лицензии
        /// </summary>
        public int QuantityRights
        {
            get { return _quantityRights; }
            set
            {
                _quantityRights = value;
                OnPropertyChanged("QuantityRights");
            }
        }
        private DateTime _activationDate;
        /// <summary>
        /// Дата покупки лицензии
        /// </summary>
        public DateTime ActivationDate
        {
            get { return _activationDate; }
            set
            {
                _activationDate = value;
                OnPropertyChanged("ActivationDate");
            }
        }
        /// <summary>
        /// If never assigned this is DateTime.MinValue, and ExpirationDateString would format that
        /// value unless the licence is perpetual.
        /// </summary>
        private DateTime _expirationDate;
        /// <summary>
        /// Дата окончания действия лицензии
        /// </summary>
        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                _expirationDate = value;
                OnPropertyChanged("ExpirationDate");
            }
        }
        private bool _isPerpetualLicense;
        /// <summary>
        /// Является ли лицензия бессрочной
        /// </summary>
        public bool IsPerpetualLicense
        {
            get { return _isPerpetualLicense; }
            set
            {
                _isPerpetualLicense = value;
                OnPropertyChanged("IsPerpetualLicense");
                // Re-assigning the stored string only serves to raise PropertyChanged for
                // ExpirationDateString, whose getter depends on this flag; the getter never reads
                // the value that is assigned here.
                ExpirationDateString = _expirationDateString;
            }
        }
        private string _expirationDateString;
        public string ExpirationDateString
        {
            // The display text is computed on every read: the Resources.LicenseData_Perpetual text
            // for a perpetual licence, otherwise ExpirationDate as a two-digit day, two-digit
            // month and four-digit year separated by dots.
            get { return IsPerpetualLicense ? Resources.LicenseData_Perpetual : ExpirationDate.ToString("dd.MM.yyyy"); }
            // The stored value is ignored by the getter; the setter's effect is the change
            // notification.
            set
            {
                _expirationDateString = value;
                OnPropertyChanged("ExpirationDateString");
            }
        }
        private string _sku;
        /// <summary>
        /// Идентификатор лицензии у поставщика
        /// </summary>
        public string Sku
        {
            get { return _sku; }
            set
            {
                _sku = value;
                OnPropertyChanged("Sku");
            }
        }
        private string _licenseKey;
        /// <summary>
        /// Ключ лицензии, если есть
        /// </summary>
        public string LicenseKey
        {
            get { return _licenseKey; }
            set
            {
                _licenseKey = value;
                OnPropertyChanged("LicenseKey");
            }
        }
        private string _vendor;
        /// <summary>
        /// Изготовитель лицензии
        /// </summary>
        public string Vendor
        {
            get { return _vendor; }
            set
            {
                _vendor = value;
                OnPropertyChanged("Vendor");
            }
        }
        private string _supplier;
        /// <summary>
        /// Поставщик лицензий
        /// </summary>
        public string Supplier
        {
            get { return _supplier; }
            set
            {
                _supplier = value;
                OnPropertyChanged("Supplier");
            }
        }
        private LicenseTypeEnum _licenseTypeEnum;
        /// <summary>
        /// Тип лицензии
        /// </summary>
        public LicenseTypeEnum LicenseTypeEnum
        {
            get { return _licenseTypeEnum; }
            set
            {
                _licenseTypeEnum = value;
                OnPropertyChanged("LicenseTypeEnum");
            }
        }
        private string _notes;
        /// <summary>
        /// Коментарии
        /// </summary>
        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                OnPropertyChanged("Notes");
            }
        }
        /// <summary>
        /// The company fields are plain strings with no checks here and take no part in either
        /// validity flag.
        /// </summary>
        private string _companyName;
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                OnPropertyChanged("CompanyName");
            }
        }
        private string _companyInn;
        public string CompanyInn
        {
            get { return _companyInn; }
            set
            {
                _companyInn = value;
                OnPropertyChanged("CompanyInn");
            }
        }
        private string _companyKpp;
        public string CompanyKpp
        {
            get { return _companyKpp; }
            set
            {
                _companyKpp = value;
                OnPropertyChanged("CompanyKpp");
            }
        }
        private string _companyAddress;
        public string CompanyAddress
        {
            get { return _companyAddress; }
            set
            {
                _companyAddress = value;
                OnPropertyChanged("CompanyAddress");
            }
        }
        private string _companyPhone;
        public string CompanyPhone
        {
            get { return _companyPhone; }
            set
            {
                _companyPhone = value;
                OnPropertyChanged("CompanyPhone");
            }
        }
        private string _companyFax;
        public string CompanyFax
        {
            get { return _companyFax; }
            set
            {
                _companyFax = value;
                OnPropertyChanged("CompanyFax");
            }
        }
        
        /// <summary>
        /// Приложения лицензии
        /// </summary>
        private RangeEnabledObservableCollection<Program> _products;
        public RangeEnabledObservableCollection<Program> Products
        {
            get
            {
                // Creates the collection on first read, so this getter never returns null; after
                // the setter assigns null, the next read creates a fresh empty collection.
                if (_products == null) _products = new RangeEnabledObservableCollection<Program>();
                return _products;
            }
            set
            {
                if (_products != null) _products.CollectionChanged -= ContentCollectionChanged;
                _products = value;
                if (_products != null) _products.CollectionChanged += ContentCollectionChanged;
                OnPropertyChanged("Products");
                // Replacing the collection recomputes the flag at once: null or an empty
                // collection gives false, and any item gives true.
                ProductsCollectionIsCorrect = _products != null && _products.Count != 0;
            }
        }
        /// <summary>
        /// Recomputes the flag from the backing field after every add, remove, move, replace or
        /// reset; e.g. removing the last program sets it to false and fires
        /// ProductsCollectionIsCorrectAction.
        /// </summary>
        public void ContentCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ProductsCollectionIsCorrect = _products != null && _products.Count != 0;
        }
        #endregion
        #region Доп. проверяемые данные
        private bool _fieldsIsCorrect;
        /// <summary>
        /// Правильность заполнения полей в таблице
        /// </summary>
        public bool FieldsIsCorrect
        {
            get { return _fieldsIsCorrect; }
            set
            {
                _fieldsIsCorrect = value;
                // The callback runs on every assignment, not only when the value changes, and only
                // if one has been set; this flag raises no PropertyChanged of its own.
                if (FieldsIsCorrectAction != null) FieldsIsCorrectAction();
            }
        }
        private bool _productsCollectionIsCorrect;
        /// <summary>
        /// Правильность заполнения полей в таблице
        /// </summary>
        public bool ProductsCollectionIsCorrect
        {
            get { return _productsCollectionIsCorrect; }
            set
            {
                _productsCollectionIsCorrect = value;
                // Uses the same pattern as FieldsIsCorrect, notifying through
                // ProductsCollectionIsCorrectAction instead of PropertyChanged.
                if (ProductsCollectionIsCorrectAction != null) ProductsCollectionIsCorrectAction();
            }
        }
        /// <summary>
        /// Действия при изменении правильности заполнения полей в таблице
        /// </summary>
        public Action FieldsIsCorrectAction { get; set; }
        /// <summary>
        /// Invoked whenever ProductsCollectionIsCorrect is assigned; when null, nothing is
        /// notified.
        /// </summary>
        public Action ProductsCollectionIsCorrectAction { get; set; }
        #endregion
    }
}
