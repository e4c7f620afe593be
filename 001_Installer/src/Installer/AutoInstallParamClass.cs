/*
 * The silent-install parameters read from the command line (SilentInstall:'install', InstallPath:'...', ...).
 * Every value is a string, empty when the command line leaves it out.
 */
namespace Installer
{
    public class AutoInstallParamClass
    {
        public string SilentInstall = "";  //install, update или delete
        public string InstallPath = "";
        public string DaysInStorage = "";
        public string ExeScanerEnabled = "";
        public string HardwareScanerEnabled = "";
        public string RegScanerEnabled = "";
        public string PCScanType = "";
        public string PCScanWritePar01 = "";
        public string PCScanWritePar02 = "";
        public string PCScanWritePar03 = "";
        public string PCScanWritePar04 = "";
        public string RunType = "";
        public string SavePath = "";
        public string ShortCutDesktop = "";
        public string ShortCutStartMenu = "";
        public string StartUp = "";
        public string WelcomeWindowNotShow = "";
        public string WriteType = "";
    }
}
