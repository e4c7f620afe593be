/*
 * Handles input in the network scan window's two rows of four octet boxes, one row per address.
 * Focus and mouse-up select the whole box, and every text change is run through
 * RegexExt.CheckIpOctet and pushed straight to the bound property. Key-up in the first three boxes
 * of a row goes to InputController.OctetControl, while the fourth boxes use their own arrow
 * handler. Leaving a box normalizes its text into a plain number.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using rentaDor.Helpers;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;

namespace rentaDor.View
{
    public partial class WScanNetConfigView
    {
        public WScanNetConfigView()
        {
            InitializeComponent();
        }

        #region Основное окно
        #region Свойства

        #region Конечный и начальный IP адреса
        /// <summary>
        /// Selecting everything lets a typed digit replace the whole octet instead of adding to it.
        /// </summary>
        private void TextOctet_GotFocus(object sender, RoutedEventArgs e)
        {
            var tB = (TextBox)sender;
            tB.SelectAll();
        }
        /// <summary>
        /// The cleaned text replaces the box text. Assigning Text raises TextChanged again only
        /// when the value differs, so the handler settles after one correction. UpdateSource pushes
        /// the value at once instead of waiting for focus to leave, which is the TextBox default.
        /// </summary>
        private void TextOctet_TextChanged(object sender, TextChangedEventArgs e)
        {
            var changedText = RegexExt.CheckIpOctet(sender);
            ((TextBox)sender).Text = changedText;
            ((TextBox)sender).GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
        /// <summary>
        /// Same check as TextOctet_TextChanged, attached to the first box of each row.
        /// </summary>
        private void FirstOctet_TextChanged(object sender, TextChangedEventArgs e)
        {
            var changedText = RegexExt.CheckIpOctet(sender);
            ((TextBox)sender).Text = changedText;
            ((TextBox)sender).GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
        #endregion

        private void TextOctet_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var tB = (TextBox)sender;
            tB.SelectAll();
        }

        private void TextOctetDecimalArrows_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            InputController.OctetControl(sender, e);
        }

        /// <summary>
        /// In the fourth-octet boxes this handler is attached to, Right does nothing and Left at
        /// caret 0 moves focus to the previous box.
        /// </summary>
        private void TextOctetArrowsOnly_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            var tB = ((TextBox)sender).Name;
            if (e.Key == Key.Right && tB != "TextOctet04" && tB != "TextOctet14")
            {
                // Focus moves on only when the caret is already at the end of the text, so Right
                // still moves inside the text.
                if (((TextBox)sender).CaretIndex != ((TextBox)sender).Text.Length) return;

                var tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                keyboardFocus?.MoveFocus(tRequest);
                e.Handled = true;
            }
            else if (e.Key == Key.Left && tB != "TextOctet01" && tB != "TextOctet11")
            {
                if (((TextBox)sender).CaretIndex != 0) return;

                var tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                keyboardFocus?.MoveFocus(tRequest);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blank text becomes 0. Any other text is parsed and rewritten, so 007 becomes 7; the
        /// parse expects digits only by this point.
        /// </summary>
        private void TextOctet1_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "0";
                return;
            }

            ((TextBox)sender).Text = Convert.ToInt32(((TextBox)sender).Text).ToString("D");
        }

        #endregion


        #endregion
    }
}
