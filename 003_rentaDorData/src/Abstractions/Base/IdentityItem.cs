/*
 * Base record types: an integer Id, and a subclass that adds a Name string.
 */
namespace rentaDor.Data.Abstractions.Base
{
    public class IdentityItem
    {
        private int _itemId;

        public int Id { get => _itemId; set => _itemId = value; }
    }

    public class NamedIdentityItem : IdentityItem
    {
        private string _itemName;

        public string Name { get => _itemName; set => _itemName = value; }
    }
}
