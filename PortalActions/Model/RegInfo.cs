/*
 * One installed program as the portal upload carries it: name, version, maker, install folder and
 * uninstall command, as the computers list flattens each installation.
 */
namespace PortalActions.Model
{
    public class RegInfo
    {
        public string DisplayName { get; set; }
        public string DisplayVersion { get; set; }
        public string InstallLocation { get; set; }
        public string Publisher { get; set; }
        public string UninstallString { get; set; }
    }
}
