/*
 * Each test drives Installer.exe through one of its command-line modes (silent install, update,
 * delete, AutoUpdateInventory) and then inspects what it left: payload files under the temporary
 * programs folder, values.xml files in the registry tree, config.xml in the program data folder,
 * and the shortcut files. The constructor seeds the registry before any run. Start launches the
 * process with the isolated environment, Run waits for it and requires exit code 0, and Value
 * reads one registry value back. Dispose deletes the temporary folder, plus only those shared
 * folders that were absent when the test began.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using Settings;
using Settings.Enumerators;
using Settings.Helpers;
using Xunit;

namespace rentaDor.Tests
{
    /// <summary>
    /// Runs Installer.exe as its user would, in a Mono process of its own whose registry
    /// (MONO_REGISTRY_PATH), home folder and install path lie in a temporary folder, so none of it
    /// reaches the other tests. Mono puts the program data and Start-menu folders under /usr/share;
    /// what a test makes there is removed after it.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        private static readonly string Name = Installer.FInstaller00.RENTADOR;
        /// <summary>
        /// Backslashes become slashes and the trailing separator is dropped, so
        /// Path.GetDirectoryName below yields this folder's parent rather than the folder itself.
        /// </summary>
        private static readonly string ProgramData = Installer.FInstaller00.PROGRAMDATAPATH.Replace('\\', '/').TrimEnd('/');
        private static readonly string StartMenu = "/usr/share/Microsoft/Windows/Start Menu/Programs/" + Name;
        /// <summary>
        /// Parents come before children. Dispose keeps this order and checks each folder just
        /// before deleting it, so a child already removed with its parent is skipped.
        /// </summary>
        private static readonly string[] Shared = { Path.GetDirectoryName(ProgramData), "/usr/share/Microsoft", ProgramData, StartMenu };

        /// <summary>
        /// Field initializers run for each test instance before its install, so this records which
        /// shared folders the test itself is going to create.
        /// </summary>
        private readonly string[] created = Shared.Where(d => !Directory.Exists(d)).ToArray();
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;

        public InstallerTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "home", "Desktop"));
            var root = bin;
            // Climbs from the build output until a folder holds rentaDor.sln; the seed script is
            // found relative to that solution root.
            while (!File.Exists(Path.Combine(root, "rentaDor.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            // The script writes the starting registry under Registry, including the net framework
            // setup key that WithoutDotNet45InTheRegistryNothingIsInstalled deletes. Waiting
            // ensures it is complete before any test starts the installer.
            using (var seed = Process.Start("sh", string.Format("\"{0}/stubs/registry/seed-dotnet-key.sh\" \"{1}\"", root, Registry)))
            {
                seed.WaitForExit();
            }
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
            foreach (var dir in created.Where(Directory.Exists))
            {
                Directory.Delete(dir, true);
            }
        }

        private string Registry => Path.Combine(folder, "registry");

        private string Keys => Path.Combine(Registry, "LocalMachine/software/microsoft/windows/currentversion");

        private string UninstallKey => Path.Combine(Keys, "uninstall", (Name + Installer.FInstaller00.REDACTION).ToLower(), "values.xml");

        /// <summary>The install folder as the installer writes it, and as Mono's IOMAP finds it.</summary>
        private string Location => Path.Combine(folder, "programs") + "\\" + Name + "\\";

        private string Installed(string file) => Path.Combine(folder, "programs", Name, file);

        private Process Start(string arguments)
        {
            // UseShellExecute must be false for EnvironmentVariables to take effect; the three
            // variables point the child's path mapping, registry and home (with its Desktop) at
            // this test's setup.
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", Path.Combine(bin, "Installer.exe"), arguments)) { UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registry;
            info.EnvironmentVariables["HOME"] = Path.Combine(folder, "home");
            return Process.Start(info);
        }

        private void Run(string arguments)
        {
            using (var installer = Start(arguments))
            {
                // A hung installer is killed before the assert, so a failed test leaves no process
                // running. The tests that expect a failed install still require exit code 0.
                bool finished = installer.WaitForExit(60000);
                if (!finished)
                {
                    installer.Kill();
                }
                Assert.True(finished, "the installer did not finish: " + arguments);
                Assert.Equal(0, installer.ExitCode);
            }
        }

        /// <summary>
        /// The whole option list is passed as one quoted argument; StartUp:'1' goes with the
        /// Run-key entry the first test expects.
        /// </summary>
        private void Install() => Run(string.Format("\"SilentInstall:'install', InstallPath:'{0}', StartUp:'1'\"", Path.Combine(folder, "programs")));

        /// <summary>
        /// Returns null when the key's values.xml is absent or has no value of that name, which is
        /// how the removal tests detect a deleted value. Two values with one name would make
        /// SingleOrDefault throw.
        /// </summary>
        private static string Value(string values, string name) =>
            File.Exists(values) ? XDocument.Load(values).Root.Elements("value").Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).SingleOrDefault() : null;

        /// <summary>
        /// A byte-for-byte match with the build output's Settings.dll is how the update tests see
        /// that the damaged copy was replaced.
        /// </summary>
        private void AssertSettingsDllIsTheBuiltOne() =>
            Assert.Equal(File.ReadAllBytes(Path.Combine(bin, "Settings.dll")), File.ReadAllBytes(Installed("Settings.dll")));

        [Fact]
        public void SilentInstallCopiesPayloadWritesConfigRegistryAndShortcuts()
        {
            Install();

            foreach (var file in new[] { "rentaDor.exe", "rentaDor.exe.config", "EntityFramework.dll", "EntityFramework.SqlServer.dll", "DotNetZip.dll", "Newtonsoft.Json.dll", "Uninstall.exe",
                                         "ru/rentaDor.resources.dll", "ru-RU/rentaDor.Data.resources.dll", "ru-RU/rentaDor.resources.dll", "en-US/rentaDor.resources.dll", "components/vcredist_x86.exe" })
            {
                Assert.True(File.Exists(Installed(file)), file);
            }
            AssertSettingsDllIsTheBuiltOne();
            Assert.Equal("3.0.0.0", FileVersionInfo.GetVersionInfo(Installed("rentaDor.exe")).FileVersion);
            // The satellite assembly is loaded from the installed file's bytes, so the English
            // string really comes from the installed copy.
            var english = Assembly.Load(File.ReadAllBytes(Installed("en-US/rentaDor.resources.dll")));
            using (var texts = new ResourceSet(english.GetManifestResourceStream("rentaDor.Properties.Resources.en-US.resources")))
            {
                Assert.Equal("Save", texts.GetString("Control_Save"));
            }
            // A new install leaves config.xml with the same defaults SettingsTests expects for a
            // missing file: Ru and "-".
            var config = new XmlSerilization<SettingsClass>().Deserialize(Path.Combine(ProgramData, "config.xml"));
            Assert.Equal(Language.Ru, config.Language);
            Assert.Equal("-", config.LastTimeUpdate);
            Assert.Equal(Name + " Standard", Value(UninstallKey, "DisplayName"));
            Assert.Equal("3.0.0.0", Value(UninstallKey, "DisplayVersion"));
            Assert.Equal(Location, Value(UninstallKey, "InstallLocation"));
            // The uninstall command carries the install language as its switch, here /ru-RU; the
            // update test below relies on it.
            Assert.Equal("\"" + Location + "Uninstall.exe\" /ru-RU", Value(UninstallKey, "UninstallString"));
            Assert.Equal("\"" + Location + "rentaDor.exe\"", Value(Path.Combine(Keys, "run/values.xml"), Name + " Standard"));
            // In this setup a shortcut is a text file holding its target path, so both shortcuts
            // are compared as text.
            Assert.Equal(Location + "rentaDor.exe", File.ReadAllText(Path.Combine(folder, "home", "Desktop", Name + ".lnk")));
            Assert.Equal(Location + "rentaDor.exe", File.ReadAllText(Path.Combine(StartMenu, Name + ".lnk")));
        }

        [Fact]
        public void SilentUpdateRestoresFilesInTheLanguageOfTheUninstallString()
        {
            Install();
            // The damaged Settings.dll gives the update something to restore. Switching /ru-RU to
            // /en-US shows whether the language is taken from the uninstall string.
            File.WriteAllText(Installed("Settings.dll"), "damaged");
            File.WriteAllText(UninstallKey, File.ReadAllText(UninstallKey).Replace("/ru-RU", "/en-US"));

            // No InstallPath is given; the asserts show the update still finds the existing
            // install and keeps the /en-US switch.
            Run("\"SilentInstall:'update'\"");

            AssertSettingsDllIsTheBuiltOne();
            Assert.Equal("\"" + Location + "Uninstall.exe\" /en-US", Value(UninstallKey, "UninstallString"));
        }

        [Fact]
        public void AutoUpdateInventoryUpdatesTheInstalledCopy()
        {
            Install();
            File.WriteAllText(Installed("Settings.dll"), "damaged");

            Run("AutoUpdateInventory");

            AssertSettingsDllIsTheBuiltOne();
        }

        [Fact]
        public void SilentDeleteRemovesFilesRegistryAndShortcutsButKeepsSettings()
        {
            Install();

            Run("\"SilentInstall:'delete'\"");

            Assert.False(Directory.Exists(Installed("")));
            Assert.Null(Value(UninstallKey, "InstallLocation"));
            Assert.Null(Value(Path.Combine(Keys, "run/values.xml"), Name + " Standard"));
            Assert.False(File.Exists(Path.Combine(folder, "home", "Desktop", Name + ".lnk")));
            Assert.False(Directory.Exists(StartMenu));
            Assert.True(File.Exists(Path.Combine(ProgramData, "config.xml")));
        }

        [Fact]
        public void WithoutDotNet45InTheRegistryNothingIsInstalled()
        {
            Directory.Delete(Path.Combine(Registry, "LocalMachine/software/microsoft/net framework setup"), true);

            using (var installer = Start(string.Format("\"SilentInstall:'install', InstallPath:'{0}'\"", Path.Combine(folder, "programs"))))
            {
                // Without the framework key, the installer is expected to still be running after 8
                // seconds. It is killed, and it then must have installed and registered nothing.
                Assert.False(installer.WaitForExit(8000));
                installer.Kill();
            }

            Assert.False(Directory.Exists(Installed("")));
            Assert.Null(Value(UninstallKey, "InstallLocation"));
        }

        [Fact]
        public void InstallFolderThatCannotBeMadeLeavesNothingRegistered()
        {
            // A plain file at the programs path makes creating the install folder below it fail;
            // Install still requires exit code 0.
            File.WriteAllText(Path.Combine(folder, "programs"), "a file where the install folder goes");

            Install();

            Assert.Null(Value(UninstallKey, "InstallLocation"));
            Assert.False(File.Exists(Path.Combine(folder, "home", "Desktop", Name + ".lnk")));
        }

        [Fact]
        public void AFileThatCannotBeExtractedLeavesNothingRegistered()
        {
            // A folder standing where rentaDor.exe goes makes writing that file fail during
            // extraction.
            Directory.CreateDirectory(Installed("rentaDor.exe"));

            Install();

            Assert.Null(Value(UninstallKey, "InstallLocation"));
            Assert.Null(Value(Path.Combine(Keys, "run/values.xml"), Name + " Standard"));
            Assert.False(File.Exists(Path.Combine(folder, "home", "Desktop", Name + ".lnk")));
        }
    }
}
