#pragma warning disable 1591

namespace rentaDor.Data.Model
{
    #region Entities
    
    /// <summary>
    /// Нет документации для EntityType "Processor".
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="Processor")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Processor : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Создание новый объект "Processor".
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="addressWidth">Исходное значение свойства AddressWidth.</param>
        /// <param name="architecture">Исходное значение свойства Architecture.</param>
        /// <param name="availability">Исходное значение свойства Availability.</param>
        /// <param name="cpuStatus">Исходное значение свойства CpuStatus.</param>
        /// <param name="currentClockSpeed">Исходное значение свойства CurrentClockSpeed.</param>
        /// <param name="currentVoltage">Исходное значение свойства CurrentVoltage.</param>
        /// <param name="dataWidth">Исходное значение свойства DataWidth.</param>
        /// <param name="description">Исходное значение свойства Description.</param>
        /// <param name="deviceID">Исходное значение свойства DeviceID.</param>
        /// <param name="extClock">Исходное значение свойства ExtClock.</param>
        /// <param name="family">Исходное значение свойства Family.</param>
        /// <param name="l2CacheSize">Исходное значение свойства L2CacheSize.</param>
        /// <param name="l2CacheSpeed">Исходное значение свойства L2CacheSpeed.</param>
        /// <param name="l3CacheSize">Исходное значение свойства L3CacheSize.</param>
        /// <param name="l3CacheSpeed">Исходное значение свойства L3CacheSpeed.</param>
        /// <param name="level">Исходное значение свойства Level.</param>
        /// <param name="maxClockSpeed">Исходное значение свойства MaxClockSpeed.</param>
        /// <param name="numberOfCores">Исходное значение свойства NumberOfCores.</param>
        /// <param name="numberOfLogicalProcessors">Исходное значение свойства NumberOfLogicalProcessors.</param>
        /// <param name="powerManagementSupported">Исходное значение свойства PowerManagementSupported.</param>
        /// <param name="processorId">Исходное значение свойства ProcessorId.</param>
        /// <param name="processorType">Исходное значение свойства ProcessorType.</param>
        /// <param name="revision">Исходное значение свойства Revision.</param>
        /// <param name="role">Исходное значение свойства Role.</param>
        /// <param name="socketDesignation">Исходное значение свойства SocketDesignation.</param>
        /// <param name="status">Исходное значение свойства Status.</param>
        /// <param name="statusInfo">Исходное значение свойства StatusInfo.</param>
        /// <param name="hardwareComputerId">Исходное значение свойства HardwareComputerId.</param>
        public static Processor CreateProcessor(global::System.Int64 id, global::System.String addressWidth, global::System.String architecture, global::System.String availability, global::System.String cpuStatus, global::System.String currentClockSpeed, global::System.String currentVoltage, global::System.String dataWidth, global::System.String description, global::System.String deviceID, global::System.String extClock, global::System.String family, global::System.String l2CacheSize, global::System.String l2CacheSpeed, global::System.String l3CacheSize, global::System.String l3CacheSpeed, global::System.String level, global::System.String maxClockSpeed, global::System.String numberOfCores, global::System.String numberOfLogicalProcessors, global::System.String powerManagementSupported, global::System.String processorId, global::System.String processorType, global::System.String revision, global::System.String role, global::System.String socketDesignation, global::System.String status, global::System.String statusInfo, global::System.Int64 hardwareComputerId)
        {
            Processor processor = new Processor();
            processor.Id = id;
            processor.AddressWidth = addressWidth;
            processor.Architecture = architecture;
            processor.Availability = availability;
            processor.CpuStatus = cpuStatus;
            processor.CurrentClockSpeed = currentClockSpeed;
            processor.CurrentVoltage = currentVoltage;
            processor.DataWidth = dataWidth;
            processor.Description = description;
            processor.DeviceID = deviceID;
            processor.ExtClock = extClock;
            processor.Family = family;
            processor.L2CacheSize = l2CacheSize;
            processor.L2CacheSpeed = l2CacheSpeed;
            processor.L3CacheSize = l3CacheSize;
            processor.L3CacheSpeed = l3CacheSpeed;
            processor.Level = level;
            processor.MaxClockSpeed = maxClockSpeed;
            processor.NumberOfCores = numberOfCores;
            processor.NumberOfLogicalProcessors = numberOfLogicalProcessors;
            processor.PowerManagementSupported = powerManagementSupported;
            processor.ProcessorId = processorId;
            processor.ProcessorType = processorType;
            processor.Revision = revision;
            processor.Role = role;
            processor.SocketDesignation = socketDesignation;
            processor.Status = status;
            processor.StatusInfo = statusInfo;
            processor.HardwareComputerId = hardwareComputerId;
            return processor;
        }
        #endregion
        #region Скалярные свойства
        
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.OnIdChanging(value);
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    this.ReportPropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AddressWidth
        {
            get
            {
                return this._AddressWidth;
            }
            set
            {
                this.OnAddressWidthChanging(value);
                this.ReportPropertyChanging("AddressWidth");
                this._AddressWidth = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "AddressWidth");
                this.ReportPropertyChanged("AddressWidth");
                this.OnAddressWidthChanged();
            }
        }
        private global::System.String _AddressWidth;
        partial void OnAddressWidthChanging(global::System.String value);
        partial void OnAddressWidthChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Architecture
        {
            get
            {
                return this._Architecture;
            }
            set
            {
                this.OnArchitectureChanging(value);
                this.ReportPropertyChanging("Architecture");
                this._Architecture = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Architecture");
                this.ReportPropertyChanged("Architecture");
                this.OnArchitectureChanged();
            }
        }
        private global::System.String _Architecture;
        partial void OnArchitectureChanging(global::System.String value);
        partial void OnArchitectureChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Availability
        {
            get
            {
                return this._Availability;
            }
            set
            {
                this.OnAvailabilityChanging(value);
                this.ReportPropertyChanging("Availability");
                this._Availability = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Availability");
                this.ReportPropertyChanged("Availability");
                this.OnAvailabilityChanged();
            }
        }
        private global::System.String _Availability;
        partial void OnAvailabilityChanging(global::System.String value);
        partial void OnAvailabilityChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CpuStatus
        {
            get
            {
                return this._CpuStatus;
            }
            set
            {
                this.OnCpuStatusChanging(value);
                this.ReportPropertyChanging("CpuStatus");
                this._CpuStatus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CpuStatus");
                this.ReportPropertyChanged("CpuStatus");
                this.OnCpuStatusChanged();
            }
        }
        private global::System.String _CpuStatus;
        partial void OnCpuStatusChanging(global::System.String value);
        partial void OnCpuStatusChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CurrentClockSpeed
        {
            get
            {
                return this._CurrentClockSpeed;
            }
            set
            {
                this.OnCurrentClockSpeedChanging(value);
                this.ReportPropertyChanging("CurrentClockSpeed");
                this._CurrentClockSpeed = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CurrentClockSpeed");
                this.ReportPropertyChanged("CurrentClockSpeed");
                this.OnCurrentClockSpeedChanged();
            }
        }
        private global::System.String _CurrentClockSpeed;
        partial void OnCurrentClockSpeedChanging(global::System.String value);
        partial void OnCurrentClockSpeedChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CurrentVoltage
        {
            get
            {
                return this._CurrentVoltage;
            }
            set
            {
                this.OnCurrentVoltageChanging(value);
                this.ReportPropertyChanging("CurrentVoltage");
                this._CurrentVoltage = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CurrentVoltage");
                this.ReportPropertyChanged("CurrentVoltage");
                this.OnCurrentVoltageChanged();
            }
        }
        private global::System.String _CurrentVoltage;
        partial void OnCurrentVoltageChanging(global::System.String value);
        partial void OnCurrentVoltageChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DataWidth
        {
            get
            {
                return this._DataWidth;
            }
            set
            {
                this.OnDataWidthChanging(value);
                this.ReportPropertyChanging("DataWidth");
                this._DataWidth = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "DataWidth");
                this.ReportPropertyChanged("DataWidth");
                this.OnDataWidthChanged();
            }
        }
        private global::System.String _DataWidth;
        partial void OnDataWidthChanging(global::System.String value);
        partial void OnDataWidthChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
                this.OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeviceID
        {
            get
            {
                return this._DeviceID;
            }
            set
            {
                this.OnDeviceIDChanging(value);
                this.ReportPropertyChanging("DeviceID");
                this._DeviceID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "DeviceID");
                this.ReportPropertyChanged("DeviceID");
                this.OnDeviceIDChanged();
            }
        }
        private global::System.String _DeviceID;
        partial void OnDeviceIDChanging(global::System.String value);
        partial void OnDeviceIDChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExtClock
        {
            get
            {
                return this._ExtClock;
            }
            set
            {
                this.OnExtClockChanging(value);
                this.ReportPropertyChanging("ExtClock");
                this._ExtClock = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ExtClock");
                this.ReportPropertyChanged("ExtClock");
                this.OnExtClockChanged();
            }
        }
        private global::System.String _ExtClock;
        partial void OnExtClockChanging(global::System.String value);
        partial void OnExtClockChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Family
        {
            get
            {
                return this._Family;
            }
            set
            {
                this.OnFamilyChanging(value);
                this.ReportPropertyChanging("Family");
                this._Family = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Family");
                this.ReportPropertyChanged("Family");
                this.OnFamilyChanged();
            }
        }
        private global::System.String _Family;
        partial void OnFamilyChanging(global::System.String value);
        partial void OnFamilyChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String L2CacheSize
        {
            get
            {
                return this._L2CacheSize;
            }
            set
            {
                this.OnL2CacheSizeChanging(value);
                this.ReportPropertyChanging("L2CacheSize");
                this._L2CacheSize = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "L2CacheSize");
                this.ReportPropertyChanged("L2CacheSize");
                this.OnL2CacheSizeChanged();
            }
        }
        private global::System.String _L2CacheSize;
        partial void OnL2CacheSizeChanging(global::System.String value);
        partial void OnL2CacheSizeChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String L2CacheSpeed
        {
            get
            {
                return this._L2CacheSpeed;
            }
            set
            {
                this.OnL2CacheSpeedChanging(value);
                this.ReportPropertyChanging("L2CacheSpeed");
                this._L2CacheSpeed = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "L2CacheSpeed");
                this.ReportPropertyChanged("L2CacheSpeed");
                this.OnL2CacheSpeedChanged();
            }
        }
        private global::System.String _L2CacheSpeed;
        partial void OnL2CacheSpeedChanging(global::System.String value);
        partial void OnL2CacheSpeedChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String L3CacheSize
        {
            get
            {
                return this._L3CacheSize;
            }
            set
            {
                this.OnL3CacheSizeChanging(value);
                this.ReportPropertyChanging("L3CacheSize");
                this._L3CacheSize = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "L3CacheSize");
                this.ReportPropertyChanged("L3CacheSize");
                this.OnL3CacheSizeChanged();
            }
        }
        private global::System.String _L3CacheSize;
        partial void OnL3CacheSizeChanging(global::System.String value);
        partial void OnL3CacheSizeChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String L3CacheSpeed
        {
            get
            {
                return this._L3CacheSpeed;
            }
            set
            {
                this.OnL3CacheSpeedChanging(value);
                this.ReportPropertyChanging("L3CacheSpeed");
                this._L3CacheSpeed = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "L3CacheSpeed");
                this.ReportPropertyChanged("L3CacheSpeed");
                this.OnL3CacheSpeedChanged();
            }
        }
        private global::System.String _L3CacheSpeed;
        partial void OnL3CacheSpeedChanging(global::System.String value);
        partial void OnL3CacheSpeedChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Level
        {
            get
            {
                return this._Level;
            }
            set
            {
                this.OnLevelChanging(value);
                this.ReportPropertyChanging("Level");
                this._Level = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Level");
                this.ReportPropertyChanged("Level");
                this.OnLevelChanged();
            }
        }
        private global::System.String _Level;
        partial void OnLevelChanging(global::System.String value);
        partial void OnLevelChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MaxClockSpeed
        {
            get
            {
                return this._MaxClockSpeed;
            }
            set
            {
                this.OnMaxClockSpeedChanging(value);
                this.ReportPropertyChanging("MaxClockSpeed");
                this._MaxClockSpeed = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "MaxClockSpeed");
                this.ReportPropertyChanged("MaxClockSpeed");
                this.OnMaxClockSpeedChanged();
            }
        }
        private global::System.String _MaxClockSpeed;
        partial void OnMaxClockSpeedChanging(global::System.String value);
        partial void OnMaxClockSpeedChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NumberOfCores
        {
            get
            {
                return this._NumberOfCores;
            }
            set
            {
                this.OnNumberOfCoresChanging(value);
                this.ReportPropertyChanging("NumberOfCores");
                this._NumberOfCores = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "NumberOfCores");
                this.ReportPropertyChanged("NumberOfCores");
                this.OnNumberOfCoresChanged();
            }
        }
        private global::System.String _NumberOfCores;
        partial void OnNumberOfCoresChanging(global::System.String value);
        partial void OnNumberOfCoresChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NumberOfLogicalProcessors
        {
            get
            {
                return this._NumberOfLogicalProcessors;
            }
            set
            {
                this.OnNumberOfLogicalProcessorsChanging(value);
                this.ReportPropertyChanging("NumberOfLogicalProcessors");
                this._NumberOfLogicalProcessors = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "NumberOfLogicalProcessors");
                this.ReportPropertyChanged("NumberOfLogicalProcessors");
                this.OnNumberOfLogicalProcessorsChanged();
            }
        }
        private global::System.String _NumberOfLogicalProcessors;
        partial void OnNumberOfLogicalProcessorsChanging(global::System.String value);
        partial void OnNumberOfLogicalProcessorsChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PowerManagementSupported
        {
            get
            {
                return this._PowerManagementSupported;
            }
            set
            {
                this.OnPowerManagementSupportedChanging(value);
                this.ReportPropertyChanging("PowerManagementSupported");
                this._PowerManagementSupported = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PowerManagementSupported");
                this.ReportPropertyChanged("PowerManagementSupported");
                this.OnPowerManagementSupportedChanged();
            }
        }
        private global::System.String _PowerManagementSupported;
        partial void OnPowerManagementSupportedChanging(global::System.String value);
        partial void OnPowerManagementSupportedChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProcessorId
        {
            get
            {
                return this._ProcessorId;
            }
            set
            {
                this.OnProcessorIdChanging(value);
                this.ReportPropertyChanging("ProcessorId");
                this._ProcessorId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ProcessorId");
                this.ReportPropertyChanged("ProcessorId");
                this.OnProcessorIdChanged();
            }
        }
        private global::System.String _ProcessorId;
        partial void OnProcessorIdChanging(global::System.String value);
        partial void OnProcessorIdChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProcessorType
        {
            get
            {
                return this._ProcessorType;
            }
            set
            {
                this.OnProcessorTypeChanging(value);
                this.ReportPropertyChanging("ProcessorType");
                this._ProcessorType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ProcessorType");
                this.ReportPropertyChanged("ProcessorType");
                this.OnProcessorTypeChanged();
            }
        }
        private global::System.String _ProcessorType;
        partial void OnProcessorTypeChanging(global::System.String value);
        partial void OnProcessorTypeChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Revision
        {
            get
            {
                return this._Revision;
            }
            set
            {
                this.OnRevisionChanging(value);
                this.ReportPropertyChanging("Revision");
                this._Revision = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Revision");
                this.ReportPropertyChanged("Revision");
                this.OnRevisionChanged();
            }
        }
        private global::System.String _Revision;
        partial void OnRevisionChanging(global::System.String value);
        partial void OnRevisionChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Role
        {
            get
            {
                return this._Role;
            }
            set
            {
                this.OnRoleChanging(value);
                this.ReportPropertyChanging("Role");
                this._Role = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Role");
                this.ReportPropertyChanged("Role");
                this.OnRoleChanged();
            }
        }
        private global::System.String _Role;
        partial void OnRoleChanging(global::System.String value);
        partial void OnRoleChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SocketDesignation
        {
            get
            {
                return this._SocketDesignation;
            }
            set
            {
                this.OnSocketDesignationChanging(value);
                this.ReportPropertyChanging("SocketDesignation");
                this._SocketDesignation = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "SocketDesignation");
                this.ReportPropertyChanged("SocketDesignation");
                this.OnSocketDesignationChanged();
            }
        }
        private global::System.String _SocketDesignation;
        partial void OnSocketDesignationChanging(global::System.String value);
        partial void OnSocketDesignationChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.OnStatusChanging(value);
                this.ReportPropertyChanging("Status");
                this._Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Status");
                this.ReportPropertyChanged("Status");
                this.OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StatusInfo
        {
            get
            {
                return this._StatusInfo;
            }
            set
            {
                this.OnStatusInfoChanging(value);
                this.ReportPropertyChanging("StatusInfo");
                this._StatusInfo = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "StatusInfo");
                this.ReportPropertyChanged("StatusInfo");
                this.OnStatusInfoChanged();
            }
        }
        private global::System.String _StatusInfo;
        partial void OnStatusInfoChanging(global::System.String value);
        partial void OnStatusInfoChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 HardwareComputerId
        {
            get
            {
                return this._HardwareComputerId;
            }
            set
            {
                this.OnHardwareComputerIdChanging(value);
                this.ReportPropertyChanging("HardwareComputerId");
                this._HardwareComputerId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "HardwareComputerId");
                this.ReportPropertyChanged("HardwareComputerId");
                this.OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();

        #endregion

        #region Навигационные свойства
        
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Processors_0_0", "HardwareComputer")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public HardwareComputer HardwareComputer
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Processors_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Processors_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Доступ к ссылке Вы можете использовать вместо доступа к свойству HardwareComputer для загрузки или наладки отношений.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Processors_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_Processors_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Нет документации для EntityType "SoftwareAgregation".
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareAgregation")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SoftwareAgregation : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Создание новый объект "SoftwareAgregation".
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="programVersion">Исходное значение свойства ProgramVersion.</param>
        /// <param name="name">Исходное значение свойства Name.</param>
        /// <param name="installationCount">Исходное значение свойства InstallationCount.</param>
        public static SoftwareAgregation CreateSoftwareAgregation(global::System.Int64 id, global::System.String programVersion, global::System.String name, global::System.Int32 installationCount)
        {
            SoftwareAgregation softwareAgregation = new SoftwareAgregation();
            softwareAgregation.Id = id;
            softwareAgregation.ProgramVersion = programVersion;
            softwareAgregation.Name = name;
            softwareAgregation.InstallationCount = installationCount;
            return softwareAgregation;
        }
        #endregion
        #region Скалярные свойства
        
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.OnIdChanging(value);
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    this.ReportPropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProgramVersion
        {
            get
            {
                return this._ProgramVersion;
            }
            set
            {
                if (this._ProgramVersion != value)
                {
                    this.OnProgramVersionChanging(value);
                    this.ReportPropertyChanging("ProgramVersion");
                    this._ProgramVersion = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ProgramVersion");
                    this.ReportPropertyChanged("ProgramVersion");
                    this.OnProgramVersionChanged();
                }
            }
        }
        private global::System.String _ProgramVersion;
        partial void OnProgramVersionChanging(global::System.String value);
        partial void OnProgramVersionChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Manufacturer
        {
            get
            {
                return this._Manufacturer;
            }
            set
            {
                this.OnManufacturerChanging(value);
                this.ReportPropertyChanging("Manufacturer");
                this._Manufacturer = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Manufacturer");
                this.ReportPropertyChanged("Manufacturer");
                this.OnManufacturerChanged();
            }
        }
        private global::System.String _Manufacturer;
        partial void OnManufacturerChanging(global::System.String value);
        partial void OnManufacturerChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this.OnNameChanging(value);
                    this.ReportPropertyChanging("Name");
                    this._Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                    this.ReportPropertyChanged("Name");
                    this.OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TypeSoftware
        {
            get
            {
                return this._TypeSoftware;
            }
            set
            {
                this.OnTypeSoftwareChanging(value);
                this.ReportPropertyChanging("TypeSoftware");
                this._TypeSoftware = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TypeSoftware");
                this.ReportPropertyChanged("TypeSoftware");
                this.OnTypeSoftwareChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _TypeSoftware;
        partial void OnTypeSoftwareChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnTypeSoftwareChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InstallationCount
        {
            get
            {
                return this._InstallationCount;
            }
            set
            {
                if ((this._InstallationCount != value))
                {
                    this.OnInstallationCountChanging(value);
                    this.ReportPropertyChanging("InstallationCount");
                    this._InstallationCount = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "InstallationCount");
                    this.ReportPropertyChanged("InstallationCount");
                    this.OnInstallationCountChanged();
                }
            }
        }
        private global::System.Int32 _InstallationCount;
        partial void OnInstallationCountChanging(global::System.Int32 value);
        partial void OnInstallationCountChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NumberRights
        {
            get
            {
                return this._NumberRights;
            }
            set
            {
                this.OnNumberRightsChanging(value);
                this.ReportPropertyChanging("NumberRights");
                this._NumberRights = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "NumberRights");
                this.ReportPropertyChanged("NumberRights");
                this.OnNumberRightsChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _NumberRights;
        partial void OnNumberRightsChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnNumberRightsChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LicensongType
        {
            get
            {
                return this._LicensongType;
            }
            set
            {
                this.OnLicensongTypeChanging(value);
                this.ReportPropertyChanging("LicensongType");
                this._LicensongType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "LicensongType");
                this.ReportPropertyChanged("LicensongType");
                this.OnLicensongTypeChanged();
            }
        }
        private global::System.String _LicensongType;
        partial void OnLicensongTypeChanging(global::System.String value);
        partial void OnLicensongTypeChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SoftwareCategory
        {
            get
            {
                return this._SoftwareCategory;
            }
            set
            {
                this.OnSoftwareCategoryChanging(value);
                this.ReportPropertyChanging("SoftwareCategory");
                this._SoftwareCategory = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SoftwareCategory");
                this.ReportPropertyChanged("SoftwareCategory");
                this.OnSoftwareCategoryChanged();
            }
        }
        private global::System.String _SoftwareCategory;
        partial void OnSoftwareCategoryChanging(global::System.String value);
        partial void OnSoftwareCategoryChanged();

        #endregion

    }
    
    /// <summary>
    /// Нет документации для EntityType "SoftwareCategory".
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareCategory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SoftwareCategory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Создание новый объект "SoftwareCategory".
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        public static SoftwareCategory CreateSoftwareCategory(global::System.Int32 id)
        {
            SoftwareCategory softwareCategory = new SoftwareCategory();
            softwareCategory.Id = id;
            return softwareCategory;
        }
        #endregion
        #region Скалярные свойства
        
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.OnIdChanging(value);
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    this.ReportPropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion
    
        #region Навигационные свойства
        
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SoftwareLibraries_SoftwareCategory", "SoftwareLibrary")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<SoftwareLibrary> SoftwareLibraries
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SoftwareLibrary>("InventDataModel.FK_SoftwareLibraries_SoftwareCategory", "SoftwareLibrary");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SoftwareLibrary>("InventDataModel.FK_SoftwareLibraries_SoftwareCategory", "SoftwareLibrary", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Нет документации для EntityType "SoftwareIgnorable".
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareIgnorable")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SoftwareIgnorable : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Создание новый объект "SoftwareIgnorable".
        /// </summary>
        /// <param name="softwareLibraryId">Исходное значение свойства SoftwareLibraryId.</param>
        public static SoftwareIgnorable CreateSoftwareIgnorable(global::System.Int64 softwareLibraryId)
        {
            SoftwareIgnorable softwareIgnorable = new SoftwareIgnorable();
            softwareIgnorable.SoftwareLibraryId = softwareLibraryId;
            return softwareIgnorable;
        }
        #endregion
        #region Скалярные свойства
        
        /// <summary>
        /// Нет документации для свойства EDM.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 SoftwareLibraryId
        {
            get
            {
                return this._SoftwareLibraryId;
            }
            set
            {
                if ((this._SoftwareLibraryId != value))
                {
                    this.OnSoftwareLibraryIdChanging(value);
                    this.ReportPropertyChanging("SoftwareLibraryId");
                    this._SoftwareLibraryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "SoftwareLibraryId");
                    this.ReportPropertyChanged("SoftwareLibraryId");
                    this.OnSoftwareLibraryIdChanged();
                }
            }
        }
        private global::System.Int64 _SoftwareLibraryId;
        partial void OnSoftwareLibraryIdChanging(global::System.Int64 value);
        partial void OnSoftwareLibraryIdChanged();

        #endregion

    }

    #endregion

}

#pragma warning restore 1591
