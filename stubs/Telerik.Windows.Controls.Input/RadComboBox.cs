/*
 * Stand-in for Telerik UI for WPF's RadComboBox (Telerik.Windows.Controls.Input.dll), written from
 * rentaDor's callers: Page1, Page2, Page4 and pageLicenses place one as CBPageCount, the choice of
 * page size. It is a WPF ComboBox.
 */
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadComboBox : ComboBox
    {
    }
}
