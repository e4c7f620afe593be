/*
 * Lists the members of an enum of Settings.Enumerators as items, in value order, each with the
 * member's Description as its StringId and that culture's native name as its Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Settings.Helpers
{
    public class LanguageCollection : IDisposable
    {
        public IEnumerable<NamedStringIdentityItem> GetEnumeratorCollection(string enumName)
        {
            var type = typeof(LanguageCollection).Assembly.GetType("Settings.Enumerators." + enumName, true);
            return Enum.GetValues(type).Cast<object>().OrderBy(Convert.ToInt32).Select(value =>
            {
                var member = type.GetField(Enum.GetName(type, value));
                var cultureName = ((DescriptionAttribute)Attribute.GetCustomAttribute(member, typeof(DescriptionAttribute))).Description;
                return new NamedStringIdentityItem { StringId = cultureName, Name = CultureInfo.GetCultureInfo(cultureName).NativeName };
            }).ToList();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
