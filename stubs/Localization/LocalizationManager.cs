/*
 * Stand-in for WpfLocalization's LocalizationManager (the installer ships it as Localization.dll),
 * written from rentaDor's callers: App calls UpdateValues once it has set the interface culture, and
 * the settings screen after it saves the settings, so that values localized through this library are
 * read again in the current culture. No view of rentaDor binds a value through it (the views read
 * Properties.Resources), so there is no such value to read again.
 */
namespace WpfLocalization
{
    public static class LocalizationManager
    {
        /// <summary>
        /// Reads the localized values again in the current UI culture.
        /// </summary>
        public static void UpdateValues()
        {
        }
    }
}
