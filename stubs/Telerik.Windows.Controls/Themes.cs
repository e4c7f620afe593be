/*
 * Stand-in for the theme types of Telerik UI for WPF (Telerik.Windows.Controls.dll), written from
 * rentaDor's callers: MainWindow sets StyleManager.ApplicationTheme to a new Windows8Theme, and every
 * alert and confirmation passes a new Windows8TouchTheme in its DialogParameters. The stand-in
 * controls draw with WPF's own styles, so a theme only holds the choice that was made.
 */
namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A look that controls can be given.
    /// </summary>
    public class Theme
    {
    }

    public class Windows8Theme : Theme
    {
    }

    public class Windows8TouchTheme : Theme
    {
    }

    /// <summary>
    /// Holds the theme chosen for the whole application.
    /// </summary>
    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }
}
