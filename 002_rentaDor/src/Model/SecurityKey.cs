/*
 * The licence the program runs under. A demo key limits the computers kept in the database to the
 * number it is made with and the use to DemoDays days from its activation date; Validate tells
 * whether that time is still running. No other key can be checked by the program, so Validate
 * accepts none.
 */
using System;
using rentaDor.Enumerators;

namespace rentaDor.Model
{
    public class SecurityKey
    {
        /// <summary>
        /// Days a demo key may be used from its activation date.
        /// </summary>
        public const int DemoDays = 30;

        public SecurityKey(InventoryLicenseType type, int numberComputers, string key)
        {
            Type = type;
            NumberComputers = numberComputers;
            NumberDays = DemoDays;
            Key = key;
        }

        public InventoryLicenseType Type { get; private set; }

        public string Key { get; private set; }

        /// <summary>
        /// The most computers the database may hold; -1 means no limit.
        /// </summary>
        public int NumberComputers { get; private set; }

        public int NumberDays { get; private set; }

        public DateTime DateActivation { get; set; }

        public bool Validate()
        {
            return Type == InventoryLicenseType.Demo && DateTime.Now < DateActivation.AddDays(NumberDays);
        }
    }
}
