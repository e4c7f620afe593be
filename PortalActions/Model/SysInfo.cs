/*
 * The system details of one computer as the portal upload carries them: the same fields as
 * rentaDor's ComputerDetails, which the computers list copies in before CreateData packs them.
 */
namespace PortalActions.Model
{
    public class SysInfo
    {
        public string ComputerName { get; set; }
        public string CountryCode { get; set; }
        public string MACAddress { get; set; }
        public string CLR_Version { get; set; }
        public string Current_Directory { get; set; }
        public string OSBits { get; set; }
        public string MS_Framework_Version { get; set; }
        public string OSEdition { get; set; }
        public string OSLanguage { get; set; }
        public string OSManufacturer { get; set; }
        public string OSName { get; set; }
        public string OSServicePack { get; set; }
        public string OSVersion { get; set; }
        public string ProcessorBits { get; set; }
        public string Program_Files_Directory { get; set; }
        public string System_Directory { get; set; }
        public string UserDomainName { get; set; }
        public string UserName { get; set; }
    }
}
