/*
 * Keyboard moves between the octet boxes of an IP address: the point key, or Right at the end of
 * the text, goes to the next box; Left at the start of the text goes to the previous one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace rentaDor.Helpers
{
    public static class InputController
    {
        public static void OctetControl(object sender, KeyEventArgs e)
        {
            var box = (TextBox)sender;
            FocusNavigationDirection direction;
            if (e.Key == Key.Decimal || e.Key == Key.OemPeriod || (e.Key == Key.Right && box.CaretIndex == box.Text.Length))
                direction = FocusNavigationDirection.Next;
            else if (e.Key == Key.Left && box.CaretIndex == 0)
                direction = FocusNavigationDirection.Previous;
            else
                return;

            (Keyboard.FocusedElement as UIElement)?.MoveFocus(new TraversalRequest(direction));
            e.Handled = true;
        }
    }
}
