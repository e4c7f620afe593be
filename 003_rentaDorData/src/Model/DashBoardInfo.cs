/*
 * Holds one dashboard counter: a category name, an optional filter name and a count.
 * DashBoardCategoryEnum parses the category text. DashboardFilterValue uses that result to parse
 * the filter text as a computer status or a software type, giving a number the dashboard can
 * filter by. Text that does not parse yields 0.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using rentaDor.Data.Enumerators;
using rentaDor.Data.Helpers;

namespace rentaDor.Data.Model
{
    /// <summary>
    /// Entity class representing the table "DashBoardInfo"
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "InventDataModel", Name = "DashBoardInfo")]
    [DataContract(IsReference = true)]
    public class DashBoardInfo : EntityObject
    {
        private string _CategoryName;
        private string _FilterName;
        private long _Value;
        private long _Id;

        public DashBoardCategory DashBoardCategoryEnum
        {
            get
            {
                var result = DashBoardCategory.Computers;
                // This TryParse is case-sensitive and also accepts numeric text, so "5" parses
                // even if no member has that value. Null or unknown text gives the category with
                // value 0.
                return (DashBoardCategory)(Enum.TryParse(CategoryName, out result) ? (int)result : 0);
            }
        }

        public int DashboardFilterValue
        {
            get
            {
                // The filter is parsed ignoring case, so "notinventoried" under Computers gives
                // the value of ComputerStatus.NotInventoried. A null or unknown FilterName, or any
                // other category, gives 0.
                int type = 0;

                switch (DashBoardCategoryEnum)
                {
                    case DashBoardCategory.Computers:
                        var computerStatusResult = ComputerStatus.NotInventoried;
                        type = Enum.TryParse(FilterName, true, out computerStatusResult) ? (int)computerStatusResult : 0;
                        break;
                    case DashBoardCategory.Software:
                        var typeResult = SoftwareType.Software;
                        type = Enum.TryParse(FilterName, true, out typeResult) ? (int)typeResult : 0;
                        break;
                    default:
                        type = 0;
                        break;
                }

                return type;
            }
        }

        public static DashBoardInfo CreateDashBoardInfo(string categoryName, long value, long id)
        {
            // FilterName is left unset because its column allows null.
            return new DashBoardInfo
            {
                CategoryName = categoryName,
                Value = value,
                Id = id
            };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string CategoryName
        {
            get { return _CategoryName; }
            set
            {
                ReportPropertyChanging("CategoryName");
                // Passing false makes a null CategoryName throw, so every stored row has a
                // category to parse.
                _CategoryName = StructuralObject.SetValidValue(value, false, "CategoryName");
                ReportPropertyChanged("CategoryName");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string FilterName
        {
            get { return _FilterName; }
            set
            {
                ReportPropertyChanging("FilterName");
                // Nullable, so a counter without a filter is allowed and filters to 0.
                _FilterName = StructuralObject.SetValidValue(value, true, "FilterName");
                ReportPropertyChanged("FilterName");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public long Value
        {
            get { return _Value; }
            set
            {
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, "Value");
                ReportPropertyChanged("Value");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public long Id
        {
            get { return _Id; }
            set
            {
                // A write of the current key value is skipped, so no change is reported to the
                // tracker.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
    }
}
