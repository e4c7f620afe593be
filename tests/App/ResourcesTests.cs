/*
 * The program's texts: every string that rentaDor's strongly typed resource classes name is found
 * in the resources built into rentaDor.exe, with the text the class documents.
 */
using System.Linq;
using System.Reflection;
using Xunit;

namespace rentaDor.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Page only locates rentaDor.exe, the assembly whose embedded resources back the resource
        /// classes.
        /// </summary>
        private static readonly Assembly Program = typeof(rentaDor.Model.Page).Assembly;

        private static string[] Missing(string className)
        {
            // Passing true makes a wrong class name throw instead of yielding an empty list that
            // would pass. A string property whose getter returns null has no text in the built-in
            // resources.
            return Program.GetType(className, true)
                .GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(property => property.PropertyType == typeof(string) && property.GetValue(null) == null)
                .Select(property => property.Name)
                .ToArray();
        }

        [Fact]
        public void EveryResourceKeyHasItsText()
        {
            Assert.Empty(Missing("rentaDor.Properties.Resources"));
            Assert.Empty(Missing("rentaDor.Localization.RadDataFilterResources"));

            var resources = Program.GetType("rentaDor.Properties.Resources", true);
            // Exact texts are compared, so a key that resolves to the wrong text fails even though
            // it is not null.
            Assert.Equal("Компьютеры", resources.GetProperty("BackMenu_Computers", BindingFlags.Static | BindingFlags.Public).GetValue(null));
            Assert.Equal("Сканирование сети завершено.\nПросканировано , найдено , не определено ",
                resources.GetProperty("Message_ScanComplated1", BindingFlags.Static | BindingFlags.Public).GetValue(null));
        }
    }
}
