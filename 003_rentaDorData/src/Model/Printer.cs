/*
 * Represents one printer installed on a scanned computer as an Entity Framework entity mapped to
 * the InventDataModel Printer type and linked to its HardwareComputer through the FK_Printers_0_0
 * association. CreatePrinter fills every required member through the public setters, so
 * construction obeys the same null checks as later edits. Each scalar setter follows a fixed
 * sequence: Changing hook, change-tracker notice, validation and store, change-tracker
 * confirmation, Changed hook. Apart from the numeric key and computer id, every member is a
 * required string, so flags, resolutions and priorities are kept as text with no parsing or range
 * checks.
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
    [EdmEntityType(NamespaceName="InventDataModel", Name="Printer")]
    public partial class Printer : EntityObject
    {
        /// <summary>
        /// Takes 33 arguments in the same order the properties are declared, and assigns them in
        /// that order; only id and hardwareComputerId are numbers. The navigation property is left
        /// unset, so the new printer refers to its computer only by key until a relationship is
        /// made.
        /// </summary>
        public static Printer CreatePrinter(global::System.Int64 id, global::System.String deviceID, global::System.String horizontalResolution, global::System.String hidden, global::System.String status, global::System.String pointingType, global::System.String powerManagementSupported, global::System.String @default, global::System.String defaultPriority, global::System.String description, global::System.String direct, global::System.String driverName, global::System.String enableBIDI, global::System.String extendedDetectedErrorState, global::System.String extendedPrinterStatus, global::System.String local, global::System.String location, global::System.String network, global::System.String paperTypesAvailable, global::System.String portName, global::System.String printerStatus, global::System.String printerState, global::System.String printJobDataType, global::System.String printProcessor, global::System.String priority, global::System.String queued, global::System.String rawOnly, global::System.String serverName, global::System.String spoolEnabled, global::System.String statusInfo, global::System.String verticalResolution, global::System.String workOffline, global::System.Int64 hardwareComputerId)
        {
            // The parameterless constructor leaves every string field null and both numeric fields
            // at 0. Each assignment below is what makes the object satisfy the non-null rules.
            Printer printer = new Printer();
            printer.Id = id;
            // Assignment order decides where a failure stops. With CreatePrinter(5, "x", null,
            // ...), Id and DeviceID are set, HorizontalResolution throws a ConstraintException,
            // and the method returns nothing, so no half-filled printer reaches the caller.
            printer.DeviceID = deviceID;
            printer.HorizontalResolution = horizontalResolution;
            printer.Hidden = hidden;
            printer.Status = status;
            printer.PointingType = pointingType;
            printer.PowerManagementSupported = powerManagementSupported;
            // The parameter is written @default because default is a C# keyword. The at sign is
            // not part of the name, and the property itself is plainly Default.
            printer.Default = @default;
            printer.DefaultPriority = defaultPriority;
            printer.Description = description;
            printer.Direct = direct;
            printer.DriverName = driverName;
            printer.EnableBIDI = enableBIDI;
            printer.ExtendedDetectedErrorState = extendedDetectedErrorState;
            printer.ExtendedPrinterStatus = extendedPrinterStatus;
            printer.Local = local;
            printer.Location = location;
            printer.Network = network;
            printer.PaperTypesAvailable = paperTypesAvailable;
            printer.PortName = portName;
            printer.PrinterStatus = printerStatus;
            printer.PrinterState = printerState;
            printer.PrintJobDataType = printJobDataType;
            printer.PrintProcessor = printProcessor;
            printer.Priority = priority;
            printer.Queued = queued;
            printer.RawOnly = rawOnly;
            printer.ServerName = serverName;
            printer.SpoolEnabled = spoolEnabled;
            printer.StatusInfo = statusInfo;
            printer.VerticalResolution = verticalResolution;
            printer.WorkOffline = workOffline;
            // Only the key of the owning computer is stored here; this method does not check that
            // such a computer exists.
            printer.HardwareComputerId = hardwareComputerId;
            return printer;
        }

        /// <summary>
        /// Key of the entity in the model. The attribute order differs from the other members but
        /// has no effect on how the attributes are applied.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The guard skips equal values. CreatePrinter(0, ...) leaves Id untouched with no
                // notices, while CreatePrinter(7, ...) runs the hooks and both reports once.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For Int64, SetValidValue simply returns the value, since there is no null to
                    // refuse.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field. Writing it directly skips the hooks, the change reports and validation,
        /// so code in this class should assign through Id.
        /// </summary>
        private global::System.Int64 _Id;
        /// <summary>
        /// OnIdChanging sees the incoming value while the field still holds the old one.
        /// OnIdChanged takes no argument and must read the property to see the result.
        /// </summary>
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                // The Changing hook fires before the base class is notified. A partial
                // implementation that throws leaves both the field and the tracking state as they
                // were.
                OnDeviceIDChanging(value);
                // The change tracker reads the value still in the field during this notice, which
                // is why the store must fall between ReportPropertyChanging and
                // ReportPropertyChanged. The string must spell the property name exactly, because
                // the tracker resolves the member by it.
                ReportPropertyChanging("DeviceID");
                // With the nullable flag false, a null DeviceID throws a ConstraintException after
                // the changing notice but before the store. The field keeps its prior value and
                // the Changed hook never runs.
                _DeviceID = StructuralObject.SetValidValue(value, false, "DeviceID");
                ReportPropertyChanged("DeviceID");
                OnDeviceIDChanged();
            }
        }
        private global::System.String _DeviceID;
        partial void OnDeviceIDChanging(global::System.String value);
        partial void OnDeviceIDChanged();
        
        /// <summary>
        /// The resolution is kept as text, so any non-null string is accepted. Nothing ties it to
        /// VerticalResolution or checks that it is a number.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String HorizontalResolution
        {
            get
            {
                return _HorizontalResolution;
            }
            set
            {
                OnHorizontalResolutionChanging(value);
                ReportPropertyChanging("HorizontalResolution");
                // Strings get no equality guard, so assigning the current text again still raises
                // both change reports and both hooks.
                _HorizontalResolution = StructuralObject.SetValidValue(value, false, "HorizontalResolution");
                ReportPropertyChanged("HorizontalResolution");
                OnHorizontalResolutionChanged();
            }
        }
        private global::System.String _HorizontalResolution;
        partial void OnHorizontalResolutionChanging(global::System.String value);
        partial void OnHorizontalResolutionChanged();
        
        /// <summary>
        /// Hidden, like Local, Network, Queued and the other flag-like members, is a required
        /// string rather than a bool, so code reading it must compare text.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Hidden
        {
            get
            {
                return _Hidden;
            }
            set
            {
                OnHiddenChanging(value);
                ReportPropertyChanging("Hidden");
                _Hidden = StructuralObject.SetValidValue(value, false, "Hidden");
                ReportPropertyChanged("Hidden");
                OnHiddenChanged();
            }
        }
        private global::System.String _Hidden;
        partial void OnHiddenChanging(global::System.String value);
        partial void OnHiddenChanged();
        
        /// <summary>
        /// Status, PrinterStatus, PrinterState and ExtendedPrinterStatus are four independent
        /// strings; setting one never updates the others.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // If data contract deserialization meets an explicit null for this member, it
                // fails here, because the serializer assigns DataMember properties through their
                // setters.
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
        
        /// <summary>
        /// Carries the same required-string rule as the rest. A null here aborts CreatePrinter at
        /// its sixth argument, after Id and the first four strings have been set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PointingType
        {
            get
            {
                return _PointingType;
            }
            set
            {
                OnPointingTypeChanging(value);
                ReportPropertyChanging("PointingType");
                _PointingType = StructuralObject.SetValidValue(value, false, "PointingType");
                ReportPropertyChanged("PointingType");
                OnPointingTypeChanged();
            }
        }
        private global::System.String _PointingType;
        partial void OnPointingTypeChanging(global::System.String value);
        partial void OnPointingTypeChanged();
        
        /// <summary>
        /// Port has a member with the same name. The two are stored separately, and nothing copies
        /// one to the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PowerManagementSupported
        {
            get
            {
                return _PowerManagementSupported;
            }
            set
            {
                OnPowerManagementSupportedChanging(value);
                ReportPropertyChanging("PowerManagementSupported");
                _PowerManagementSupported = StructuralObject.SetValidValue(value, false, "PowerManagementSupported");
                ReportPropertyChanged("PowerManagementSupported");
                OnPowerManagementSupportedChanged();
            }
        }
        private global::System.String _PowerManagementSupported;
        partial void OnPowerManagementSupportedChanging(global::System.String value);
        partial void OnPowerManagementSupportedChanged();
        
        /// <summary>
        /// Member names that match C# keywords need escaping, but Default is not a keyword because
        /// keywords are case-sensitive, so the property needs no at sign.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Default
        {
            get
            {
                return _Default;
            }
            set
            {
                OnDefaultChanging(value);
                ReportPropertyChanging("Default");
                _Default = StructuralObject.SetValidValue(value, false, "Default");
                ReportPropertyChanged("Default");
                OnDefaultChanged();
            }
        }
        private global::System.String _Default;
        partial void OnDefaultChanging(global::System.String value);
        partial void OnDefaultChanged();
        
        /// <summary>
        /// Kept as text, so ordering printers by DefaultPriority or Priority sorts by characters.
        /// For example, "10" comes before "9" because the character 1 sorts before 9.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DefaultPriority
        {
            get
            {
                return _DefaultPriority;
            }
            set
            {
                OnDefaultPriorityChanging(value);
                ReportPropertyChanging("DefaultPriority");
                _DefaultPriority = StructuralObject.SetValidValue(value, false, "DefaultPriority");
                ReportPropertyChanged("DefaultPriority");
                OnDefaultPriorityChanged();
            }
        }
        private global::System.String _DefaultPriority;
        partial void OnDefaultPriorityChanging(global::System.String value);
        partial void OnDefaultPriorityChanged();
        
        /// <summary>
        /// Required like every other string, so a printer with no description must still be given a
        /// non-null value to pass SetValidValue.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// Direct is one of many string parameters in CreatePrinter. Swapping two adjacent string
        /// arguments still compiles silently, because every parameter except the first and last is
        /// a string.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Direct
        {
            get
            {
                return _Direct;
            }
            set
            {
                OnDirectChanging(value);
                ReportPropertyChanging("Direct");
                _Direct = StructuralObject.SetValidValue(value, false, "Direct");
                ReportPropertyChanged("Direct");
                OnDirectChanged();
            }
        }
        private global::System.String _Direct;
        partial void OnDirectChanging(global::System.String value);
        partial void OnDirectChanged();
        
        /// <summary>
        /// Stored only as a name; this entity has no other driver member to keep in step with it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DriverName
        {
            get
            {
                return _DriverName;
            }
            set
            {
                OnDriverNameChanging(value);
                ReportPropertyChanging("DriverName");
                _DriverName = StructuralObject.SetValidValue(value, false, "DriverName");
                ReportPropertyChanged("DriverName");
                OnDriverNameChanged();
            }
        }
        private global::System.String _DriverName;
        partial void OnDriverNameChanging(global::System.String value);
        partial void OnDriverNameChanged();
        
        /// <summary>
        /// Renaming this property means renaming the strings in both reports as well, because the
        /// model binds scalar members by name and the tracker looks them up by those strings.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String EnableBIDI
        {
            get
            {
                return _EnableBIDI;
            }
            set
            {
                OnEnableBIDIChanging(value);
                ReportPropertyChanging("EnableBIDI");
                _EnableBIDI = StructuralObject.SetValidValue(value, false, "EnableBIDI");
                ReportPropertyChanged("EnableBIDI");
                OnEnableBIDIChanged();
            }
        }
        private global::System.String _EnableBIDI;
        partial void OnEnableBIDIChanging(global::System.String value);
        partial void OnEnableBIDIChanged();
        
        /// <summary>
        /// A required string, so even a printer reporting no error must carry some non-null value
        /// here for CreatePrinter to succeed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ExtendedDetectedErrorState
        {
            get
            {
                return _ExtendedDetectedErrorState;
            }
            set
            {
                OnExtendedDetectedErrorStateChanging(value);
                ReportPropertyChanging("ExtendedDetectedErrorState");
                _ExtendedDetectedErrorState = StructuralObject.SetValidValue(value, false, "ExtendedDetectedErrorState");
                ReportPropertyChanged("ExtendedDetectedErrorState");
                OnExtendedDetectedErrorStateChanged();
            }
        }
        private global::System.String _ExtendedDetectedErrorState;
        partial void OnExtendedDetectedErrorStateChanging(global::System.String value);
        partial void OnExtendedDetectedErrorStateChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ExtendedPrinterStatus
        {
            get
            {
                return _ExtendedPrinterStatus;
            }
            set
            {
                OnExtendedPrinterStatusChanging(value);
                ReportPropertyChanging("ExtendedPrinterStatus");
                _ExtendedPrinterStatus = StructuralObject.SetValidValue(value, false, "ExtendedPrinterStatus");
                ReportPropertyChanged("ExtendedPrinterStatus");
                OnExtendedPrinterStatusChanged();
            }
        }
        private global::System.String _ExtendedPrinterStatus;
        partial void OnExtendedPrinterStatusChanging(global::System.String value);
        partial void OnExtendedPrinterStatusChanged();
        
        /// <summary>
        /// Local and Network are held in separate strings, so a printer can carry values in both
        /// that disagree; nothing here reconciles them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Local
        {
            get
            {
                return _Local;
            }
            set
            {
                OnLocalChanging(value);
                ReportPropertyChanging("Local");
                _Local = StructuralObject.SetValidValue(value, false, "Local");
                ReportPropertyChanged("Local");
                OnLocalChanged();
            }
        }
        private global::System.String _Local;
        partial void OnLocalChanging(global::System.String value);
        partial void OnLocalChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Location
        {
            get
            {
                return _Location;
            }
            set
            {
                OnLocationChanging(value);
                ReportPropertyChanging("Location");
                _Location = StructuralObject.SetValidValue(value, false, "Location");
                ReportPropertyChanged("Location");
                OnLocationChanged();
            }
        }
        private global::System.String _Location;
        partial void OnLocationChanging(global::System.String value);
        partial void OnLocationChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Network
        {
            get
            {
                return _Network;
            }
            set
            {
                OnNetworkChanging(value);
                ReportPropertyChanging("Network");
                _Network = StructuralObject.SetValidValue(value, false, "Network");
                ReportPropertyChanged("Network");
                OnNetworkChanged();
            }
        }
        private global::System.String _Network;
        partial void OnNetworkChanging(global::System.String value);
        partial void OnNetworkChanged();
        
        /// <summary>
        /// A single string, not a collection. Any list of paper types has to be packed into and
        /// read back from this one text value by the caller.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PaperTypesAvailable
        {
            get
            {
                return _PaperTypesAvailable;
            }
            set
            {
                OnPaperTypesAvailableChanging(value);
                ReportPropertyChanging("PaperTypesAvailable");
                _PaperTypesAvailable = StructuralObject.SetValidValue(value, false, "PaperTypesAvailable");
                ReportPropertyChanged("PaperTypesAvailable");
                OnPaperTypesAvailableChanged();
            }
        }
        private global::System.String _PaperTypesAvailable;
        partial void OnPaperTypesAvailableChanging(global::System.String value);
        partial void OnPaperTypesAvailableChanged();
        
        /// <summary>
        /// Held as text, and nothing here relates it to a Port entity of the same computer.
        /// Matching a printer to its port means comparing strings.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PortName
        {
            get
            {
                return _PortName;
            }
            set
            {
                OnPortNameChanging(value);
                ReportPropertyChanging("PortName");
                _PortName = StructuralObject.SetValidValue(value, false, "PortName");
                ReportPropertyChanged("PortName");
                OnPortNameChanged();
            }
        }
        private global::System.String _PortName;
        partial void OnPortNameChanging(global::System.String value);
        partial void OnPortNameChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PrinterStatus
        {
            get
            {
                return _PrinterStatus;
            }
            set
            {
                OnPrinterStatusChanging(value);
                ReportPropertyChanging("PrinterStatus");
                _PrinterStatus = StructuralObject.SetValidValue(value, false, "PrinterStatus");
                ReportPropertyChanged("PrinterStatus");
                OnPrinterStatusChanged();
            }
        }
        private global::System.String _PrinterStatus;
        partial void OnPrinterStatusChanging(global::System.String value);
        partial void OnPrinterStatusChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PrinterState
        {
            get
            {
                return _PrinterState;
            }
            set
            {
                OnPrinterStateChanging(value);
                ReportPropertyChanging("PrinterState");
                _PrinterState = StructuralObject.SetValidValue(value, false, "PrinterState");
                ReportPropertyChanged("PrinterState");
                OnPrinterStateChanged();
            }
        }
        private global::System.String _PrinterState;
        partial void OnPrinterStateChanging(global::System.String value);
        partial void OnPrinterStateChanged();
        
        /// <summary>
        /// Stored and returned as the exact text given. The entity applies no trimming or case
        /// change to this or any other member.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PrintJobDataType
        {
            get
            {
                return _PrintJobDataType;
            }
            set
            {
                OnPrintJobDataTypeChanging(value);
                ReportPropertyChanging("PrintJobDataType");
                _PrintJobDataType = StructuralObject.SetValidValue(value, false, "PrintJobDataType");
                ReportPropertyChanged("PrintJobDataType");
                OnPrintJobDataTypeChanged();
            }
        }
        private global::System.String _PrintJobDataType;
        partial void OnPrintJobDataTypeChanging(global::System.String value);
        partial void OnPrintJobDataTypeChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PrintProcessor
        {
            get
            {
                return _PrintProcessor;
            }
            set
            {
                OnPrintProcessorChanging(value);
                ReportPropertyChanging("PrintProcessor");
                _PrintProcessor = StructuralObject.SetValidValue(value, false, "PrintProcessor");
                ReportPropertyChanged("PrintProcessor");
                OnPrintProcessorChanged();
            }
        }
        private global::System.String _PrintProcessor;
        partial void OnPrintProcessorChanging(global::System.String value);
        partial void OnPrintProcessorChanged();
        
        /// <summary>
        /// The same text-ordering caution as DefaultPriority applies. Parse both values to numbers
        /// before comparing priorities, or "10" ranks below "9".
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                OnPriorityChanging(value);
                ReportPropertyChanging("Priority");
                _Priority = StructuralObject.SetValidValue(value, false, "Priority");
                ReportPropertyChanged("Priority");
                OnPriorityChanged();
            }
        }
        private global::System.String _Priority;
        partial void OnPriorityChanging(global::System.String value);
        partial void OnPriorityChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Queued
        {
            get
            {
                return _Queued;
            }
            set
            {
                OnQueuedChanging(value);
                ReportPropertyChanging("Queued");
                _Queued = StructuralObject.SetValidValue(value, false, "Queued");
                ReportPropertyChanged("Queued");
                OnQueuedChanged();
            }
        }
        private global::System.String _Queued;
        partial void OnQueuedChanging(global::System.String value);
        partial void OnQueuedChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String RawOnly
        {
            get
            {
                return _RawOnly;
            }
            set
            {
                OnRawOnlyChanging(value);
                ReportPropertyChanging("RawOnly");
                _RawOnly = StructuralObject.SetValidValue(value, false, "RawOnly");
                ReportPropertyChanged("RawOnly");
                OnRawOnlyChanged();
            }
        }
        private global::System.String _RawOnly;
        partial void OnRawOnlyChanging(global::System.String value);
        partial void OnRawOnlyChanged();
        
        /// <summary>
        /// Required for every printer, local or networked, since the member is non-nullable; the
        /// code makes no distinction between the two cases.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ServerName
        {
            get
            {
                return _ServerName;
            }
            set
            {
                OnServerNameChanging(value);
                ReportPropertyChanging("ServerName");
                _ServerName = StructuralObject.SetValidValue(value, false, "ServerName");
                ReportPropertyChanged("ServerName");
                OnServerNameChanged();
            }
        }
        private global::System.String _ServerName;
        partial void OnServerNameChanging(global::System.String value);
        partial void OnServerNameChanged();
        
        /// <summary>
        /// Like every scalar here, it is marked DataMember, so it travels in data contract
        /// messages. Its backing field also travels under binary serialization through the
        /// Serializable attribute.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String SpoolEnabled
        {
            get
            {
                return _SpoolEnabled;
            }
            set
            {
                OnSpoolEnabledChanging(value);
                ReportPropertyChanging("SpoolEnabled");
                _SpoolEnabled = StructuralObject.SetValidValue(value, false, "SpoolEnabled");
                ReportPropertyChanged("SpoolEnabled");
                OnSpoolEnabledChanged();
            }
        }
        private global::System.String _SpoolEnabled;
        partial void OnSpoolEnabledChanging(global::System.String value);
        partial void OnSpoolEnabledChanged();
        
        /// <summary>
        /// Port has a StatusInfo too. The two entities share member names but no code, so a change
        /// to one class's setter pattern has to be repeated in the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                _StatusInfo = StructuralObject.SetValidValue(value, false, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
                OnStatusInfoChanged();
            }
        }
        private global::System.String _StatusInfo;
        partial void OnStatusInfoChanging(global::System.String value);
        partial void OnStatusInfoChanged();
        
        /// <summary>
        /// Paired by name with HorizontalResolution but set independently. CreatePrinter receives
        /// it as its thirty-first argument.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String VerticalResolution
        {
            get
            {
                return _VerticalResolution;
            }
            set
            {
                OnVerticalResolutionChanging(value);
                ReportPropertyChanging("VerticalResolution");
                _VerticalResolution = StructuralObject.SetValidValue(value, false, "VerticalResolution");
                ReportPropertyChanged("VerticalResolution");
                OnVerticalResolutionChanged();
            }
        }
        private global::System.String _VerticalResolution;
        partial void OnVerticalResolutionChanging(global::System.String value);
        partial void OnVerticalResolutionChanged();
        
        /// <summary>
        /// Last string member. A new non-nullable member needs the same setter sequence plus a
        /// matching parameter and assignment in CreatePrinter, or newly built printers will hold
        /// null in it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String WorkOffline
        {
            get
            {
                return _WorkOffline;
            }
            set
            {
                OnWorkOfflineChanging(value);
                ReportPropertyChanging("WorkOffline");
                _WorkOffline = StructuralObject.SetValidValue(value, false, "WorkOffline");
                ReportPropertyChanged("WorkOffline");
                OnWorkOfflineChanged();
            }
        }
        private global::System.String _WorkOffline;
        partial void OnWorkOfflineChanging(global::System.String value);
        partial void OnWorkOfflineChanged();
        
        /// <summary>
        /// Foreign key value for the FK_Printers_0_0 association. As a plain Int64 it uses the
        /// Int64 SetValidValue overload, and 0 is a storable value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
                OnHardwareComputerIdChanged();
            }
        }
        private global::System.Int64 _HardwareComputerId;
        partial void OnHardwareComputerIdChanging(global::System.Int64 value);
        partial void OnHardwareComputerIdChanged();
        
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for data contracts, so an
        /// XmlSerializer copy of a printer carries HardwareComputerId without the computer object.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("InventDataModel", "FK_Printers_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Looks up the reference by association and role name on every access. Value is
                // null when no computer has been related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Printers_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Printers_0_0", "HardwareComputer").Value = value;
            }
        }
        
        /// <summary>
        /// The EntityReference itself, used to load or inspect the related computer;
        /// BrowsableAttribute(false) keeps it out of designer grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_Printers_0_0", "HardwareComputer");
            }
            set
            {
                // Null is ignored rather than clearing the link, so removing the computer goes
                // through HardwareComputer instead. A non-null reference is installed with
                // InitializeRelatedReference under the FK_Printers_0_0 association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_Printers_0_0", "HardwareComputer", value);
                }
            }
        }
    }
}
