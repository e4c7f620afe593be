/*
 * Holds one machine's system details: identity, user, operating system, directories, runtime
 * versions, language and last update time. Only MACAddress raises a change notification through
 * BaseModel. The rest are plain auto-properties, so they should be filled before the view binds,
 * or a view showing them will not refresh on later changes.
 */
namespace rentaDor.Model
{
    public class ComputerDetails: BaseModel
    {
        public ComputerDetails()
        {

        }
        private string _macAddress;
        public string ComputerName { get; set; }
        public string UserName { get; set; }
        public string UserDomainName { get; set; }
        public string OSName { get; set; }
        public string OSEdition { get; set; }
        public string OSServicePack { get; set; }
        public string OSVersion { get; set; }
        public string OSBits { get; set; }
        public string OSManufacturer { get; set; }
        public string ProcessorBits { get; set; }
        public string System_Directory { get; set; }
        public string Program_Files_Directory { get; set; }
        public string Current_Directory { get; set; }
        public string CLR_Version { get; set; }
        public string MS_Framework_Version { get; set; }
        public string MACAddress
        {
            get => _macAddress;
            set
            {
                _macAddress = value;
                OnPropertyChanged("MACAddress");
            }
        }
        public string CountryCode { get; set; }
        public string OSLanguage { get; set; }
        public string LastUpdateTime { get; set; }
    }
}
