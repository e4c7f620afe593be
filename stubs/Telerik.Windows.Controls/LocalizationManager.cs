/*
 * Stand-in for Telerik UI for WPF's LocalizationManager (Telerik.Windows.Controls.dll), written from
 * its one caller: MainWindow sets Manager to a new instance whose ResourceManager is rentaDor's
 * RadDataFilterResources, the strings the Telerik controls would show. It holds that choice.
 */
using System.Resources;

namespace Telerik.Windows.Controls
{
    public class LocalizationManager
    {
        /// <summary>
        /// The manager the controls take their strings from.
        /// </summary>
        public static LocalizationManager Manager { get; set; }

        /// <summary>
        /// Where this manager looks its strings up.
        /// </summary>
        public ResourceManager ResourceManager { get; set; }
    }
}
