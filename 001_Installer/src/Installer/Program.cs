/*
 * Starts the WinForms installer window and serves assemblies that the runtime cannot find from
 * resources embedded in this executable. Main hooks AssemblyResolve before it creates
 * FInstaller00, so dependencies that the form first touches can already be loaded from memory.
 * Satellite resource requests get one of two localization DLLs, chosen by
 * FInstaller00.GlobalCulture. Five named dependencies map to fixed resource names, and any other
 * name is left to fail as usual.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using Transliteration;
using Microsoft.Win32;

namespace Installer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The handler is registered before the form is constructed, so assemblies that the
            // form's code needs during construction can already be resolved.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            // Command-line arguments are passed to the form unchanged.
            var frmInstaller = new FInstaller00(args);
            Application.Run(frmInstaller);
        }

        /// <summary>
        /// The runtime calls this only after normal probing fails, and a null return lets that load
        /// fail as it otherwise would.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = args.Name;

            var resourceNames = args.Name.Split(",".ToCharArray());
            var thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            var assemblyName = new AssemblyName(args.Name);
            CultureInfo myci = assemblyName.CultureInfo;
            // For a request such as "Foo.resources, Culture=en-US", this builds
            // "Installer.DllResources.en_US.Foo.resources.dll". The result is used only in the
            // substring test below.
            string path = "Installer.DllResources." + myci.Name.Replace("-", "_") + "." + assemblyName.Name + ".dll";
            // The test is case-sensitive, and the prefix DllResources has a capital R. Only a
            // lowercase "resources" in the culture or the assembly name matches, as in satellite
            // assembly names like "Foo.resources".
            if (path.Contains("resources"))
            {
                // Russian is the default, so any GlobalCulture other than en-US loads the Russian
                // DLL, whichever satellite was requested.
                string resource_path = @"Installer.DllResources.ru.RuLoc.resources.dll";

                switch (FInstaller00.GlobalCulture)
                {
                    case "ru-RU":
                        resource_path = @"Installer.DllResources.ru.RuLoc.resources.dll";
                        break;
                    case "en-US":
                        resource_path = @"Installer.DllResources.en.EnLoc.resources.dll";
                        break;
                    default:
                        break;
                }

                // Assembly.Load(byte[]) loads from memory, so no DLL file has to exist beside the
                // executable.
                using (Stream stream = thisExe.GetManifestResourceStream(resource_path))
                {
                    byte[] data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    return System.Reflection.Assembly.Load(data);
                }
            }

            try
            {
                // The match uses only the simple name, the text before the first comma, so
                // version, culture and key token in the request are ignored.
                switch (resourceNames[0])
                {
                    case "Interop.IWshRuntimeLibrary":
                        using (Stream stream = thisExe.GetManifestResourceStream("Installer.DllResources.Interop.IWshRuntimeLibrary.dll"))
                        {
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);
                            return System.Reflection.Assembly.Load(data);
                        }
                    case "Interop.NetFwTypeLib":
                        using (Stream stream = thisExe.GetManifestResourceStream("Installer.DllResources.Interop.NetFwTypeLib.dll"))
                        {
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);
                            return System.Reflection.Assembly.Load(data);
                        }
                    case "Newtonsoft.Json":
                        using (Stream stream = thisExe.GetManifestResourceStream("Installer.DllResources.Newtonsoft.Json.dll"))
                        {
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);
                            return System.Reflection.Assembly.Load(data);
                        }
                    case "Microsoft.CSharp":
                        using (Stream stream = thisExe.GetManifestResourceStream("Installer.DllResources.Microsoft.CSharp.dll"))
                        {
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);
                            return System.Reflection.Assembly.Load(data);
                        }
                    case "Settings":
                        using (Stream stream = thisExe.GetManifestResourceStream("Installer.DllResources.Settings.dll"))
                        {
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);
                            return System.Reflection.Assembly.Load(data);
                        }
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Names not listed above return null, so the runtime reports its original load
            // failure.
            return null;
        }


    }
}
