/*
 * Provides the installer's file, registry, shortcut and configuration operations, many of which
 * report their outcome as a Russian status string instead of throwing. Embedded resources are
 * copied to disk, values and keys under HKEY_LOCAL_MACHINE are written, read and removed, shell
 * shortcuts are created, and directory trees are copied. The agent configuration is written to an
 * XML file and read back into the shared static FInstaller00.DordeRexAgentParam, either from an
 * embedded resource or from a config.xml on disk. Writing and both readers run only when
 * FInstaller00.ProjectName is one of two project constants, and they share element names, with
 * booleans stored as 0 or 1. Static helpers list installed .NET Framework versions from the
 * registry and Base64-encode text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection;
using Microsoft.Win32;
using IWshRuntimeLibrary;
using System.Xml;

namespace Installer
{
    /// <summary>
    /// Holds no fields of its own. Every instance method works only on its arguments and on the
    /// static state of FInstaller00, so one instance can be reused or a new one created per step
    /// with the same results. The resource, registry, shortcut and XML-writing methods catch their
    /// failures and return a message string. Most of these messages begin with "Ошибка".
    /// </summary>
    public class InstallOperations
    {
        /// <summary>
        /// Извлечение объекта из ресурсов сборки
        /// </summary>
        /// <param name="resname"></param>
        /// <param name="filename"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public string ExtractFileFromResources(string resname, string filename, string location)
        {
            #region Извлечение файла из ресурса и запись на диск
            // Declared outside both try blocks so the stream obtained in the first is visible in
            // the second. It stays null when no resource with the given name is embedded in the
            // assembly, which the second block reports separately.
            Stream stream = null; 
            try
            {
                // resname must be the full manifest resource name, which for embedded files is the
                // default namespace followed by the folder path and file name joined with dots, as
                // in the Installer.InstallationFiles prefix that ReadXmlConfig builds.
                stream = this.GetType().Assembly.GetManifestResourceStream(resname);              
            }
            catch (Exception ex)
            {
                // A failure here returns the bare exception text without the "Ошибка" prefix that
                // the other failure paths in this method add. A caller that checks only for the
                // prefix will therefore not recognise this case as an error.
                return ex.Message;
            }
            try
            {
                if (stream != null)
                {
                    bool file_is_exists = false;
                    // Existence is checked before the FileStream is opened. FileMode.Create both
                    // creates a missing file and truncates an existing one, after which the two
                    // cases could no longer be told apart. The flag only selects the wording of
                    // the returned message.
                    file_is_exists = File.Exists(location + filename);
                    // Disposing the reader also closes the resource stream it wraps, so the stream
                    // is released when this block ends even if the explicit Close calls below are
                    // never reached.
                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        // location and filename are joined by plain concatenation, so location
                        // must already end with a path separator: "C:\Agent\" plus "agent.exe"
                        // gives C:\Agent\agent.exe, while "C:\Agent" would give C:\Agentagent.exe.
                        // The target directory must already exist; if it is missing, the
                        // constructor throws and the outer catch returns the error text.
                        using (FileStream fs = new FileStream(location + filename, FileMode.Create))
                        {
                            using (BinaryWriter writer = new BinaryWriter(fs))
                            {
                                // The buffer is sized from the resource stream's Length, so the
                                // whole resource is held in memory at once and written with a
                                // single Write. For example, a 2 MB resource needs a 2 MB array.
                                byte[] bindata = new byte[stream.Length];
                                stream.Read(bindata, 0, bindata.Length);
                                writer.Write(bindata);
                                reader.Close();
                                writer.Close();
                                stream.Close();
                            }
                        }
                    }
                    
                    string return__text = "";
                    // The message says "перезаписан" (overwritten) when a file of this name
                    // existed before extraction and "создан" (created) otherwise, with the file
                    // name inserted in either case.
                    if (file_is_exists)
                    {
                        return__text = "Файл " + filename + " перезаписан";
                    }
                    else
                    {
                        return__text = "Файл " + filename + " создан";
                    }
                    return return__text;
                }
                else
                {
                    // Reached when GetManifestResourceStream returned null, meaning no resource
                    // with exactly this name is embedded. Nothing is written to disk in that case.
                    return "Ошибка: Не найден файл ресурса...";
                }
            }
            catch(Exception ex)
            {
                // Covers failures while creating, writing or closing the target file, such as a
                // missing directory or denied access. Because FileMode.Create has already made the
                // file by the time writing starts, a failure during writing can leave an empty or
                // partial file on disk.
                return "Ошибка:" + ex.Message;
            }
            #endregion
        }
        /// <summary>
        /// Получаем ресурсы из сборки
        /// </summary>
        /// <param name="resources"></param>
        /// <param name="ctls"></param>
        public static void applyResources(ComponentResourceManager resources, Control.ControlCollection ctls)
        {
            // Walks the control tree depth-first. Each control gets its localized properties under
            // its own Name, then all of its children are processed before the next sibling.
            // Passing a form's Controls collection therefore refreshes every nested control, not
            // just the top level.
            foreach (Control ctl in ctls)
            {
                // ApplyResources looks up entries whose keys start with the given object name,
                // such as "buttonOk.Text". A control with no matching entries keeps its current
                // property values.
                resources.ApplyResources(ctl, ctl.Name);
                applyResources(resources, ctl.Controls);
            }
        }
        /// <summary>
        /// Writes one value under HKEY_LOCAL_MACHINE\SubKeyName, replacing any existing value of
        /// the same name. The registry type follows the .NET type of Value: a string becomes REG_SZ
        /// and an int becomes REG_DWORD. Writing under HKLM needs administrative rights, and a
        /// refusal comes back as an "Ошибка: " string instead of an exception.
        /// </summary>
        public string WriteRegistryValue(string SubKeyName, string ValueName, object Value)
        {
            try
            {
                RegistryKey rk_key = Registry.LocalMachine;
                // CreateSubKey opens the key for writing if it exists and otherwise creates it
                // together with any missing parent keys. The using block releases the handle as
                // soon as the value is set.
                using (RegistryKey sk_key = rk_key.CreateSubKey(SubKeyName))
                {
                    // An empty ValueName writes the key's default (unnamed) value.
                    sk_key.SetValue(ValueName, Value);
                }

                return "Добавение параметра " + ValueName;

            }
            catch (Exception ex)
            {
               return "Ошибка: " + ex.Message;
            }
        }
        public string ReadRegistryValue(string SubKeyName, string ValueName)
        {
            // Starts empty and is returned only after a successful read. An empty result therefore
            // means the stored value itself converted to an empty string.
            string RegValueName = "";
            try
            {
                RegistryKey rk_key = Registry.LocalMachine;
                using (RegistryKey sk_key = rk_key.OpenSubKey(SubKeyName))
                {
                    // The key is opened read-only. OpenSubKey returns null when the key is absent,
                    // and GetValue returns null when the value is absent; either null makes this
                    // line throw, so the caller receives "Ошибка: " plus the exception text. A
                    // REG_DWORD of 5 comes back as "5", but a REG_MULTI_SZ comes back as
                    // "System.String[]" rather than its contents.
                    RegValueName = sk_key.GetValue(ValueName).ToString();
                }
                return RegValueName;
            }
            catch (Exception ex)
            {
                return "Ошибка: " + ex.Message;
            }
        }
        public string DeleteRegistryValue(string SubKeyName, string ValueName)
        {
            try
            {
                RegistryKey rk_key = Registry.LocalMachine;
                // CreateSubKey is used because DeleteValue needs a key opened for writing. When
                // the key does not exist, it is created empty, and the deletion that follows ends
                // in the "Нет записи" result below.
                using (RegistryKey sk_key = rk_key.CreateSubKey(SubKeyName))
                {
                    sk_key.DeleteValue(ValueName);
                }
                return "Запись удалена.";
            }
            catch (ArgumentException)
            {
                // DeleteValue without a second argument throws ArgumentException when the value is
                // absent. That case is reported as "Нет записи" instead of an error, while other
                // failures such as missing rights go to the general handler below.
                return "Нет записи";
            }
            catch (Exception ex)
            {
                return "Ошибка: " + ex.Message;
            }
        }
        public string DeleteRegistryKey(string SubKeyName)
        {
            try
            {
                RegistryKey rk_key = Registry.LocalMachine;
                // DeleteSubKeyTree removes the key together with all of its subkeys and values in
                // one call. SubKeyName is relative to HKEY_LOCAL_MACHINE, so "SOFTWARE\Vendor\App"
                // removes only that branch. A key that does not exist throws, so deleting the same
                // key a second time returns an error string instead of "OK".
                rk_key.DeleteSubKeyTree(SubKeyName);
                return "OK";
            }
            catch (Exception ex)
            {
                return "Ошибка: " + ex.Message;
            }
        }

        /// <summary>
        /// Создание ярлыка на рабочем столе пользователя.
        /// </summary>
        /// <param name="location">Расположение, откуда запускается программа. 
        ///                        Важно для вызывания exe файла и будет использоваться для нахождения иконки.</param>
        /// <param name="exename">Имя запускаемого файла</param>
        /// <param name="lnkname">Имя ярлыка (без расширения)</param>
        /// <param name="type">0 - Рабочий стол, 1 - Пункт меню Пуск -> Программы</param>
        public string CreateShortCut(string location, string exename, string lnkname, int type)
        {
            try
            {
                // WshShell is the Windows Script Host COM object from IWshRuntimeLibrary.
                // CreateShortcut below only builds the shortcut object in memory; nothing reaches
                // the disk until Save is called.
                WshShell wshShell = new WshShell();

                string full_lnkname = "";
                // type 0 selects the current user's desktop. Every other value, not only 1, takes
                // the Start menu branch.
                if (type == 0)
                {
                    // The desktop path is the current user's, so with lnkname "Agent" the result
                    // is <user desktop>\Agent.lnk.
                    full_lnkname = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", lnkname);
                }
                else
                {
                    // The Start menu path is built under CommonApplicationData, the all-users data
                    // folder (usually C:\ProgramData). For lnkname "Agent" this gives
                    // C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Agent\Agent.lnk, a
                    // shortcut inside a folder named after itself. This method does not create
                    // that folder, so it has to exist before Save runs.
                    full_lnkname = string.Format(@"{1}\Microsoft\Windows\Start Menu\Programs\{0}\{0}.lnk", lnkname, System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                }
                IWshShortcut shortcut =
                  (IWshShortcut)wshShell.CreateShortcut(full_lnkname);

                shortcut.Description = string.Format("Ярлык для {0}", lnkname);
                // The target is location plus exename concatenated, so location must end with a
                // separator, just as in ExtractFileFromResources. No working directory, arguments
                // or icon are set, so the shell uses its defaults for them.
                shortcut.TargetPath = location + exename;
                // Save writes the .lnk file and replaces an existing shortcut of the same name.
                // Writing into the all-users Start menu folder needs administrative rights.
                shortcut.Save();
                return "Создан ярлык на рабочем столе";

            }
            catch(Exception ex)
            {
                // COM and file-system failures, such as a missing target folder or denied access,
                // arrive here and are returned as text.
                return "Ошибка: " + ex.Message;
            } 
            
        }
        /// <summary>
        /// Копирование всех файлов в папке в другую папку
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        /// <returns></returns>
        public bool DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            // A missing source is reported as false before anything is created at the destination.
            // Every other failure, such as denied access, a locked file or an overlong path,
            // propagates as an exception, because nothing in this method catches.
            if (!dir.Exists)
            {
                return false;
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                // CreateDirectory also creates any missing parent folders, so destDirName may be
                // several levels below an existing folder.
                Directory.CreateDirectory(destDirName);
            }
            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string tempPath = Path.Combine(destDirName, file.Name);
                // The true argument overwrites same-named files in the destination. Files that
                // exist only in the destination are left in place, so the result is a merge of the
                // two trees, not a mirror of the source.
                file.CopyTo(tempPath, true);
            }

            // If copying subdirectories, copy them and their contents to nwe location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string tempPath = Path.Combine(destDirName, subdir.Name);
                    // Each subdirectory recurses with the same flag, so the whole tree is copied.
                    // Example: source C:\a holds f.txt and sub\g.txt, destination is D:\b; the
                    // result is D:\b\f.txt and D:\b\sub\g.txt. With copySubDirs false, only f.txt
                    // would be copied.
                    DirectoryCopy(subdir.FullName, tempPath, copySubDirs);
                }
            }

            // true means the source existed and every copy completed. A copy that stops partway
            // never returns false; it throws instead.
            return true;
        }
        #region Запись и чтение конфигурационного файла
        /// <summary>
        /// Запись конфигурационного файла для программы dordeRex-Agent в xml
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public string WriteXmlAgentConfig(string file_name, DordeRexAgentParamClass config, int typeconfig)
        {
            // Set on both the success path and the failure path, then returned once after the try
            // block.
            string return__text;
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "    ";
                settings.NewLineChars = "\n";
                // These settings give four-space indentation, "\n" line breaks and no <?xml ...?>
                // declaration, so the file begins directly with the <config> element.
                settings.OmitXmlDeclaration = true;
                // XmlWriter.Create creates file_name or truncates an existing file of that name.
                // The file stays open until Close below.
                XmlWriter writer = XmlWriter.Create(file_name, settings);

                writer.WriteStartElement("config");
                // Only the two agent project types get any settings. For any other ProjectName the
                // file is still written, but it holds just an empty config element. These element
                // names are the ones both readers below match on, so renaming a field on one side
                // requires renaming it on the other.
                if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE || FInstaller00.ProjectName == FInstaller00.ITMANAGENT)
                {
                    // WriteElementString escapes characters such as < and & in the text, so values
                    // like URLs with query strings come back unchanged through InnerText when
                    // read.
                    writer.WriteElementString("AgentId", config.AgentId);
                    writer.WriteElementString("UserAccount", config.UserAccount);
                    writer.WriteElementString("AuthorizationUrl", config.AuthorizationUrl);
                    writer.WriteElementString("AgentAuthorizationComplited", config.AgentAuthorizationComplited);
                    writer.WriteElementString("UpdateType", config.UpdateType);
                    writer.WriteElementString("WelcomeWindowNotShow", config.WelcomeWindowNotShow);
                    // Booleans are stored as 0 or 1 through Convert.ToInt32, which is the form the
                    // readers turn back into bool with Convert.ToBoolean(Convert.ToInt32(...)).
                    // For example, true is written as <SysScanerEnabled>1</SysScanerEnabled>.
                    writer.WriteElementString("SysScanerEnabled", Convert.ToInt32(config.SysScanerEnabled).ToString());
                    writer.WriteElementString("RegScanerEnabled", Convert.ToInt32(config.RegScanerEnabled).ToString());
                    writer.WriteElementString("ExeScanerEnabled", Convert.ToInt32(config.ExeScanerEnabled).ToString());
                    writer.WriteElementString("HardwareScanerEnabled", Convert.ToInt32(config.HardwareScanerEnabled).ToString());
                    writer.WriteElementString("UserScanerEnabled", Convert.ToInt32(config.UserScanerEnabled).ToString());
                    // Integer settings are written with ToString(), which yields plain digits such
                    // as 2 that the readers parse back with Convert.ToInt32.
                    writer.WriteElementString("WriteType", config.WriteType.ToString());
                    writer.WriteElementString("SavePath", config.SavePath);
                    writer.WriteElementString("RunType", config.RunType.ToString());
                    writer.WriteElementString("AllProcessScan", Convert.ToInt32(config.AllProcessScan).ToString());
                    // The interval settings are kept as strings and written unchanged; the readers
                    // copy them back as text without parsing.
                    writer.WriteElementString("AllProcessScanWriteInterval", config.AllProcessScanWriteInterval);
                    writer.WriteElementString("ActiveProcessScan", Convert.ToInt32(config.ActiveProcessScan).ToString());
                    writer.WriteElementString("ActiveProcessScanWriteInterval", config.ActiveProcessScanWriteInterval);
                    writer.WriteElementString("PCScanType", config.PCScanType.ToString());
                    // PCScanWritePar01 to 03 are parsed back as integers, while PCScanWritePar04
                    // is read back as raw text. All four are written with ToString() here, but
                    // only the first three must hold digits to be read back.
                    writer.WriteElementString("PCScanWritePar01", config.PCScanWritePar01.ToString());
                    writer.WriteElementString("PCScanWritePar02", config.PCScanWritePar02.ToString());
                    writer.WriteElementString("PCScanWritePar03", config.PCScanWritePar03.ToString());
                    writer.WriteElementString("PCScanWritePar04", config.PCScanWritePar04.ToString());
                    writer.WriteElementString("DaysInStorage", config.DaysInStorage.ToString());
                    writer.WriteElementString("TcpServerEnabled", Convert.ToInt32(config.TcpServerEnabled).ToString());
                    writer.WriteElementString("WebServerEnabled", Convert.ToInt32(config.WebServerEnabled).ToString());
                    writer.WriteElementString("WebServerInterval", config.WebServerInterval.ToString());
                    writer.WriteElementString("WebServerUrl", config.WebServerUrl);
                }
                // WriteEndElement closes <config>, and Flush followed by Close pushes the buffered
                // output to disk and releases the file. The success message is therefore produced
                // only after the file is complete.
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
                return__text = "Конфигурационный файл записан.";

            }
            catch (Exception ex)
            {
                // Any failure, such as a missing folder or denied access, is returned as text.
                // Because the file was created or truncated at the start, it may exist at that
                // point in an empty or partly written form.
                return__text = "Ошибка: " + ex.Message;
            }
            return return__text;
        }
        /// <summary>
        /// Чтение XML-Конфигурационного файла Агента в встроенном ресурсе
        /// </summary>
        /// <param name="ResourceName"></param>
        public void ReadXmlConfig(string ResourceName)
        {
            // Like the writer, this does nothing unless the current project is one of the two
            // agent types; otherwise FInstaller00.DordeRexAgentParam is left as it was.
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE || FInstaller00.ProjectName == FInstaller00.ITMANAGENT)
            {
                int a = 0;
                XmlDocument xdoc = new XmlDocument();
                // ResourceName selects a folder under InstallationFiles. For example, "Agent"
                // gives the manifest name Installer.InstallationFiles.Agent.config.xml.
                string namespXml = string.Format(@"Installer.InstallationFiles.{0}.config.xml", ResourceName);
                using (Stream istrm = Assembly.GetExecutingAssembly().GetManifestResourceStream(@namespXml))
                {
                    // No try block surrounds the load or the conversions below. Malformed XML, or
                    // non-numeric text in an integer or flag setting, therefore throws to the
                    // caller, possibly after some fields have already been updated.
                    xdoc.Load(istrm);
                    // Only direct children of the root element are examined, and the root's own
                    // name is not checked. Names are matched exactly and case-sensitively, and
                    // unknown names are ignored. Fields without an element keep their previous
                    // values, so the shared object acts as a set of defaults that the file
                    // overlays. If a name appears twice, the later element wins.
                    foreach (XmlNode xNode in xdoc.DocumentElement.ChildNodes)
                    {
                        if (xNode.Name == "AgentId")
                        {
                            FInstaller00.DordeRexAgentParam.AgentId = xNode.InnerText;
                            a += 1;
                        }
                        else
                        {
                            if (xNode.Name == "UserAccount")
                            {
                                FInstaller00.DordeRexAgentParam.UserAccount = xNode.InnerText;
                                a += 1;
                            }
                            if (xNode.Name == "AuthorizationUrl")
                            {
                                FInstaller00.DordeRexAgentParam.AuthorizationUrl = xNode.InnerText;
                                a += 1;
                            }
                            else
                            {
                                if (xNode.Name == "AgentAuthorizationComplited")
                                {
                                    FInstaller00.DordeRexAgentParam.AgentAuthorizationComplited = xNode.InnerText;
                                    a += 1;
                                }
                                else
                                {
                                    if (xNode.Name == "UpdateType")
                                    {
                                        FInstaller00.DordeRexAgentParam.UpdateType = xNode.InnerText;
                                        a += 1;
                                    }
                                    else
                                    {
                                        if (xNode.Name == "WelcomeWindowNotShow")
                                        {
                                            FInstaller00.DordeRexAgentParam.WelcomeWindowNotShow = xNode.InnerText;
                                            a += 1;
                                        }
                                        else
                                        {
                                            if (xNode.Name == "SysScanerEnabled")
                                            {
                                                // Flags are parsed as integers first and then
                                                // converted, so "0" gives false and any other
                                                // integer, such as "1" or "2", gives true. Text like
                                                // "true" throws FormatException in Convert.ToInt32.
                                                FInstaller00.DordeRexAgentParam.SysScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                a += 1;
                                            }
                                            else
                                            {
                                                if (xNode.Name == "RegScanerEnabled")
                                                {
                                                    FInstaller00.DordeRexAgentParam.RegScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                    a += 1;
                                                }
                                                else
                                                {
                                                    if (xNode.Name == "ExeScanerEnabled")
                                                    {
                                                        FInstaller00.DordeRexAgentParam.ExeScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                        a += 1;
                                                    }
                                                    else
                                                    {
                                                        if (xNode.Name == "HardwareScanerEnabled")
                                                        {
                                                            FInstaller00.DordeRexAgentParam.HardwareScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                            a += 1;
                                                        }
                                                        else
                                                        {
                                                            if (xNode.Name == "UserScanerEnabled")
                                                            {
                                                                FInstaller00.DordeRexAgentParam.UserScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                a += 1;
                                                            }
                                                            else
                                                            {
                                                                if (xNode.Name == "WriteType")
                                                                {
                                                                    // Convert.ToInt32 accepts surrounding whitespace and
                                                                    // a sign but no decimal part: "3" gives 3, "3.5"
                                                                    // throws, and an empty element (InnerText "") throws
                                                                    // FormatException as well.
                                                                    FInstaller00.DordeRexAgentParam.WriteType = Convert.ToInt32(xNode.InnerText);
                                                                    a += 1;
                                                                }
                                                                else
                                                                {
                                                                    if (xNode.Name == "SavePath")
                                                                    {
                                                                        FInstaller00.DordeRexAgentParam.SavePath = xNode.InnerText;
                                                                        a += 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (xNode.Name == "RunType")
                                                                        {
                                                                            FInstaller00.DordeRexAgentParam.RunType = Convert.ToInt32(xNode.InnerText);
                                                                            a += 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (xNode.Name == "AllProcessScan")
                                                                            {
                                                                                FInstaller00.DordeRexAgentParam.AllProcessScan = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                a += 1;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (xNode.Name == "AllProcessScanWriteInterval")
                                                                                {
                                                                                    FInstaller00.DordeRexAgentParam.AllProcessScanWriteInterval = xNode.InnerText;
                                                                                    a += 1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (xNode.Name == "ActiveProcessScan")
                                                                                    {
                                                                                        FInstaller00.DordeRexAgentParam.ActiveProcessScan = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                        a += 1;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (xNode.Name == "ActiveProcessScanWriteInterval")
                                                                                        {
                                                                                            FInstaller00.DordeRexAgentParam.ActiveProcessScanWriteInterval = xNode.InnerText;
                                                                                            a += 1;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (xNode.Name == "PCScanType")
                                                                                            {
                                                                                                FInstaller00.DordeRexAgentParam.PCScanType = Convert.ToInt32(xNode.InnerText);
                                                                                                a += 1;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (xNode.Name == "PCScanWritePar01")
                                                                                                {
                                                                                                    FInstaller00.DordeRexAgentParam.PCScanWritePar01 = Convert.ToInt32(xNode.InnerText);
                                                                                                    a += 1;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (xNode.Name == "PCScanWritePar02")
                                                                                                    {
                                                                                                        FInstaller00.DordeRexAgentParam.PCScanWritePar02 = Convert.ToInt32(xNode.InnerText);
                                                                                                        a += 1;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (xNode.Name == "PCScanWritePar03")
                                                                                                        {
                                                                                                            FInstaller00.DordeRexAgentParam.PCScanWritePar03 = Convert.ToInt32(xNode.InnerText);
                                                                                                            a += 1;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (xNode.Name == "PCScanWritePar04")
                                                                                                            {
                                                                                                                // PCScanWritePar04 is copied as text without
                                                                                                                // parsing, unlike the three PCScanWritePar settings
                                                                                                                // before it.
                                                                                                                FInstaller00.DordeRexAgentParam.PCScanWritePar04 = xNode.InnerText;
                                                                                                                a += 1;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (xNode.Name == "DaysInStorage")
                                                                                                                {
                                                                                                                    FInstaller00.DordeRexAgentParam.DaysInStorage = Convert.ToInt32(xNode.InnerText);
                                                                                                                    a += 1;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (xNode.Name == "TcpServerEnabled")
                                                                                                                    {
                                                                                                                        FInstaller00.DordeRexAgentParam.TcpServerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                                                        a += 1;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (xNode.Name == "WebServerEnabled")
                                                                                                                        {
                                                                                                                            FInstaller00.DordeRexAgentParam.WebServerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                                                            a += 1;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if (xNode.Name == "WebServerInterval")
                                                                                                                            {
                                                                                                                                FInstaller00.DordeRexAgentParam.WebServerInterval = Convert.ToInt32(xNode.InnerText);
                                                                                                                                a += 1;
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // WebServerUrl is the last name checked. A child
                                                                                                                                // element that matches none of the names passes
                                                                                                                                // through the whole chain with no effect.
                                                                                                                                if (xNode.Name == "WebServerUrl")
                                                                                                                                {
                                                                                                                                    FInstaller00.DordeRexAgentParam.WebServerUrl = xNode.InnerText;
                                                                                                                                    a += 1;
                                                                                                                                }

                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Чтение конфигурационного файла XML для dordeRex-Agent
        /// </summary>
        /// <param name="FileDir"></param>
        public void ReadXmlConfigFile(string FileDir)
        {
            // Reads the same element names into the same shared object as ReadXmlConfig, but from
            // a config.xml file on disk instead of an embedded resource.
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE || FInstaller00.ProjectName == FInstaller00.ITMANAGENT)
            {
                int a = 0;
                XmlDocument xdoc = new XmlDocument();
                // FileDir is joined to "config.xml" by concatenation, so it must end with a
                // separator: "C:\Agent\" reads C:\Agent\config.xml.
                if (Directory.Exists(FileDir))
                {
                    // When the folder or the file is missing, the method returns without touching
                    // the shared parameters and without signalling anything. A caller that needs
                    // to know must check for the file itself.
                    if (File.Exists(FileDir + "config.xml"))
                    {
                        // Load(string) parses the whole file and then releases it, so the file is
                        // not left locked. Parsing and conversion errors propagate to the caller,
                        // as in ReadXmlConfig.
                        xdoc.Load(FileDir + "config.xml");
                        foreach (XmlNode xNode in xdoc.DocumentElement.ChildNodes)
                        {
                            if (xNode.Name == "AgentId")
                            {
                                FInstaller00.DordeRexAgentParam.AgentId = xNode.InnerText;
                                a += 1;
                            }
                            else
                            {
                                if (xNode.Name == "UserAccount")
                                {
                                    FInstaller00.DordeRexAgentParam.UserAccount = xNode.InnerText;
                                    a += 1;
                                }
                                if (xNode.Name == "AuthorizationUrl")
                                {
                                    FInstaller00.DordeRexAgentParam.AuthorizationUrl = xNode.InnerText;
                                    a += 1;
                                }
                                else
                                {
                                    if (xNode.Name == "AgentAuthorizationComplited")
                                    {
                                        FInstaller00.DordeRexAgentParam.AgentAuthorizationComplited = xNode.InnerText;
                                        a += 1;
                                    }
                                    else
                                    {
                                        if (xNode.Name == "UpdateType")
                                        {
                                            FInstaller00.DordeRexAgentParam.UpdateType = xNode.InnerText;
                                            a += 1;
                                        }
                                        else
                                        {
                                            // Unlike the resource reader, this branch takes
                                            // WelcomeWindowNotShow only when
                                            // DordeRexAgentParam.ProjectName, not
                                            // FInstaller00.ProjectName, equals the online project
                                            // constant. For any other value the element matches
                                            // nothing further down and the field keeps its
                                            // previous value. The parameter object's ProjectName
                                            // must therefore be set before this call for the
                                            // element to be read.
                                            if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE && xNode.Name == "WelcomeWindowNotShow")
                                            {
                                                FInstaller00.DordeRexAgentParam.WelcomeWindowNotShow = xNode.InnerText;
                                                a += 1;
                                            }
                                            else
                                            {
                                                if (xNode.Name == "SysScanerEnabled")
                                                {
                                                    FInstaller00.DordeRexAgentParam.SysScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                    a += 1;
                                                }
                                                else
                                                {
                                                    if (xNode.Name == "RegScanerEnabled")
                                                    {
                                                        FInstaller00.DordeRexAgentParam.RegScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                        a += 1;
                                                    }
                                                    else
                                                    {
                                                        if (xNode.Name == "ExeScanerEnabled")
                                                        {
                                                            FInstaller00.DordeRexAgentParam.ExeScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                            a += 1;
                                                        }
                                                        else
                                                        {
                                                            if (xNode.Name == "HardwareScanerEnabled")
                                                            {
                                                                FInstaller00.DordeRexAgentParam.HardwareScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                a += 1;
                                                            }
                                                            else
                                                            {
                                                                if (xNode.Name == "UserScanerEnabled")
                                                                {
                                                                    FInstaller00.DordeRexAgentParam.UserScanerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                    a += 1;
                                                                }
                                                                else
                                                                {
                                                                    if (xNode.Name == "WriteType")
                                                                    {
                                                                        FInstaller00.DordeRexAgentParam.WriteType = Convert.ToInt32(xNode.InnerText);
                                                                        a += 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (xNode.Name == "SavePath")
                                                                        {
                                                                            FInstaller00.DordeRexAgentParam.SavePath = xNode.InnerText;
                                                                            a += 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (xNode.Name == "RunType")
                                                                            {
                                                                                FInstaller00.DordeRexAgentParam.RunType = Convert.ToInt32(xNode.InnerText);
                                                                                a += 1;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (xNode.Name == "AllProcessScan")
                                                                                {
                                                                                    FInstaller00.DordeRexAgentParam.AllProcessScan = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                    a += 1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (xNode.Name == "AllProcessScanWriteInterval")
                                                                                    {
                                                                                        FInstaller00.DordeRexAgentParam.AllProcessScanWriteInterval = xNode.InnerText;
                                                                                        a += 1;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (xNode.Name == "ActiveProcessScan")
                                                                                        {
                                                                                            FInstaller00.DordeRexAgentParam.ActiveProcessScan = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                            a += 1;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (xNode.Name == "ActiveProcessScanWriteInterval")
                                                                                            {
                                                                                                FInstaller00.DordeRexAgentParam.ActiveProcessScanWriteInterval = xNode.InnerText;
                                                                                                a += 1;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (xNode.Name == "PCScanType")
                                                                                                {
                                                                                                    FInstaller00.DordeRexAgentParam.PCScanType = Convert.ToInt32(xNode.InnerText);
                                                                                                    a += 1;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (xNode.Name == "PCScanWritePar01")
                                                                                                    {
                                                                                                        FInstaller00.DordeRexAgentParam.PCScanWritePar01 = Convert.ToInt32(xNode.InnerText);
                                                                                                        a += 1;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (xNode.Name == "PCScanWritePar02")
                                                                                                        {
                                                                                                            FInstaller00.DordeRexAgentParam.PCScanWritePar02 = Convert.ToInt32(xNode.InnerText);
                                                                                                            a += 1;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (xNode.Name == "PCScanWritePar03")
                                                                                                            {
                                                                                                                FInstaller00.DordeRexAgentParam.PCScanWritePar03 = Convert.ToInt32(xNode.InnerText);
                                                                                                                a += 1;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (xNode.Name == "PCScanWritePar04")
                                                                                                                {
                                                                                                                    FInstaller00.DordeRexAgentParam.PCScanWritePar04 = xNode.InnerText;
                                                                                                                    a += 1;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (xNode.Name == "DaysInStorage")
                                                                                                                    {
                                                                                                                        FInstaller00.DordeRexAgentParam.DaysInStorage = Convert.ToInt32(xNode.InnerText);
                                                                                                                        a += 1;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (xNode.Name == "TcpServerEnabled")
                                                                                                                        {
                                                                                                                            FInstaller00.DordeRexAgentParam.TcpServerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                                                            a += 1;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if (xNode.Name == "WebServerEnabled")
                                                                                                                            {
                                                                                                                                FInstaller00.DordeRexAgentParam.WebServerEnabled = Convert.ToBoolean(Convert.ToInt32(xNode.InnerText));
                                                                                                                                a += 1;
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if (xNode.Name == "WebServerInterval")
                                                                                                                                {
                                                                                                                                    FInstaller00.DordeRexAgentParam.WebServerInterval = Convert.ToInt32(xNode.InnerText);
                                                                                                                                    a += 1;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (xNode.Name == "WebServerUrl")
                                                                                                                                    {
                                                                                                                                        FInstaller00.DordeRexAgentParam.WebServerUrl = xNode.InnerText;
                                                                                                                                        a += 1;
                                                                                                                                    }

                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Запись и чтение конфигурационного файла
        #region Кодирование в 64-формат
        /// <summary>
        /// Encodes the text as UTF-8 bytes and then as standard Base64. For example, "abc" becomes
        /// the bytes 61 62 63 (hex) and then "YWJj"; each Cyrillic letter takes two bytes before
        /// encoding. An empty string gives an empty result. A null argument makes GetBytes throw
        /// ArgumentNullException, which is not caught.
        /// </summary>
        public static string EncodingTo64(string toEncode)
        {
            Encoding System_Encoding = Encoding.UTF8;
            byte[] toEncodeAsBytes = System_Encoding.GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }
        #endregion Кодирование в 64-формат
        /// <summary>
        /// Проверка и получение список установленных версий .Net Framework
        /// </summary>
        /// <returns></returns>
        public static Collection<System.Version> InstalledDotNetVersions()
        {
            // Holds distinct versions in the order they are first found. That order comes from the
            // registry's subkey enumeration, not from comparing version numbers.
            Collection<Version> Versions = new Collection<Version>();

            // The NDP key is opened with write access, which throws a security exception for a
            // caller without write rights under HKLM rather than returning null. A key that is
            // simply absent gives null, and the method then returns an empty collection.
            RegistryKey installedVersions = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP", true);
            // .NET 1-4
            if (installedVersions != null)
            {
                // Subkey names here are version keys such as "v2.0.50727", "v3.5" or "v4". Any
                // other subkeys go through the same checks and count only if they carry Install =
                // 1.
                string[] versionNames = installedVersions.GetSubKeyNames();

                // version is the key name on versions 1 through 4
                foreach (string versionName in versionNames)
                {
                    using (RegistryKey versionKey = installedVersions.OpenSubKey(versionName))
                    {
                        // Each version key is checked three times: on itself, then on its optional
                        // Client subkey, then on its optional Full subkey. For .NET 4 and later
                        // the Install and Version values live in those subkeys. GetDotNetVersion
                        // ignores a null key, so absent subkeys need no test here.
                        GetDotNetVersion(versionKey, versionName, Versions);
                        using (RegistryKey clientKey = versionKey.OpenSubKey("Client"))
                        {
                            GetDotNetVersion(clientKey, versionName, Versions);
                        }
                        using (RegistryKey fullKey = versionKey.OpenSubKey("Full"))
                        {
                            GetDotNetVersion(fullKey, versionName, Versions);
                        }
                    }
                }
                // Close releases the NDP key handle; the per-version keys and their subkeys are
                // released by their using blocks.
                installedVersions.Close();
            }
            return Versions;
        }
        /// <summary>
        /// Определение версии .NET Framework
        /// </summary>
        /// <param name="parentKey"></param>
        /// <param name="subVersionName"></param>
        /// <param name="versions"></param>
        private static void GetDotNetVersion(RegistryKey parentKey, string subVersionName, Collection<Version> versions)
        {
            // OpenSubKey returns null for an absent Client or Full subkey, and this early return
            // lets the caller pass that null straight through.
            if (parentKey == null)
            {
                return;
            }

            // Convert.ToString turns a missing value (null) into an empty string and a REG_DWORD
            // of 1 into "1". Only keys whose Install value is 1 count as installed.
            string install = Convert.ToString(parentKey.GetValue("Install"));
            if (install == "1")
            {
                // The Version value, when present, gives the full number, such as "3.5.30729".
                string versionAsString = Convert.ToString(parentKey.GetValue("Version"));

                if (String.IsNullOrEmpty(versionAsString))
                {
                    // Convert .NET 4 and 4.5, etc.
                    if (subVersionName.StartsWith("v"))
                    {
                        // Without a Version value, the key name is used instead, dropping a
                        // leading "v": "v3.5" becomes "3.5".
                        versionAsString = subVersionName.Substring(1);
                    }
                    else
                    {
                        versionAsString = subVersionName;
                    }
                }

                // The Version constructor needs at least a major and a minor part. "3.5" parses,
                // but a single-number name such as "4" throws ArgumentException, which neither
                // this method nor its caller catches.
                Version version = new Version(versionAsString);

                // Version compares by value, so the same number found on both a version key and
                // its Full subkey is added only once. However, 4.8 and 4.8.0 count as different
                // entries, because the first has no build part.
                if (!versions.Contains(version))
                {
                    versions.Add(version);
                }
            }
        }
        #region Установка прав доступа к файлу
        /// <summary>
        /// Установка прав доступа к файлу
        /// </summary>
        /// <param name="filename"></param>
        public void SetFileAccessControl(string filename)
        {
            // Creates a new Settings.Helpers.SetAccessControl for each call and disposes it right
            // after use. The rights that get applied are decided by that helper.
            using (var setAccessControl = new Settings.Helpers.SetAccessControl())
                setAccessControl.SetFileAccessControl(filename);
        }
        /// <summary>
        /// Установка прав доступа к папке
        /// </summary>
        /// <param name="dirname"></param>
        public void SetDirAccessControl(string dirname)
        {
            // Same pattern for a directory: a fresh helper per call, disposed afterwards, with
            // dirname passed through unchanged.
            using (var setAccessControl = new Settings.Helpers.SetAccessControl())
                setAccessControl.SetDirectoryAccessControl(dirname);
        }
        #endregion Установка прав доступа к файлу
    }
}
