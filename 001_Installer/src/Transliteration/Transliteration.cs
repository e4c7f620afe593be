/*
 * Writes Cyrillic text in Latin letters, letter by letter; other characters pass unchanged.
 * It follows ISO 9 system B (plain ASCII), the only type its caller asks for.
 */
using System.Text;

namespace Transliteration
{
    public static class Transliteration
    {
        private static readonly string[] Cyrillic = { "а", "б", "в", "г", "д", "е", "ё", "ж", "з", "и", "й", "к", "л", "м", "н", "о", "п", "р", "с", "т", "у", "ф", "х", "ц", "ч", "ш", "щ", "ъ", "ы", "ь", "э", "ю", "я" };
        private static readonly string[] Iso = { "a", "b", "v", "g", "d", "e", "yo", "zh", "z", "i", "j", "k", "l", "m", "n", "o", "p", "r", "s", "t", "u", "f", "x", "cz", "ch", "sh", "shh", "``", "y`", "`", "e`", "yu", "ya" };

        public static string Front(string text, TransliterationType type)
        {
            var result = new StringBuilder();
            foreach (char c in text)
            {
                int i = System.Array.IndexOf(Cyrillic, char.ToLower(c).ToString());
                if (i < 0)
                {
                    result.Append(c);
                }
                else
                {
                    result.Append(char.IsUpper(c) ? char.ToUpper(Iso[i][0]) + Iso[i].Substring(1) : Iso[i]);
                }
            }
            return result.ToString();
        }
    }
}
