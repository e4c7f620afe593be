/*
 * Stand-in for the Windows Script Host COM object WScript.Shell (IWshRuntimeLibrary.WshShell),
 * which Windows alone provides. Only what the installer calls: CreateShortcut, and on the shortcut
 * Description, TargetPath and Save. Save writes a real file at the shortcut's path holding its
 * target, not a Windows .lnk. Compiled into Installer.exe (Installer.csproj links this file),
 * because the shortcut must implement the installer's own IWshShortcut type.
 */
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string fullName;

            public WshShortcut(string pathLink)
            {
                fullName = pathLink;
            }

            public string Description { get; set; }

            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllText(fullName, TargetPath);
            }
        }
    }
}
