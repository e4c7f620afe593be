/*
 * One row of a software list: a catalogue entry with its installation count, licence rights,
 * licensing type and category. Queries project into it, so it is no entity.
 */
namespace rentaDor.Data.Model
{
    public class SoftWithCount
    {
        public long id { get; set; }
        public string DisplayName { get; set; }
        public string DisplayVersion { get; set; }
        public string Publisher { get; set; }
        public int Count { get; set; }
        public int LicenseQuontity { get; set; }
        public string LicensongType { get; set; }
        public string SoftwareCategory { get; set; }
    }
}
