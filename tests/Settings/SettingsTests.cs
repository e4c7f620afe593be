/*
 * Tests XmlSerilization<SettingsClass> and LanguageCollection. It covers a full round trip of the
 * settings, the fallback to a fresh SettingsClass when the file is missing or unreadable, and the
 * positions of the language items.
 */
using System;
using System.IO;
using System.Linq;
using Settings;
using Settings.Enumerators;
using Settings.Helpers;
using Xunit;

namespace rentaDor.Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public SettingsTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void ConfigurationRoundTripKeepsValuesAndActivationDate()
        {
            var path = Path.Combine(_folder, "config.xml");
            // Formatted with the current culture; only strings are compared afterwards, so the
            // test does not depend on which culture that is.
            var activation = new DateTime(2026, 3, 4, 5, 6, 7).ToString();
            var xml = new XmlSerilization<SettingsClass>();
            xml.Serialize(new SettingsClass
            {
                Language = Language.En, LastTimeUpdate = "01.02.2026 10:11:12", ChecksUpdate = true,
                ConnectionString = "Server=.;Database=Inv", F1 = Base64Converter.EncodingTo64(activation),
                PortalAddress = "http://127.0.0.1:8080", UpdateAddress = "http://127.0.0.1:8081", Account = "user@example.org",
                CurrentLanguage = new NamedStringIdentityItem { StringId = "en-US" }
            }, path);

            var read = xml.Deserialize(path);

            Assert.Equal(Language.En, read.Language);
            Assert.Equal("01.02.2026 10:11:12", read.LastTimeUpdate);
            Assert.True(read.ChecksUpdate);
            Assert.Equal("Server=.;Database=Inv", read.ConnectionString);
            // F1 holds the activation text base64-encoded and is compared only after decoding.
            Assert.Equal(activation, Base64Converter.DecodeFrom64(read.F1));
            // CurrentLanguage was set before saving but must read back as null, so the serializer
            // does not keep it.
            Assert.Null(read.CurrentLanguage);
            Assert.Equal(new[] { "http://127.0.0.1:8080", "http://127.0.0.1:8081", "user@example.org" }, new[] { read.PortalAddress, read.UpdateAddress, read.Account });
        }

        [Fact]
        public void MissingOrBrokenFileGivesNewSettings()
        {
            var broken = Path.Combine(_folder, "broken.xml");
            // A truncated element makes the XML unreadable; Deserialize is expected to return
            // defaults rather than throw.
            File.WriteAllText(broken, "<SettingsClass><Language>");
            var xml = new XmlSerilization<SettingsClass>();

            foreach (var read in new[] { xml.Deserialize(Path.Combine(_folder, "none.xml")), xml.Deserialize(broken) })
            {
                Assert.Equal(Language.Ru, read.Language);
                Assert.Equal("-", read.LastTimeUpdate);
                Assert.Equal(new[] { "https://app.portal.example", "https://updates.example", null }, new[] { read.PortalAddress, read.UpdateAddress, read.Account });
            }
        }

        [Fact]
        public void LanguageCollectionFollowsLanguageValues()
        {
            using (var languages = new LanguageCollection())
            {
                var items = languages.GetEnumeratorCollection("Language").ToList();

                // Item positions follow the enum's numeric values, so casting a Language value
                // gives the index of its own entry.
                Assert.Equal(Enum.GetValues(typeof(Language)).Length, items.Count);
                Assert.Equal("ru-RU", items[(int)Language.Ru].StringId);
                Assert.Equal("en-US", items[(int)Language.En].StringId);
            }
        }
    }
}
