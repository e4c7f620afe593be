/*
 * Builds a small hierarchy of bindable items: IdentityItem adds an Id, NamedItem adds a Name, and
 * DomainData adds a Value, each notifying through BaseModel.
 */
namespace rentaDor.Model
{
    public class IdentityItem : BaseModel
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }
    }
    public class NamedItem:IdentityItem
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
    }
    public class DomainData : NamedItem
    {
        private string _value;

        public DomainData()
        {
        }

        public DomainData(string domainName)
        {
            // The chained assignment sets Name first and then Value to the same string, so new
            // DomainData("x") ends with both equal to "x" and Id 0.
            Value = Name = domainName;
        }

        public string Value {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
