/*
 * The program's configuration, saved as config.xml in the program data folder.
 */
using System.Xml.Serialization;
using Settings.Enumerators;

namespace Settings
{
    public class SettingsClass
    {
        public Language Language { get; set; } = Language.Ru;

        /// <summary>
        /// Time of the last update check, "-" when there was none.
        /// </summary>
        public string LastTimeUpdate { get; set; } = "-";

        /// <summary>
        /// Base64 text of the demo licence's activation date.
        /// </summary>
        public string F1 { get; set; }

        public string ConnectionString { get; set; }

        public bool ChecksUpdate { get; set; }

        /// <summary>
        /// Address of the portal that "export to portal" sends computers to.
        /// </summary>
        public string PortalAddress { get; set; } = "https://app.portal.example";

        /// <summary>
        /// Address of the update server.
        /// </summary>
        public string UpdateAddress { get; set; } = "https://updates.example";

        /// <summary>
        /// The account signed in to the portal, null when none is.
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// The selected item of the language list; rebuilt from Language, not saved.
        /// </summary>
        [XmlIgnore]
        public NamedStringIdentityItem CurrentLanguage { get; set; }
    }
}
