#pragma warning disable 1591

namespace rentaDor.Data.Model
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="LicensingType")]
    [global::System.Serializable()]
    public partial class LicensingType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LicensingType object.
        /// </summary>
        public static LicensingType CreateLicensingType(global::System.Int32 id)
        {
            LicensingType licensingType = new LicensingType();
            licensingType.Id = id;
            return licensingType;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion


        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibraries_LicensingType", "SoftwareLibrary")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::rentaDor.Data.Model.SoftwareLibrary> SoftwareLibraries
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::rentaDor.Data.Model.SoftwareLibrary>("InventDataModel.FK_SoftwareLibraries_LicensingType", "SoftwareLibrary");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::rentaDor.Data.Model.SoftwareLibrary>("InventDataModel.FK_SoftwareLibraries_LicensingType", "SoftwareLibrary", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="Monitor")]
    [global::System.Serializable()]
    public partial class Monitor : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Monitor object.
        /// </summary>
        public static Monitor CreateMonitor(global::System.Int64 id, global::System.String availability, global::System.String pixelsPerXLogicalInch, global::System.String pixelsPerYLogicalInch, global::System.String screenHeight, global::System.String screenWidth, global::System.String statusInfo, global::System.String description, global::System.String deviceID, global::System.String monitorType, global::System.String status, global::System.Int64 hardwareComputerId)
        {
            Monitor monitor = new Monitor();
            monitor.Id = id;
            monitor.Availability = availability;
            monitor.PixelsPerXLogicalInch = pixelsPerXLogicalInch;
            monitor.PixelsPerYLogicalInch = pixelsPerYLogicalInch;
            monitor.ScreenHeight = screenHeight;
            monitor.ScreenWidth = screenWidth;
            monitor.StatusInfo = statusInfo;
            monitor.Description = description;
            monitor.DeviceID = deviceID;
            monitor.MonitorType = monitorType;
            monitor.Status = status;
            monitor.HardwareComputerId = hardwareComputerId;
            return monitor;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Availability
        {
            get
            {
                return _Availability;
            }
            set
            {
                OnAvailabilityChanging(value);
                ReportPropertyChanging("Availability");
                _Availability = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Availability");
                ReportPropertyChanged("Availability");
                OnAvailabilityChanged();
            }
        }
        private global::System.String _Availability;
        partial void OnAvailabilityChanging(global::System.String value);
        partial void OnAvailabilityChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String PixelsPerXLogicalInch
        {
            get
            {
                return _PixelsPerXLogicalInch;
            }
            set
            {
                OnPixelsPerXLogicalInchChanging(value);
                ReportPropertyChanging("PixelsPerXLogicalInch");
                _PixelsPerXLogicalInch = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PixelsPerXLogicalInch");
                ReportPropertyChanged("PixelsPerXLogicalInch");
                OnPixelsPerXLogicalInchChanged();
            }
        }
        private global::System.String _PixelsPerXLogicalInch;
        partial void OnPixelsPerXLogicalInchChanging(global::System.String value);
        partial void OnPixelsPerXLogicalInchChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String PixelsPerYLogicalInch
        {
            get
            {
                return _PixelsPerYLogicalInch;
            }
            set
            {
                OnPixelsPerYLogicalInchChanging(value);
                ReportPropertyChanging("PixelsPerYLogicalInch");
                _PixelsPerYLogicalInch = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PixelsPerYLogicalInch");
                ReportPropertyChanged("PixelsPerYLogicalInch");
                OnPixelsPerYLogicalInchChanged();
            }
        }
        private global::System.String _PixelsPerYLogicalInch;
        partial void OnPixelsPerYLogicalInchChanging(global::System.String value);
        partial void OnPixelsPerYLogicalInchChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ScreenHeight
        {
            get
            {
                return _ScreenHeight;
            }
            set
            {
                OnScreenHeightChanging(value);
                ReportPropertyChanging("ScreenHeight");
                _ScreenHeight = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ScreenHeight");
                ReportPropertyChanged("ScreenHeight");
                OnScreenHeightChanged();
            }
        }
        private global::System.String _ScreenHeight;
        partial void OnScreenHeightChanging(global::System.String value);
        partial void OnScreenHeightChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ScreenWidth
        {
            get
            {
                return _ScreenWidth;
            }
            set
            {
                OnScreenWidthChanging(value);
                ReportPropertyChanging("ScreenWidth");
                _ScreenWidth = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ScreenWidth");
                ReportPropertyChanged("ScreenWidth");
                OnScreenWidthChanged();
            }
        }
        private global::System.String _ScreenWidth;
        partial void OnScreenWidthChanging(global::System.String value);
        partial void OnScreenWidthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String StatusInfo
        {
            get
            {
                return _StatusInfo;
            }
            set
            {
                OnStatusInfoChanging(value);
                ReportPropertyChanging("StatusInfo");
                _StatusInfo = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
                OnStatusInfoChanged();
            }
        }
        private global::System.String _StatusInfo;
        partial void OnStatusInfoChanging(global::System.String value);
        partial void OnStatusInfoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                OnDeviceIDChanging(value);
                ReportPropertyChanging("DeviceID");
                _DeviceID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "DeviceID");
                ReportPropertyChanged("DeviceID");
                OnDeviceIDChanged();
            }
        }
        private global::System.String _DeviceID;
        partial void OnDeviceIDChanging(global::System.String value);
        partial void OnDeviceIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String MonitorType
        {
            get
            {
                return _MonitorType;
            }
            set
            {
                OnMonitorTypeChanging(value);
                ReportPropertyChanging("MonitorType");
                _MonitorType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "MonitorType");
                ReportPropertyChanged("MonitorType");
                OnMonitorTypeChanged();
            }
        }
        private global::System.String _MonitorType;
        partial void OnMonitorTypeChanging(global::System.String value);
        partial void OnMonitorTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int64 HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            set
            {
                OnHardwareComputerIdChanging(value);
                ReportPropertyChanging("HardwareComputerId");
                _HardwareComputerId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();

        #endregion


        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Monitors_0_0", "HardwareComputer")]
        public global::rentaDor.Data.Model.HardwareComputer HardwareComputer
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Monitors_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Monitors_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::rentaDor.Data.Model.HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Monitors_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Monitors_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="MotherBoard")]
    [global::System.Serializable()]
    public partial class MotherBoard : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MotherBoard object.
        /// </summary>
        public static MotherBoard CreateMotherBoard(global::System.Int64 id, global::System.String hostingBoard, global::System.String hotSwappable, global::System.String model, global::System.String poweredOn, global::System.String product, global::System.String removable, global::System.String replaceable, global::System.String requiresDaughterBoard, global::System.String status, global::System.String version, global::System.Int64 hardwareComputerId, global::System.Int64 hardwareComputer_Id)
        {
            MotherBoard motherBoard = new MotherBoard();
            motherBoard.Id = id;
            motherBoard.HostingBoard = hostingBoard;
            motherBoard.HotSwappable = hotSwappable;
            motherBoard.Model = model;
            motherBoard.PoweredOn = poweredOn;
            motherBoard.Product = product;
            motherBoard.Removable = removable;
            motherBoard.Replaceable = replaceable;
            motherBoard.RequiresDaughterBoard = requiresDaughterBoard;
            motherBoard.Status = status;
            motherBoard.Version = version;
            motherBoard.HardwareComputerId = hardwareComputerId;
            motherBoard.HardwareComputer_Id = hardwareComputer_Id;
            return motherBoard;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String HostingBoard
        {
            get
            {
                return _HostingBoard;
            }
            set
            {
                OnHostingBoardChanging(value);
                ReportPropertyChanging("HostingBoard");
                _HostingBoard = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "HostingBoard");
                ReportPropertyChanged("HostingBoard");
                OnHostingBoardChanged();
            }
        }
        private global::System.String _HostingBoard;
        partial void OnHostingBoardChanging(global::System.String value);
        partial void OnHostingBoardChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String HotSwappable
        {
            get
            {
                return _HotSwappable;
            }
            set
            {
                OnHotSwappableChanging(value);
                ReportPropertyChanging("HotSwappable");
                _HotSwappable = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "HotSwappable");
                ReportPropertyChanged("HotSwappable");
                OnHotSwappableChanged();
            }
        }
        private global::System.String _HotSwappable;
        partial void OnHotSwappableChanging(global::System.String value);
        partial void OnHotSwappableChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Model
        {
            get
            {
                return _Model;
            }
            set
            {
                OnModelChanging(value);
                ReportPropertyChanging("Model");
                _Model = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Model");
                ReportPropertyChanged("Model");
                OnModelChanged();
            }
        }
        private global::System.String _Model;
        partial void OnModelChanging(global::System.String value);
        partial void OnModelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String PoweredOn
        {
            get
            {
                return _PoweredOn;
            }
            set
            {
                OnPoweredOnChanging(value);
                ReportPropertyChanging("PoweredOn");
                _PoweredOn = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PoweredOn");
                ReportPropertyChanged("PoweredOn");
                OnPoweredOnChanged();
            }
        }
        private global::System.String _PoweredOn;
        partial void OnPoweredOnChanging(global::System.String value);
        partial void OnPoweredOnChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Product
        {
            get
            {
                return _Product;
            }
            set
            {
                OnProductChanging(value);
                ReportPropertyChanging("Product");
                _Product = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Product");
                ReportPropertyChanged("Product");
                OnProductChanged();
            }
        }
        private global::System.String _Product;
        partial void OnProductChanging(global::System.String value);
        partial void OnProductChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Removable
        {
            get
            {
                return _Removable;
            }
            set
            {
                OnRemovableChanging(value);
                ReportPropertyChanging("Removable");
                _Removable = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Removable");
                ReportPropertyChanged("Removable");
                OnRemovableChanged();
            }
        }
        private global::System.String _Removable;
        partial void OnRemovableChanging(global::System.String value);
        partial void OnRemovableChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Replaceable
        {
            get
            {
                return _Replaceable;
            }
            set
            {
                OnReplaceableChanging(value);
                ReportPropertyChanging("Replaceable");
                _Replaceable = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Replaceable");
                ReportPropertyChanged("Replaceable");
                OnReplaceableChanged();
            }
        }
        private global::System.String _Replaceable;
        partial void OnReplaceableChanging(global::System.String value);
        partial void OnReplaceableChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String RequiresDaughterBoard
        {
            get
            {
                return _RequiresDaughterBoard;
            }
            set
            {
                OnRequiresDaughterBoardChanging(value);
                ReportPropertyChanging("RequiresDaughterBoard");
                _RequiresDaughterBoard = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "RequiresDaughterBoard");
                ReportPropertyChanged("RequiresDaughterBoard");
                OnRequiresDaughterBoardChanged();
            }
        }
        private global::System.String _RequiresDaughterBoard;
        partial void OnRequiresDaughterBoardChanging(global::System.String value);
        partial void OnRequiresDaughterBoardChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Version
        {
            get
            {
                return _Version;
            }
            set
            {
                OnVersionChanging(value);
                ReportPropertyChanging("Version");
                _Version = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Version");
                ReportPropertyChanged("Version");
                OnVersionChanged();
            }
        }
        private global::System.String _Version;
        partial void OnVersionChanging(global::System.String value);
        partial void OnVersionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int64 HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            set
            {
                OnHardwareComputerIdChanging(value);
                ReportPropertyChanging("HardwareComputerId");
                _HardwareComputerId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int64 HardwareComputer_Id
        {
            get
            {
                return _HardwareComputer_Id;
            }
            set
            {
                OnHardwareComputer_IdChanging(value);
                ReportPropertyChanging("HardwareComputer_Id");
                _HardwareComputer_Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "HardwareComputer_Id");
                ReportPropertyChanged("HardwareComputer_Id");
                OnHardwareComputer_IdChanged();
            }
        }
        private global::System.Int64 _HardwareComputer_Id;
        partial void OnHardwareComputer_IdChanging(global::System.Int64 value);
        partial void OnHardwareComputer_IdChanged();

        #endregion


        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_MotherBoards_0_0", "HardwareComputer")]
        public global::rentaDor.Data.Model.HardwareComputer HardwareComputer
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_MotherBoards_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_MotherBoards_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::rentaDor.Data.Model.HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_MotherBoards_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_MotherBoards_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
#pragma warning restore 1591
