/*
 * Stand-in for MahApps.Metro's ToggleSwitchButton (MahApps.Metro.dll), written from its one caller:
 * the first step of the add-licence wizard places one as CheckBoxAdvancedSettings, an on/off switch.
 * It is a WPF ToggleButton, on while IsChecked.
 */
using System.Windows.Controls.Primitives;

namespace MahApps.Metro.Controls
{
    public class ToggleSwitchButton : ToggleButton
    {
    }
}
