/*
 * Extension method that picks which of three Russian noun forms should follow an integer.
 */
namespace rentaDor.Model
{
    internal static class IntegerExtend
    {
        /// <summary>
        /// Склонение существительного после числительного с числом.
        /// </summary>
        /// <param name="num">Число</param>
        /// <param name="nominative">Существительное в именительном падеже</param>
        /// <param name="plural">Существительное в родительном падеже множественного числа</param>
        /// <param name="singular">Существительное в родительном падеже единственного числа</param>
        public static string Decline(this int num, string nominative, string plural, string singular)
        {
            // When the last two digits are 11 to 19, the plural form is always used: for 112, 112
            // % 100 is 12 and 12 / 10 is 1, so plural is returned.
            if (num > 10 && (num % 100) / 10 == 1)
                return plural;
            // Otherwise the last digit decides: 21 gives 1, the nominative; 34 gives 4, the
            // singular genitive; 0, 5 to 9 and negatives (in C#, -1 % 10 is -1) give the plural.
            switch (num % 10)
            {
                case 1: return nominative;
                case 2:
                case 3:
                case 4: return singular;
            }
            return plural;
        }
    }
}
