/*
 * Cleans what was typed in an IP octet box: digits only, at most three, and no more than 255.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace rentaDor.Helpers
{
    public static class RegexExt
    {
        public static string CheckIpOctet(object sender)
        {
            var octet = Regex.Replace(((TextBox)sender).Text, "[^0-9]", "");
            if (octet.Length > 3)
                octet = octet.Substring(0, 3);
            return octet.Length > 0 && int.Parse(octet) > 255 ? "255" : octet;
        }
    }
}
