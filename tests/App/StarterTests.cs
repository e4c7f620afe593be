/*
 * The restart after a change of language: Starter.exe, run from another folder, starts the
 * rentaDor.exe that lies beside it (here a script that leaves a mark).
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace rentaDor.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own empty temporary folder
    /// from the constructor, and Dispose deletes it with everything written into it.
    /// </summary>
    public class StarterTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public StarterTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void StarterStartsTheRentaDorBesideIt()
        {
            var starter = Path.Combine(_folder, "Starter.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Starter.exe"), starter);
            var program = Path.Combine(_folder, "rentaDor.exe");
            // The program here is a shell script, so this test needs a Unix-like host with sh and
            // chmod. The script writes the mark into its own folder, not into the working
            // directory.
            File.WriteAllText(program, "#!/bin/sh\necho started > \"$(dirname \"$0\")/mark\"\n");
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();

            // The working directory is the temp folder rather than _folder, so the starter can
            // only find the program by its own location.
            var run = Process.Start(new ProcessStartInfo(starter) { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() });
            Assert.True(run.WaitForExit(30000));

            var mark = Path.Combine(_folder, "mark");
            // Starter need not wait for the program it starts, so the mark may appear after
            // Starter exits. This loop polls up to 100 times at 100 ms each, about ten seconds.
            for (var i = 0; i < 100 && !File.Exists(mark); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(mark));
        }
    }
}
