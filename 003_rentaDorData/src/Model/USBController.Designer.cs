using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace rentaDor.Data.Model
{
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="USBController")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class USBController : EntityObject
    {
        public static USBController CreateUSBController(long id, string description, string deviceID, string powerManagementSupported, string status, string statusInfo, string isController, string protocolSupprted, long hardwareComputerId)
        {
            USBController uSBController = new USBController();
            uSBController.Id = id;
            uSBController.Description = description;
            uSBController.DeviceID = deviceID;
            uSBController.PowerManagementSupported = powerManagementSupported;
            uSBController.Status = status;
            uSBController.StatusInfo = statusInfo;
            uSBController.IsController = isController;
            uSBController.ProtocolSupprted = protocolSupprted;
            uSBController.HardwareComputerId = hardwareComputerId;
            return uSBController;
        }

        #region Primitive Properties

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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;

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
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;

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
        private string _DeviceID;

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
                _PowerManagementSupported = StructuralObject.SetValidValue(value, false, "PowerManagementSupported");
                ReportPropertyChanged("PowerManagementSupported");
            }
        }
        private string _PowerManagementSupported;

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
        private string _Status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _StatusInfo = StructuralObject.SetValidValue(value, false, "StatusInfo");
                ReportPropertyChanged("StatusInfo");
            }
        }
        private string _StatusInfo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string IsController
        {
            get
            {
                return _IsController;
            }
            set
            {
                ReportPropertyChanging("IsController");
                _IsController = StructuralObject.SetValidValue(value, false, "IsController");
                ReportPropertyChanged("IsController");
            }
        }
        private string _IsController;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ProtocolSupprted
        {
            get
            {
                return _ProtocolSupprted;
            }
            set
            {
                ReportPropertyChanging("ProtocolSupprted");
                _ProtocolSupprted = StructuralObject.SetValidValue(value, false, "ProtocolSupprted");
                ReportPropertyChanged("ProtocolSupprted");
            }
        }
        private string _ProtocolSupprted;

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
                _HardwareComputerId = StructuralObject.SetValidValue(value, "HardwareComputerId");
                ReportPropertyChanged("HardwareComputerId");
            }
        }
        private long _HardwareComputerId;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_USBControllers_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_USBControllers_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_USBControllers_0_0", "HardwareComputer").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_USBControllers_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_USBControllers_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion

    }
}
