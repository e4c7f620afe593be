using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace rentaDor.Data.Model
{
    [EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SystemSlot")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SystemSlot : EntityObject
    {
        public static SystemSlot CreateSystemSlot(long id, string connectorType, string currentUsage, string description, string maxDataWidth, string model, string number, string pMESignal, string shared, string slotDesignation, string status, string supportsHotPlug, string tag, long hardwareComputerId)
        {
            SystemSlot systemSlot = new SystemSlot();
            systemSlot.Id = id;
            systemSlot.ConnectorType = connectorType;
            systemSlot.CurrentUsage = currentUsage;
            systemSlot.Description = description;
            systemSlot.MaxDataWidth = maxDataWidth;
            systemSlot.Model = model;
            systemSlot.Number = number;
            systemSlot.PMESignal = pMESignal;
            systemSlot.Shared = shared;
            systemSlot.SlotDesignation = slotDesignation;
            systemSlot.Status = status;
            systemSlot.SupportsHotPlug = supportsHotPlug;
            systemSlot.Tag = tag;
            systemSlot.HardwareComputerId = hardwareComputerId;
            return systemSlot;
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
        public string ConnectorType
        {
            get
            {
                return _ConnectorType;
            }
            set
            {
                ReportPropertyChanging("ConnectorType");
                _ConnectorType = StructuralObject.SetValidValue(value, false, "ConnectorType");
                ReportPropertyChanged("ConnectorType");
            }
        }
        private string _ConnectorType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CurrentUsage
        {
            get
            {
                return _CurrentUsage;
            }
            set
            {
                ReportPropertyChanging("CurrentUsage");
                _CurrentUsage = StructuralObject.SetValidValue(value, false, "CurrentUsage");
                ReportPropertyChanged("CurrentUsage");
            }
        }
        private string _CurrentUsage;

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
        public string MaxDataWidth
        {
            get
            {
                return _MaxDataWidth;
            }
            set
            {
                ReportPropertyChanging("MaxDataWidth");
                _MaxDataWidth = StructuralObject.SetValidValue(value, false, "MaxDataWidth");
                ReportPropertyChanged("MaxDataWidth");
            }
        }
        private string _MaxDataWidth;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                ReportPropertyChanging("Model");
                _Model = StructuralObject.SetValidValue(value, false, "Model");
                ReportPropertyChanged("Model");
            }
        }
        private string _Model;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value, false, "Number");
                ReportPropertyChanged("Number");
            }
        }
        private string _Number;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PMESignal
        {
            get
            {
                return _PMESignal;
            }
            set
            {
                ReportPropertyChanging("PMESignal");
                _PMESignal = StructuralObject.SetValidValue(value, false, "PMESignal");
                ReportPropertyChanged("PMESignal");
            }
        }
        private string _PMESignal;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Shared
        {
            get
            {
                return _Shared;
            }
            set
            {
                ReportPropertyChanging("Shared");
                _Shared = StructuralObject.SetValidValue(value, false, "Shared");
                ReportPropertyChanged("Shared");
            }
        }
        private string _Shared;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SlotDesignation
        {
            get
            {
                return _SlotDesignation;
            }
            set
            {
                ReportPropertyChanging("SlotDesignation");
                _SlotDesignation = StructuralObject.SetValidValue(value, false, "SlotDesignation");
                ReportPropertyChanged("SlotDesignation");
            }
        }
        private string _SlotDesignation;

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
        public string SupportsHotPlug
        {
            get
            {
                return _SupportsHotPlug;
            }
            set
            {
                ReportPropertyChanging("SupportsHotPlug");
                _SupportsHotPlug = StructuralObject.SetValidValue(value, false, "SupportsHotPlug");
                ReportPropertyChanged("SupportsHotPlug");
            }
        }
        private string _SupportsHotPlug;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                ReportPropertyChanging("Tag");
                _Tag = StructuralObject.SetValidValue(value, false, "Tag");
                ReportPropertyChanged("Tag");
            }
        }
        private string _Tag;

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
        [EdmRelationshipNavigationPropertyAttribute("InventDataModel", "FK_SystemSlots_0_0", "HardwareComputer")]
        public HardwareComputer HardwareComputer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_SystemSlots_0_0", "HardwareComputer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_SystemSlots_0_0", "HardwareComputer").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HardwareComputer> HardwareComputerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HardwareComputer>("InventDataModel.FK_SystemSlots_0_0", "HardwareComputer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HardwareComputer>("InventDataModel.FK_SystemSlots_0_0", "HardwareComputer", value);
                }
            }
        }

        #endregion

    }
}
