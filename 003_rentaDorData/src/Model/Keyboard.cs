/*
 * Entity Framework entity for one keyboard reported by a scanned computer. It is keyed by Id and
 * linked to its HardwareComputer by HardwareComputerId and the FK_Keyboards_0_0 relationship.
 * Values such as the function-key count and power-management support arrive and are stored as
 * text, not parsed into numbers or flags. CreateKeyboard sets each required column through its
 * property, and every write is reported to EntityObject before and after the field changes, which
 * lets the context track modifications. The HardwareComputer properties hold no state of their own
 * and go through the relationship manager on every call.
 */
namespace rentaDor.Data.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// With IsReference=true, an object reached twice in one serialized graph is written once and
    /// referenced after that, which also lets cycles serialize.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="Keyboard")]
    public class Keyboard : EntityObject
    {
        /// <summary>
        /// Assigns in a fixed order through the setters. The first null string among description,
        /// numberOfFunctionKeys, layout, status, powerManagementSupported and deviceID throws a
        /// ConstraintException, and no keyboard is returned.
        /// </summary>
        public static Keyboard CreateKeyboard(long id, string description, string numberOfFunctionKeys, string layout, string status, string powerManagementSupported, string deviceID, long hardwareComputerId)
        {
            Keyboard keyboard = new Keyboard();
            keyboard.Id = id;
            keyboard.Description = description;
            keyboard.NumberOfFunctionKeys = numberOfFunctionKeys;
            keyboard.Layout = layout;
            keyboard.Status = status;
            keyboard.PowerManagementSupported = powerManagementSupported;
            keyboard.DeviceID = deviceID;
            keyboard.HardwareComputerId = hardwareComputerId;
            return keyboard;
        }

        private long _Id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a differing key is reported and stored. Writing the value already held,
                // such as 0 on a fresh object, does nothing.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
    
        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // SetValidValue with isNullable false throws on null, so Description is never null
                // after a successful write. Equal text is still reported as a change because no
                // comparison is made.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
    
        private string _NumberOfFunctionKeys;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NumberOfFunctionKeys
        {
            get
            {
                return _NumberOfFunctionKeys;
            }
            set
            {
                ReportPropertyChanging("NumberOfFunctionKeys");
                // Kept as a string, so a value like "12" is stored as those characters and no
                // numeric range is checked.
                _NumberOfFunctionKeys = StructuralObject.SetValidValue(value, false, "NumberOfFunctionKeys");
                ReportPropertyChanged("NumberOfFunctionKeys");
            }
        }
    
        private string _Layout;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Layout
        {
            get
            {
                return _Layout;
            }
            set
            {
                ReportPropertyChanging("Layout");
                _Layout = StructuralObject.SetValidValue(value, false, "Layout");
                ReportPropertyChanged("Layout");
            }
        }
    
        private string _Status;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _Status = StructuralObject.SetValidValue(value, false, "Status");
                ReportPropertyChanged("Status");
            }
        }
    
        private string _PowerManagementSupported;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PowerManagementSupported
        {
            get
            {
                return _PowerManagementSupported;
            }
            set
            {
                ReportPropertyChanging("PowerManagementSupported");
                // Held as text rather than a bool, so whatever wording the scan supplied is stored
                // unchanged, as long as it is not null.
                _PowerManagementSupported = StructuralObject.SetValidValue(value, false, "PowerManagementSupported");
                ReportPropertyChanged("PowerManagementSupported");
            }
        }
    
        private string _DeviceID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _DeviceID = StructuralObject.SetValidValue(value, false, "DeviceID");
                ReportPropertyChanged("DeviceID");
            }
        }
    
        private long _HardwareComputerId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long HardwareComputerId
        {
            get
            {
                return _HardwareComputerId;
            }
            set
            {
                ReportPropertyChanging("HardwareComputerId");
                // Foreign key value for the owning computer. Changing it reports a change like any
                // other scalar, even when it equals the old value.
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
            }
        }

        #region Navigation Properties

        /// <summary>
        /// The data contract serializer includes the related computer, while XmlIgnore and
        /// SoapIgnore leave it out of XML and SOAP serialization.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_Keyboards_0_0", "HardwareComputer")]
        public global::rentaDor.Data.Model.HardwareComputer HardwareComputer
        {
            get
            {
                // Fetches the reference for the HardwareComputer end of FK_Keyboards_0_0 on every
                // call and returns its Value, which is null when no related computer is present in
                // memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Keyboards_0_0", "HardwareComputer").Value;
            }
            // Setting Value relinks this keyboard to another computer, and null detaches it from
            // the current one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Keyboards_0_0", "HardwareComputer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, hidden from designers by Browsable(false), for
        /// loading the computer or checking whether it is loaded.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<global::rentaDor.Data.Model.HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Keyboards_0_0", "HardwareComputer");
            }
            set
            {
                // A null leaves the existing reference in place. A non-null reference, as supplied
                // by deserialization, is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::rentaDor.Data.Model.HardwareComputer>("InventDataModel.FK_Keyboards_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion
    }
}
