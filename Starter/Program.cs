/*
 * Starts rentaDor.exe from this program's folder: the settings panel runs it, then shuts rentaDor
 * down, to restart the program after a change of language.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Starter
{
    internal static class Program
    {
        private static void Main()
        {
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rentaDor.exe"));
        }
    }
}
