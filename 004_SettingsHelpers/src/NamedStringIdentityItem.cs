namespace Settings
{
    /// <summary>
    /// A list item identified by a string, such as a culture name.
    /// </summary>
    public class NamedStringIdentityItem
    {
        public string StringId { get; set; }

        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
