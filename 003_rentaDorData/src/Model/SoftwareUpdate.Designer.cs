using System;

namespace rentaDor.Data.Model
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="InventDataModel", Name="SoftwareUpdate")]
    public class SoftwareUpdate : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        public static SoftwareUpdate CreateSoftwareUpdate(long id, string name, int installationCount)
        {
            SoftwareUpdate softwareUpdate = new SoftwareUpdate();
            softwareUpdate.Id = id;
            softwareUpdate.Name = name;
            softwareUpdate.InstallationCount = installationCount;
            return softwareUpdate;
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Id");
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ProgramVersion
        {
            get
            {
                return this._ProgramVersion;
            }
            set
            {
                this.ReportPropertyChanging("ProgramVersion");
                this._ProgramVersion = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ProgramVersion");
                this.ReportPropertyChanged("ProgramVersion");
            }
        }
        private string _ProgramVersion;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Manufacturer
        {
            get
            {
                return this._Manufacturer;
            }
            set
            {
                this.ReportPropertyChanging("Manufacturer");
                this._Manufacturer = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Manufacturer");
                this.ReportPropertyChanged("Manufacturer");
            }
        }
        private string _Manufacturer;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<long> TypeSoftware
        {
            get
            {
                return this._TypeSoftware;
            }
            set
            {
                this.ReportPropertyChanging("TypeSoftware");
                this._TypeSoftware = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TypeSoftware");
                this.ReportPropertyChanged("TypeSoftware");
            }
        }
        private Nullable<long> _TypeSoftware;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int InstallationCount
        {
            get
            {
                return this._InstallationCount;
            }
            set
            {
                this.ReportPropertyChanging("InstallationCount");
                this._InstallationCount = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "InstallationCount");
                this.ReportPropertyChanged("InstallationCount");
            }
        }
        private int _InstallationCount;
    }
}
