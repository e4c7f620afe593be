/*
 * One video controller of a computer's hardware record, as the hardware scan reads it from WMI
 * (Win32_VideoController); the text columns may be empty.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace rentaDor.Data.Model
{
    /// <summary>
    /// Maps the class to the VideoController entity type of the InventDataModel conceptual model;
    /// EF matches type and property names against that model when it materializes rows, so renaming
    /// the class or a property without a matching model change stops it loading.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="VideoController")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VideoController : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty=true makes Id the entity key: the ObjectStateManager resolves identity
        /// by it, so one context cannot track two VideoController objects with the same Id.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            // Reading a scalar never touches the context; only the setters report to the change
            // tracker.
            get
            {
                return _Id;
            }
            set
            {
                // The equality guard matters for the key: EF rejects a key change on an attached
                // entity that is not in the Added state, and the guard lets code reassign the same
                // Id without reaching that check.
                if (_Id != value)
                {
                    // ReportPropertyChanging has to come before the field changes and
                    // ReportPropertyChanged after it: the first lets the context capture the
                    // original value, and EF throws if the second arrives without a matching first
                    // call for the same name.
                    ReportPropertyChanging("Id");
                    // For a long, SetValidValue only returns the value; the call follows the same
                    // pattern as the string overloads, which check nullability.
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Zero for a new object until a materialized row or the code sets it.
        /// </summary>
        private long _Id;

        /// <summary>
        /// IsNullable=true marks the column optional in the model; the matching true passed to
        /// SetValidValue below lets null through instead of raising a ConstraintException.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AdapterCompability
        {
            get
            {
                return _AdapterCompability;
            }
            // Unlike Id, this setter has no equality check, so assigning the text it already holds
            // still raises PropertyChanging and PropertyChanged and counts as a change for an
            // attached entity.
            set
            {
                // The context learns of changes only through these reports, so writing the backing
                // field directly would bypass change tracking and SaveChanges would not see the
                // new value.
                ReportPropertyChanging("AdapterCompability");
                _AdapterCompability = StructuralObject.SetValidValue(value, true, "AdapterCompability");
                ReportPropertyChanged("AdapterCompability");
            }
        }
        /// <summary>
        /// Null until the scan or a materialized row fills it; readers of any text column here must
        /// handle null as well as the empty text the scan may store.
        /// </summary>
        private string _AdapterCompability;

        /// <summary>
        /// The class carries DataContract, so only members marked DataMember, as this one is,
        /// travel through a DataContract serializer.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AdapterDACType
        {
            get
            {
                return _AdapterDACType;
            }
            set
            {
                ReportPropertyChanging("AdapterDACType");
                _AdapterDACType = StructuralObject.SetValidValue(value, true, "AdapterDACType");
                ReportPropertyChanged("AdapterDACType");
            }
        }
        private string _AdapterDACType;

        /// <summary>
        /// Held as text: nothing in the setter checks that it is a number or any particular code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Availability
        {
            get
            {
                return _Availability;
            }
            set
            {
                ReportPropertyChanging("Availability");
                _Availability = StructuralObject.SetValidValue(value, true, "Availability");
                ReportPropertyChanged("Availability");
            }
        }
        private string _Availability;

        /// <summary>
        /// Numeric-looking values are stored as text, so ordering or comparing works on characters:
        /// "32" sorts before "8". Parse the values before comparing them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentBitsPerPixel
        {
            get
            {
                return _CurrentBitsPerPixel;
            }
            set
            {
                ReportPropertyChanging("CurrentBitsPerPixel");
                _CurrentBitsPerPixel = StructuralObject.SetValidValue(value, true, "CurrentBitsPerPixel");
                ReportPropertyChanged("CurrentBitsPerPixel");
            }
        }
        private string _CurrentBitsPerPixel;

        /// <summary>
        /// Pair with CurrentVerticalResolution to show a mode: "1920" and "1080" give 1920 x 1080.
        /// Use TryParse, since either may be null or empty.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentHorizontalResolution
        {
            get
            {
                return _CurrentHorizontalResolution;
            }
            set
            {
                ReportPropertyChanging("CurrentHorizontalResolution");
                _CurrentHorizontalResolution = StructuralObject.SetValidValue(value, true, "CurrentHorizontalResolution");
                ReportPropertyChanged("CurrentHorizontalResolution");
            }
        }
        private string _CurrentHorizontalResolution;

        /// <summary>
        /// The name string given to ReportPropertyChanging and ReportPropertyChanged must equal the
        /// property name exactly; EF looks the member up by that string and throws for a name the
        /// model type lacks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentNumberOfColorts
        {
            get
            {
                return _CurrentNumberOfColorts;
            }
            set
            {
                ReportPropertyChanging("CurrentNumberOfColorts");
                _CurrentNumberOfColorts = StructuralObject.SetValidValue(value, true, "CurrentNumberOfColorts");
                ReportPropertyChanged("CurrentNumberOfColorts");
            }
        }
        private string _CurrentNumberOfColorts;

        /// <summary>
        /// Compare with MinRefreshRate and MaxRefreshRate only after parsing all three; as text,
        /// "60" would sort after "144".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentRefreshRate
        {
            get
            {
                return _CurrentRefreshRate;
            }
            set
            {
                ReportPropertyChanging("CurrentRefreshRate");
                _CurrentRefreshRate = StructuralObject.SetValidValue(value, true, "CurrentRefreshRate");
                ReportPropertyChanged("CurrentRefreshRate");
            }
        }
        private string _CurrentRefreshRate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentScanMode
        {
            get
            {
                return _CurrentScanMode;
            }
            set
            {
                ReportPropertyChanging("CurrentScanMode");
                // SetValidValue with isNullable true returns the value as given; no trimming or
                // normalizing happens here.
                _CurrentScanMode = StructuralObject.SetValidValue(value, true, "CurrentScanMode");
                // PropertyChanged is raised after the field already holds the new value, so bound
                // views read the updated text.
                ReportPropertyChanged("CurrentScanMode");
            }
        }
        private string _CurrentScanMode;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentVerticalResolution
        {
            get
            {
                return _CurrentVerticalResolution;
            }
            set
            {
                ReportPropertyChanging("CurrentVerticalResolution");
                _CurrentVerticalResolution = StructuralObject.SetValidValue(value, true, "CurrentVerticalResolution");
                ReportPropertyChanged("CurrentVerticalResolution");
            }
        }
        private string _CurrentVerticalResolution;

        /// <summary>
        /// Description is free text; the setter puts no limit on its length.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        /// <summary>
        /// DeviceID is neither key nor unique here: only Id identifies a row, so the same DeviceID
        /// can appear on controllers of different computers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                ReportPropertyChanging("DeviceID");
                _DeviceID = StructuralObject.SetValidValue(value, true, "DeviceID");
                ReportPropertyChanged("DeviceID");
            }
        }
        private string _DeviceID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DitherType
        {
            get
            {
                return _DitherType;
            }
            set
            {
                ReportPropertyChanging("DitherType");
                _DitherType = StructuralObject.SetValidValue(value, true, "DitherType");
                ReportPropertyChanged("DitherType");
            }
        }
        private string _DitherType;

        /// <summary>
        /// DriverDate is text in whatever form the scan wrote; sorting it or doing date arithmetic
        /// needs parsing first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DriverDate
        {
            get
            {
                return _DriverDate;
            }
            set
            {
                ReportPropertyChanging("DriverDate");
                _DriverDate = StructuralObject.SetValidValue(value, true, "DriverDate");
                ReportPropertyChanged("DriverDate");
            }
        }
        private string _DriverDate;

        /// <summary>
        /// DriverVersion compares as text too: "10.0" sorts before "9.1", so split on the dots and
        /// compare the parts as numbers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DriverVersion
        {
            get
            {
                return _DriverVersion;
            }
            set
            {
                ReportPropertyChanging("DriverVersion");
                _DriverVersion = StructuralObject.SetValidValue(value, true, "DriverVersion");
                ReportPropertyChanged("DriverVersion");
            }
        }
        private string _DriverVersion;

        /// <summary>
        /// MaxRefreshRate and MinRefreshRate bound the current rate only once parsed, and either
        /// may be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MaxRefreshRate
        {
            get
            {
                return _MaxRefreshRate;
            }
            set
            {
                ReportPropertyChanging("MaxRefreshRate");
                _MaxRefreshRate = StructuralObject.SetValidValue(value, true, "MaxRefreshRate");
                ReportPropertyChanged("MaxRefreshRate");
            }
        }
        private string _MaxRefreshRate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MinRefreshRate
        {
            get
            {
                return _MinRefreshRate;
            }
            set
            {
                ReportPropertyChanging("MinRefreshRate");
                _MinRefreshRate = StructuralObject.SetValidValue(value, true, "MinRefreshRate");
                ReportPropertyChanged("MinRefreshRate");
            }
        }
        private string _MinRefreshRate;

        /// <summary>
        /// Monochrome is text, not a bool, so checks have to compare the stored string.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Monochrome
        {
            get
            {
                return _Monochrome;
            }
            set
            {
                ReportPropertyChanging("Monochrome");
                _Monochrome = StructuralObject.SetValidValue(value, true, "Monochrome");
                ReportPropertyChanged("Monochrome");
            }
        }
        private string _Monochrome;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PowerManagmentSupported
        {
            get
            {
                return _PowerManagmentSupported;
            }
            set
            {
                ReportPropertyChanging("PowerManagmentSupported");
                _PowerManagmentSupported = StructuralObject.SetValidValue(value, true, "PowerManagmentSupported");
                ReportPropertyChanged("PowerManagmentSupported");
            }
        }
        private string _PowerManagmentSupported;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ProtocolSupported
        {
            get
            {
                return _ProtocolSupported;
            }
            set
            {
                ReportPropertyChanging("ProtocolSupported");
                _ProtocolSupported = StructuralObject.SetValidValue(value, true, "ProtocolSupported");
                ReportPropertyChanged("ProtocolSupported");
            }
        }
        private string _ProtocolSupported;

        /// <summary>
        /// Status and StatusInfo are separate text columns; neither setter checks or updates the
        /// other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _Status = StructuralObject.SetValidValue(value, true, "Status");
                ReportPropertyChanged("Status");
            }
        }
        private string _Status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string StatusInfo
        {
            get
            {
                return _StatusInfo;
            }
            set
            {
                ReportPropertyChanging("StatusInfo");
                _StatusInfo = StructuralObject.SetValidValue(value, true, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
            }
        }
        private string _StatusInfo;

        /// <summary>
        /// VideoArchitecture and VideoMemoryType hold whatever text the scan gives; no code here
        /// maps them to names.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string VideoArchitecture
        {
            get
            {
                return _VideoArchitecture;
            }
            set
            {
                ReportPropertyChanging("VideoArchitecture");
                _VideoArchitecture = StructuralObject.SetValidValue(value, true, "VideoArchitecture");
                ReportPropertyChanged("VideoArchitecture");
            }
        }
        private string _VideoArchitecture;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string VideoMemoryType
        {
            get
            {
                return _VideoMemoryType;
            }
            set
            {
                ReportPropertyChanging("VideoMemoryType");
                _VideoMemoryType = StructuralObject.SetValidValue(value, true, "VideoMemoryType");
                ReportPropertyChanged("VideoMemoryType");
            }
        }
        private string _VideoMemoryType;

        /// <summary>
        /// VideoMode and VideoModeDescription are set independently, so one may be filled while the
        /// other is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string VideoMode
        {
            get
            {
                return _VideoMode;
            }
            set
            {
                ReportPropertyChanging("VideoMode");
                _VideoMode = StructuralObject.SetValidValue(value, true, "VideoMode");
                ReportPropertyChanged("VideoMode");
            }
        }
        private string _VideoMode;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string VideoModeDescription
        {
            get
            {
                return _VideoModeDescription;
            }
            set
            {
                ReportPropertyChanging("VideoModeDescription");
                _VideoModeDescription = StructuralObject.SetValidValue(value, true, "VideoModeDescription");
                ReportPropertyChanged("VideoModeDescription");
            }
        }
        private string _VideoModeDescription;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string VideoProcessor
        {
            get
            {
                return _VideoProcessor;
            }
            set
            {
                ReportPropertyChanging("VideoProcessor");
                _VideoProcessor = StructuralObject.SetValidValue(value, true, "VideoProcessor");
                ReportPropertyChanged("VideoProcessor");
            }
        }
        private string _VideoProcessor;

        /// <summary>
        /// IsNullable=false: every controller must point at a hardware record, and a new object
        /// holds 0 until this id is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            // There is no equality guard here either, so reassigning the same id still reports a
            // change.
            set
            {
                ReportPropertyChanging("HardwareComputerId");
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
            }
        }
        private long _HardwareComputerId;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the navigation out of XML and SOAP serialization, while
        /// DataMember keeps it in DataContract serialization, where IsReference=true writes a
        /// shared object once and refers back to it instead of recursing.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_VideoControllers_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                // Reads the HardwareComputer end of FK_VideoControllers_0_0 from the relationship
                // manager; Value may be null until the reference is loaded, and
                // HardwareComputerReference.Load() fetches it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_VideoControllers_0_0", "HardwareComputer").Value;
            }
            // Setting Value changes the relationship through the relationship manager; the
            // association and role strings must match the model, or the lookup throws.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_VideoControllers_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the EntityReference from designer property grids; code uses it to
        /// Load the parent or to check IsLoaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            // Returns the relationship manager's EntityReference for this end, which carries
            // IsLoaded and Load for the parent.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_VideoControllers_0_0", "HardwareComputer");
            }
            set
            {
                // Null is ignored. A non-null reference goes to InitializeRelatedReference, which
                // EF allows only while this object is detached from any context; this lets a
                // DataContract deserializer restore the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_VideoControllers_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
}
