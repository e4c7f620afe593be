/*
 * Reads one field of the operating-system details a computer record keeps as JSON (a serialised
 * ComputerDetails). "OSPublisher" is the system's manufacturer. A missing record, field or value
 * gives "".
 */
using System;
using Newtonsoft.Json.Linq;

namespace rentaDor.Helpers
{
    public static class JsonDataParser
    {
        public static string ParseOsInfo(string json, string key)
        {
            try
            {
                var value = JObject.Parse(json)[key == "OSPublisher" ? "OSManufacturer" : key];
                return value == null || value.Type == JTokenType.Null ? "" : value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
