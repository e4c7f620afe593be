/*
 * Scans each computer picked in the main window on a background worker and writes what it finds to
 * the inventory repository. For each computer in turn, the worker reads OS and logged-on user data
 * over WMI and walks the registry uninstall keys twice, first with RegistryConnection.Reg64 false
 * and then with it true. The first pass also merges Windows updates from WMI and other updates
 * from the registry. The worker then collects hardware and saves the computer record, its software
 * installations and its hardware. Status texts on each ScanPOInfo are changed through the UI
 * dispatcher, and the constructor's credentials are reused for every WMI and remote registry
 * connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using rentaDor.Helpers.Registry;
using rentaDor.Model;
using Telerik.Windows.Controls;
using System.Collections;
using System.Windows;
using System.Threading;
using DataBaseOperations;
using rentaDor.Data;
using rentaDor.Data.Helpers;
using rentaDor.Data.Implementation;
using rentaDor.Model.Hardware;
using Newtonsoft.Json;
using Application = System.Windows.Application;

namespace rentaDor.ViewModel
{
    /// <summary>
    /// View model behind the scan window; the constructor starts scanning at once, so creating an
    /// instance is what begins a run.
    /// </summary>
    public class WScanPOViewModel : BaseViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Credentials for remote WMI and registry connections; filled only when the constructor
        /// gets exactly three entries, otherwise all stay null.
        /// </summary>
        private string _userName = null;
        private string _password = null;
        private string _domainName = null;
        /// <summary>
        /// Backing field for Computers: one ScanPOInfo per selected computer, holding its status
        /// texts, collected details and program list.
        /// </summary>
        private RangeEnabledObservableCollection<ScanPOInfo> _сomputers;

        public WScanPOViewModel(List<string> par)
        {
            // Handlers are wired and cancellation is enabled before RunWorkerAsync at the end of
            // the constructor; StopScan's CancelAsync depends on WorkerSupportsCancellation being
            // true.
            this._workerScanPO.DoWork += (this._workerScanPO_DoWork);
            this._workerScanPO.RunWorkerCompleted += (this._workerScanPO_RunWorkerCompleted);
            this._workerScanPO.WorkerSupportsCancellation = true;

            // Hides the last window in the application's window collection, the most recently
            // opened one, before the scan begins.
            System.Windows.Application.Current.Windows[System.Windows.Application.Current.Windows.Count - 1].Hide();

            // Entry order is user name, password, domain; a list of any other length leaves all
            // three fields null.
            if (par.Count == 3)
            {
                _userName = par[0];
                _password = par[1];
                _domainName = par[2];
            }

            Computers = new RangeEnabledObservableCollection<ScanPOInfo>();
            // Seeds one row per computer from the static selection in MainWindowViewModel; DoWork
            // iterates this same collection, so it must be filled before RunWorkerAsync is called.
            foreach(string computer in MainWindowViewModel.SelectedComputers)
            {
                Computers.Add(new ScanPOInfo{ComputerName = computer});
            }

            // Runs DoWork on a thread-pool thread; the worker comes back to the UI thread only to
            // change status texts.
            _workerScanPO.RunWorkerAsync();
            // Reports an analytics event for the run.
            Yandex.Metrica.Counter.ReportEvent("Computer inventorisation");
        }

        /// <summary>
        /// Assigning a new collection raises PropertyChanged so bindings pick up the new instance;
        /// added items rely on the collection's own change notifications.
        /// </summary>
        public RangeEnabledObservableCollection<ScanPOInfo> Computers
        {
            get { return _сomputers; }
            set
            {
                _сomputers = value;
                this.OnPropertyChanged("Computers");
            }
        }

        #region PrivateMethod

        /// <summary>
        /// Метод получения MAC-адреса сетевой карты
        /// </summary>
        /// <returns></returns>
        private string GetMacAddress()
        {
            // Takes the physical address of the first interface in enumeration order whose status
            // is Up and stops there. PhysicalAddress.ToString gives the bytes as hex digits with
            // no separators. When no interface is up, the result stays an empty string.
            string sMac = string.Empty;
            //начинаем проходить по интерфейсам
            NetworkInterface[] l_nicInterface = NetworkInterface.GetAllNetworkInterfaces();
            //нас может интересовать только та сетевая карта, которая в текущий момент помечена как используемая
            for (int i = 0; i < l_nicInterface.Length; i++)
            {
                NetworkInterface ni = l_nicInterface[i];
                if (ni.OperationalStatus == OperationalStatus.Up)
                {
                    sMac += ni.GetPhysicalAddress().ToString();
                    break;
                }
            }
            //получаем MAC-адрес
            return sMac;
        }

        /// <summary>
        /// Метод опроса системной информации ПК
        /// </summary>
        /// <param name="thislocalPC"></param>
        /// <param name="computerName"></param>
        /// <returns></returns>
        private ComputerDetails GetCopmuterInfo(bool thislocalpc, string computername)
        {
            // Returns one of three outcomes, and the worker tells them apart: null when the remote
            // WMI connection fails, a ComputerDetails whose ComputerName is the sentinel string
            // when every checked field came back empty, and otherwise a details object filled from
            // Win32_OperatingSystem and Win32_ComputerSystem.
            ComputerDetails result = new ComputerDetails { ComputerName = computername };
            ConnectionOptions oConn = new ConnectionOptions();
            ManagementScope oMs = null;

            // The list index is the OperatingSystemSKU value, so the order of these Add calls must
            // stay as is. For example, SKU 4 reads lstOSType[4], "Enterprise Edition", and SKU 25
            // (0x19) is the last entry.
            List<string> lstOSType = new List<string>();
            lstOSType.Add("Undefined"); //0x0
            lstOSType.Add("Ultimate Edition"); //0x01
            lstOSType.Add("Home Basic Edition"); //0x02
            lstOSType.Add("Home Premium Edition"); //0x03
            lstOSType.Add("Enterprise Edition"); //0x04
            lstOSType.Add("Home Basic N Edition"); //0x05
            lstOSType.Add("Business Edition"); //0x06
            lstOSType.Add("Standard Server Edition"); //0x07
            lstOSType.Add("Datacenter Server Edition"); //0x08
            lstOSType.Add("Small Business Server Edition"); //0x09
            lstOSType.Add("Enterprise Server Edition"); //0x0A
            lstOSType.Add("Starter Edition"); //0x0B
            lstOSType.Add("Datacenter Server Core Edition"); //0x0C
            lstOSType.Add("Standard Server Core Edition"); //0x0D
            lstOSType.Add("Enterprise Server Core Edition"); //0x0E
            lstOSType.Add("Enterprise Server Edition for Itanium-Based Systems"); //0x0F
            lstOSType.Add("Business N Edition"); //0x10
            lstOSType.Add("Web Server Edition"); //0x11
            lstOSType.Add("Cluster Server Edition"); //0x12
            lstOSType.Add("Home Server Edition"); //0x13
            lstOSType.Add("Storage Express Server Edition"); //0x14
            lstOSType.Add("Storage Standard Server Edition"); //0x15
            lstOSType.Add("Storage Workgroup Server Edition"); //0x16
            lstOSType.Add("Storage Enterprise Server Edition"); //0x17
            lstOSType.Add("Server For Small Business Edition"); //0x18
            lstOSType.Add("Small Business Server Premium Edition"); //0x19

            // Only remote computers get a scope with credentials; on the local branch oMs stays
            // null and the searchers below use the default local namespace instead.
            if (!thislocalpc)
            {
                
                oConn.Impersonation = ImpersonationLevel.Impersonate;
                oConn.Authentication = AuthenticationLevel.Default;
                oConn.EnablePrivileges = true;

                oConn.Username = this._domainName + "\\" + this._userName;
                oConn.Password = this._password;

                oMs = new ManagementScope(@"\\" + computername + @"\root\cimv2", oConn);

                try
                {
                    // Connecting explicitly turns an unreachable host or a rejected login into a
                    // null return here, before any query is made.
                    oMs.Connect();
                }
                catch (Exception)
                {
                    return null;
                }

            }

            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
            ManagementObjectSearcher oSearcher = null;

            // The same scope-or-local choice is repeated for each query, because oMs exists only
            // on the remote branch.
            if (!thislocalpc)
                oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            else
                oSearcher = new ManagementObjectSearcher(oQuery);

            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            // Each instance returned overwrites the fields, so if the query yielded more than one
            // object the last one's values would remain.
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                // Caption holds the full OS name as WMI reports it; the worker later uses it with
                // the manufacturer and version to find the OS in the software catalog.
                result.OSManufacturer = GetQueryElement(oReturn, "Manufacturer");
                result.OSName = GetQueryElement(oReturn, "Caption");

                // The SKU arrives as text. Convert.ToInt32 throws on an empty or non-numeric
                // string, and the catch then leaves OSEdition unset. A numeric value outside 0 to
                // 25, such as 48, is also left unset because the range check fails.
                string val = GetQueryElement(oReturn, "OperatingSystemSKU");
                try
                {
                    int intval = Convert.ToInt32(val);
                    if (intval >= 0 && intval <= 25)
                        result.OSEdition = lstOSType[intval];
                }
                catch (Exception)
                {
                }
                
                // CSDVersion is empty on a system without a service pack, since GetQueryElement
                // maps a null property to "".
                result.OSServicePack = GetQueryElement(oReturn, "CSDVersion");
                result.OSBits = GetQueryElement(oReturn, "OSArchitecture");
                result.System_Directory = GetQueryElement(oReturn, "SystemDirectory");
                // OSLanguage and CountryCode are kept as the raw WMI text, not translated to
                // names.
                result.OSLanguage = GetQueryElement(oReturn, "OSLanguage");
                result.CountryCode = GetQueryElement(oReturn, "CountryCode");
                result.OSVersion = GetQueryElement(oReturn, "Version");
            }

            oQuery = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
            oSearcher = null;

            if (!thislocalpc)
                oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            else
                oSearcher = new ManagementObjectSearcher(oQuery);

            oReturnCollection = oSearcher.Get();

            // Only the user name and domain are taken from Win32_ComputerSystem; a null UserName
            // becomes "" through GetQueryElement.
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                result.UserName = GetQueryElement(oReturn, "UserName");
                result.UserDomainName = GetQueryElement(oReturn, "Domain");
            }

            // GetMacAddress reads this machine's interfaces; a remote computer's MAC comes from its
            // first IP-enabled adapter over the same connection, in the same form (hex digits).
            result.MACAddress = thislocalpc ? GetMacAddress() : "";
            if (!thislocalpc)
                foreach (ManagementObject oReturn in new ManagementObjectSearcher(oMs, new ObjectQuery("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = TRUE")).Get())
                    if (result.MACAddress == "")
                        result.MACAddress = GetQueryElement(oReturn, "MACAddress").Replace(":", "");

            // OSBits and MACAddress are left out of this check, so a filled MAC address alone does
            // not count as data. When all ten listed fields are empty, the caller gets only the
            // sentinel name. DoWork shows a no-data status for it and still treats the connection
            // as successful.
            if (string.IsNullOrEmpty(result.OSName) && string.IsNullOrEmpty(result.OSManufacturer) && string.IsNullOrEmpty(result.OSEdition) &&
                string.IsNullOrEmpty(result.OSServicePack) &&
                string.IsNullOrEmpty(result.System_Directory) && string.IsNullOrEmpty(result.OSLanguage) && string.IsNullOrEmpty(result.CountryCode) &&
                string.IsNullOrEmpty(result.OSVersion) && string.IsNullOrEmpty(result.UserName) && string.IsNullOrEmpty(result.UserDomainName))
            {
                return new ComputerDetails {ComputerName = "Херушки"};
            }

            return result;
        }

        /// <summary>
        /// Метод опроса структуры WMI компьютера
        /// </summary>
        /// <param name="q"></param>
        /// <param name="parname"></param>
        /// <returns></returns>
        private string GetQueryElement(ManagementObject q, string parname)
        {
            // Reading the indexer for a property the WMI class does not define throws, so a
            // missing property and a null value both come back as "".
            try
            {
                if (q[parname] != null)
                    return q[parname].ToString();
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
            
        }

        /// <summary>
        /// Метод чтения данных из реестра
        /// </summary>
        /// <param name="SysRegistry"></param>
        /// <param name="subkey"></param>
        /// <param name="valuename"></param>
        /// <param name="valuesenum"></param>
        /// <returns></returns>
        public string GetRegistryValue(RegistryObject SysRegistry, string subkey, string valuename, List<string> valuesenum)
        {
            // Reads a string from HKEY_LOCAL_MACHINE only when valuename appears in the value
            // names already listed for that key, so absent values cost no registry call. The match
            // is exact and case-sensitive. Read errors are swallowed.
            string result = "";

            if (valuesenum.FirstOrDefault(r => r == valuename) != null)
            {
                try
                {
                    result = SysRegistry.GetValue(baseKey.HKEY_LOCAL_MACHINE, subkey, valuename, valueType.STRING);
                }
                catch (Exception)
                {
                }
            }

            // Null and empty results both come back as "", so callers only ever compare against
            // "".
            if (!string.IsNullOrEmpty(result))
                return result;
            else
                return "";
        }

        /// <summary>
        /// Метод определения корректной версии из 4-х розрядного числа VersionInfo. Например: 1.3.5064.10 - 1.3
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static string SetCorrectVersion(string version)
        {
            // Keeps only major.minor of a dotted version: "1.3.5064.10" gives "1.3" and "6.1.7601"
            // gives "6.1". Null or empty input returns "". Text that System.Version cannot parse
            // comes back unchanged, because both branches of the catch append the original string.
            // For example, "5" (Version needs at least two parts) and "v2.0" are returned as
            // given.
            string result = "";
            if (String.IsNullOrEmpty(version))
            {
                return "";
            }
            else
            {
                try
                {
                    Version newversion = new Version(version);
                    // Version accepts two to four numeric parts; build and revision are dropped
                    // here whatever their values.
                    result += newversion.Major + "." + newversion.Minor;
                }
                catch (Exception)
                {
                    if (version.ToLower()[0] == 'v')
                    {
                        result += version;
                    }
                    else
                    {
                        result += version;
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Метод получения списка доп.обновлений из реестра
        /// </summary>
        /// <param name="computerName"></param>
        /// <param name="thisLocalPC"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private List<Program> GetOtherUpdates(string computerName, bool thisLocalPC, string userName, string password, string domainName)
        {
            // Collects updates stored under SOFTWARE\Microsoft\Updates, where each product subkey
            // holds one subkey per update. Only update keys whose name contains "KB" are kept. The
            // tree is read twice, with Reg64 false and then true, and the second pass adds only
            // UpdateIds not seen yet. Any exception ends the whole walk and returns what was
            // gathered so far, so a failure in the second pass keeps the first pass's results.
            RegistryObject reg = null;

            List<Program> programs = new List<Program>();
            string subkey = @"SOFTWARE\Microsoft\Updates";

            try
            {
                // Reg64 is static, so it is set immediately before each RegistryLocal or
                // RegistryRemote is built; on a normal return it is left true.
                RegistryConnection.Reg64 = false;

                if (thisLocalPC)
                {
                    reg = new RegistryLocal();
                }
                else
                {
                    reg = new RegistryRemote(userName, password, domainName, computerName);
                }

                // A null Caption is treated as a failed connection, and the pass is skipped
                // without reporting anything.
                if (reg.Caption != null)
                {
                    foreach (string subsubkey in reg.EnumerateKeys(baseKey.HKEY_LOCAL_MACHINE, subkey))
                    {
                        foreach (string updatesubsubkey in reg.EnumerateKeys(baseKey.HKEY_LOCAL_MACHINE, subkey + @"\" + subsubkey))
                        {
                            // The test is case-sensitive, so a key named "kb123456" is skipped.
                            if (updatesubsubkey.Contains("KB"))
                            {
                                // The name joins the product key and the update key; for example,
                                // product key "ProductA" and update key "KB123456" give "ProductA
                                // (KB123456)".
                                Program program = new Program()
                                {
                                    DisplayName = string.Format("{0} ({1})", subsubkey, updatesubsubkey),
                                };

                                // Value names are listed first so GetRegistryValue can skip
                                // Publisher or Version when the key does not hold them.
                                List<string> valuesnum = new List<string>();
                                foreach (string valuenum in reg.EnumerateValues(baseKey.HKEY_LOCAL_MACHINE, subkey + @"\" + subsubkey + @"\" + updatesubsubkey))
                                {
                                    valuesnum.Add(valuenum);
                                }
                                program.Publisher = GetRegistryValue(reg, subkey + @"\" + subsubkey + @"\" + updatesubsubkey,
                                            "Publisher", valuesnum);
                                program.DisplayVersion = GetRegistryValue(reg, subkey + @"\" + subsubkey + @"\" + updatesubsubkey,
                                            "Version", valuesnum);

                                program.InstallLocation = "";
                                program.UninstallString = "";
                                // UpdateId holds the bare key name. The worker removes duplicate
                                // updates by this field and later sends any UpdateId containing
                                // "KB" to the update catalog lookup.
                                program.UpdateId = updatesubsubkey;

                                // The first pass has no duplicate check, so the same update key
                                // under two product keys gives two entries with the same UpdateId.
                                programs.Add(program);
                            }
                        }
                    }
                }

                // The second pass repeats the walk with the flag set to true and a newly built
                // registry object.
                RegistryConnection.Reg64 = true;
                if (thisLocalPC)
                {
                    reg = new RegistryLocal();
                }
                else
                {
                    reg = new RegistryRemote(userName, password, domainName, computerName);
                }

                if (reg.Caption != null)
                {
                    foreach (string subsubkey in reg.EnumerateKeys(baseKey.HKEY_LOCAL_MACHINE, subkey))
                    {

                        foreach (string updatesubsubkey in reg.EnumerateKeys(baseKey.HKEY_LOCAL_MACHINE, subkey + @"\" + subsubkey))
                        {
                            if (updatesubsubkey.Contains("KB"))
                            {
                                Program newUpdate = new Program()
                                {
                                    DisplayName = string.Format("{0} ({1})", subsubkey, updatesubsubkey),
                                };

                                List<string> valuesnum = new List<string>();
                                foreach (string valuenum in reg.EnumerateValues(baseKey.HKEY_LOCAL_MACHINE, subkey + @"\" + subsubkey + @"\" + updatesubsubkey))
                                {
                                    valuesnum.Add(valuenum);
                                }
                                newUpdate.Publisher = GetRegistryValue(reg, subkey + @"\" + subsubkey + @"\" + updatesubsubkey,
                                            "Publisher", valuesnum);
                                newUpdate.DisplayVersion = GetRegistryValue(reg, subkey + @"\" + subsubkey + @"\" + updatesubsubkey,
                                            "Version", valuesnum);

                                newUpdate.InstallLocation = "";
                                newUpdate.UninstallString = "";
                                newUpdate.UpdateId = updatesubsubkey;

                                // Only this pass removes duplicates, by exact UpdateId. An update
                                // found in both passes appears once, with the product name from
                                // the first pass.
                                if (programs.FirstOrDefault(up => up.UpdateId == newUpdate.UpdateId) == null)
                                {
                                    programs.Add(newUpdate);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return programs;
        }

        /// <summary>
        /// Метод опроса обновлений Windows
        /// </summary>
        /// <param name="computerName"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private List<Program> GetWindowsUpdates(string computerName, bool thisLocalPC, string userName, string password, string domainName)
        {
            // Lists installed updates from Win32_QuickFixEngineering, locally or through a
            // credentialed remote scope built the same way as in GetCopmuterInfo. Returns null
            // when the remote connect fails, which the worker replaces with an empty list using
            // ??. Errors raised by the query after a successful connect are not caught in this
            // method.
            List<Program> programs = new List<Program>();

            ConnectionOptions oConn = new ConnectionOptions();
            ManagementScope oMs = null;

            if (!thisLocalPC)
            {
                oConn.Impersonation = ImpersonationLevel.Impersonate;
                oConn.Authentication = AuthenticationLevel.Default;
                oConn.EnablePrivileges = true;

                oConn.Username = domainName + "\\" + userName;
                oConn.Password = password;

                oMs = new ManagementScope(@"\\" + computerName + @"\root\cimv2", oConn);

                try
                {
                    oMs.Connect();
                }
                catch (Exception)
                {
                    return null;
                }

            }

            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_QuickFixEngineering");
            ManagementObjectSearcher oSearcher = null;

            if (!thisLocalPC)
            {
                oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            }
            else
            {
                oSearcher = new ManagementObjectSearcher(oQuery);
            }

            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            // Each row becomes one Program with a fixed publisher, an empty version and no install
            // or uninstall paths.
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                Program program = new Program();

                // For Description "Security Update" and HotFixID "KB123456", the name reads
                // "Security Update Microsoft Windows (KB123456)".
                program.DisplayName = string.Format("{0} Microsoft Windows ({1})",GetQueryElement(oReturn, "Description"),GetQueryElement(oReturn, "HotFixID")) ;
                program.DisplayVersion = "";
                program.Publisher = "Microsoft Corporation";
                // UpdateId is the HotFixID; the worker adds the entry only if no program already
                // in the computer's list has the same UpdateId.
                program.UpdateId = GetQueryElement(oReturn, "HotFixID");
                program.InstallLocation = "";
                program.UninstallString = "";

                // Rows without a HotFixID are dropped here. With an empty UpdateId they would
                // match the "" UpdateId that ordinary uninstall entries carry, and the worker's
                // check would skip them anyway.
                if (!string.IsNullOrEmpty(program.UpdateId))
                {
                    programs.Add(program);
                }
            }

            return programs;
        }


        #endregion

        #region BackgroundWorker
        /// <summary>
        /// One worker serves the whole run; the constructor starts it once and StopScan cancels it.
        /// </summary>
        BackgroundWorker _workerScanPO = new BackgroundWorker();
        
        /// <summary>
        /// Метод обработки инвентаризации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _workerScanPO_DoWork(object sender, DoWorkEventArgs e)
        {
            // Processes computers one at a time in collection order: OS data, the first registry
            // pass with updates, the second registry pass, hardware, then saving. Cancellation is
            // checked before each computer, before each registry pass and before each uninstall
            // key. A return leaves the current computer unsaved. The start time is taken once, so
            // every computer saved in this run gets it as LastupdateAt.
            DateTime startdatetime = DateTime.Now;

            foreach (var computer in Computers)
            {
                if (_workerScanPO.CancellationPending)
                    return;

                // A case-insensitive match with this machine's name selects the credential-free
                // local WMI and registry paths. A name such as "localhost" or an IP address does
                // not match and takes the remote path.
                bool thisLocalPc = Environment.MachineName.ToUpper() == computer.ComputerName.ToUpper();
                // connectResult turns false only when the OS WMI connection fails. The hardware
                // step is then skipped, but both registry passes still run.
                bool connectResult = true;
                // Invoke runs the change on the UI thread and blocks the worker until it is
                // applied.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    computer.TitleOSResult = Properties.Resources.Message_CollectingData;
                });

                //get OS name
                ComputerDetails _compdetails = GetCopmuterInfo(thisLocalPc, computer.ComputerName);

                if (_compdetails != null)
                {
                    // The sentinel name means WMI answered but returned nothing. Fields are copied
                    // only for real data, with the version shortened by SetCorrectVersion; for
                    // example, "10.0.19045" is stored as "10.0".
                    if (_compdetails.ComputerName != "Херушки")
                    {
                        //result
                        computer.CurrentComputerDetails.ComputerName = _compdetails.ComputerName;
                        computer.CurrentComputerDetails.UserName = _compdetails.UserName;
                        computer.CurrentComputerDetails.UserDomainName = _compdetails.UserDomainName;
                        computer.CurrentComputerDetails.OSManufacturer = _compdetails.OSManufacturer;
                        computer.CurrentComputerDetails.OSName = _compdetails.OSName;
                        computer.CurrentComputerDetails.OSEdition = _compdetails.OSEdition;
                        computer.CurrentComputerDetails.OSServicePack = _compdetails.OSServicePack;
                        computer.CurrentComputerDetails.OSVersion =
                            SetCorrectVersion(_compdetails.OSVersion);
                        computer.CurrentComputerDetails.OSBits = _compdetails.OSBits;
                        computer.CurrentComputerDetails.System_Directory = _compdetails.System_Directory;
                        computer.CurrentComputerDetails.CountryCode = _compdetails.CountryCode;
                        computer.CurrentComputerDetails.OSLanguage = _compdetails.OSLanguage;
                        computer.CurrentComputerDetails.MACAddress = _compdetails.MACAddress;
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // The "1." after the message is literal text appended to the resource
                            // string.
                            computer.TitleOSResult = string.Format("{0}: 1.", Properties.Resources.Message_DataCollect);
                        });
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            computer.TitleOSResult = Properties.Resources.Message_DataCollect;
                        });
                    }
                }
                else
                {
                    connectResult = false;
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // A null result means the WMI connection failed, so the OS status shows
                        // the connection error.
                        computer.TitleOSResult = Properties.Resources.MessageError_ConnectError;
                    });
                }

                // Root of the per-program uninstall entries; each subkey that has a DisplayName
                // becomes one Program, and both registry passes use this path.
                string subkey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                List<string> _subkeys = new List<string>();
                List<string> valuesnum;
                // PO_Count counts records added in the current pass and drives its running status;
                // in the first pass it also counts updates from WMI and
                // SOFTWARE\Microsoft\Updates.
                int PO_Count = 0;

                if (_workerScanPO.CancellationPending)
                    return;

                RegistryObject reg = null;
                Application.Current.Dispatcher.Invoke(() =>
                {
                    computer.TitleReg32Result = Properties.Resources.Message_Connecting;
                });
                // Pauses 200 ms after the connecting status is shown, before the registry object
                // is built.
                Thread.Sleep(200);
                try
                {

                    // Reg64 is static, so it is set just before this pass's registry object is
                    // created.
                    RegistryConnection.Reg64 = false;
                    if (thisLocalPc)
                    {
                        reg = new RegistryLocal();
                    }
                    else
                    {
                        // The remote registry connection receives user, password and domain as
                        // separate arguments.
                        reg = new RegistryRemote(_userName, _password, _domainName, computer.ComputerName);
                    }

                    // A null Caption marks a failed connection; the status shows the error, and
                    // the uninstall-key walk below is skipped.
                    if (reg.Caption == null)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            computer.TitleReg32Result = Properties.Resources.MessageError_ConnectError;
                        });
                    }

                }
                catch (Exception ex)
                {
                    // The exception message itself becomes the 32-bit status text.
                    Application.Current.Dispatcher.Invoke(() => { computer.TitleReg32Result = ex.Message; });
                }

                if (reg != null && reg.Caption != null)
                {
                    // All subkey names are first turned into full paths; the next loop reads each
                    // path and checks for cancellation before each one.
                    foreach (string subsubkey in reg.EnumerateKeys(baseKey.HKEY_LOCAL_MACHINE, subkey))
                    {
                        _subkeys.Add(subkey + @"\" + subsubkey);
                    }
                    
                    foreach (string _fullkey in _subkeys)
                    {

                        if (_workerScanPO.CancellationPending)
                            return;

                        // res and the null check together mean that a key whose values cannot be
                        // listed is skipped instead of ending the pass.
                        bool res = false;
                        valuesnum = new List<string>();
                        ArrayList enumerator = null;
                        try
                        {
                            enumerator =
                            reg.EnumerateValues(baseKey.HKEY_LOCAL_MACHINE, _fullkey);
                            res = true;
                        }
                        catch (Exception)
                        {
                        }

                        if (enumerator != null && res)
                        {
                            foreach (string value in enumerator)
                            {
                                valuesnum.Add(value);
                            }

                            Program newreg = new Program
                            {
                                DisplayName = GetRegistryValue(reg, _fullkey, "DisplayName", valuesnum)
                            };
                            // Entries without a DisplayName are not listed; "" is what
                            // GetRegistryValue returns for an absent value.
                            if (newreg.DisplayName != "")
                            {
                                newreg.DisplayVersion = SetCorrectVersion(GetRegistryValue(reg, _fullkey,
                                    "DisplayVersion",
                                    valuesnum));
                                newreg.Publisher = GetRegistryValue(reg, _fullkey, "Publisher", valuesnum);
                                newreg.InstallLocation = GetRegistryValue(reg, _fullkey, "InstallLocation",
                                    valuesnum);
                                newreg.UninstallString = GetRegistryValue(reg, _fullkey,
                                    "UninstallString",
                                    valuesnum);

                                // Two entries count as duplicates when DisplayName, DisplayVersion
                                // and Publisher all match, ignoring case. Because DisplayVersion
                                // is already cut to major.minor, versions 1.2.100 and 1.2.200 of
                                // the same product from the same publisher count as one entry.
                                if (computer.Programs.FirstOrDefault(r => r.DisplayName.ToLower() == newreg.DisplayName.ToLower() && r.DisplayVersion.ToLower() == newreg.DisplayVersion.ToLower() && r.Publisher.ToLower() == newreg.Publisher.ToLower()) == null)
                                {
                                    // A copy is stored. Its UpdateId is the whole DisplayName only
                                    // when the name contains "KB" and either "Update"
                                    // (case-sensitive) or "service pack" (any case). For example,
                                    // "Security Update for App (KB123456)" gets itself as
                                    // UpdateId, while "App Tools" gets "".
                                    computer.Programs.Add(new Program
                                    {
                                        DisplayName = newreg.DisplayName,
                                        DisplayVersion = newreg.DisplayVersion,
                                        InstallLocation = newreg.InstallLocation,
                                        Publisher = newreg.Publisher,
                                        UninstallString = newreg.UninstallString,
                                        UpdateId = newreg.DisplayName.Contains("KB") && (newreg.DisplayName.Contains("Update") || newreg.DisplayName.ToLower().Contains("service pack")) ? newreg.DisplayName : ""
                                    });
                                    PO_Count++;
                                    // The running status shows the count so far for this pass.
                                    Application.Current.Dispatcher.Invoke(() => { computer.TitleReg32Result = string.Format(Properties.Resources.Message_Inventorisation, PO_Count); });
                                }
                            }
                        }
                    }

                    // Windows updates and registry updates are merged only inside this branch, so
                    // they are skipped when the first registry pass could not connect. Each update
                    // is added only if its UpdateId is not already in the list.
                    var wupdates = GetWindowsUpdates(computer.ComputerName, thisLocalPc, _userName, _password, _domainName);
                    foreach (var update in wupdates ?? new List<Program>())
                    {
                        if (computer.Programs.FirstOrDefault(up => up.UpdateId == update.UpdateId) == null)
                        {
                            computer.Programs.Add(update);

                            PO_Count++;
                            computer.TitleReg32Result = String.Format(Properties.Resources.Message_Inventorisation, PO_Count);
                        }
                    }

                    // GetOtherUpdates always returns a list, never null, so no fallback is needed
                    // here.
                    var oupdates = GetOtherUpdates(computer.ComputerName, thisLocalPc, _userName, _password, _domainName);
                    foreach (var update in oupdates)
                    {
                        if (computer.Programs.FirstOrDefault(up => up.UpdateId == update.UpdateId) == null)
                        {
                            computer.Programs.Add(update);

                            PO_Count++;
                            computer.TitleReg32Result = String.Format(Properties.Resources.Message_Inventorisation, PO_Count);
                        }
                    }

                    //set status
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // The final first-pass status reads the collected-records message followed
                        // by the count; for example, 37 added entries end in ": 37.".
                        computer.TitleReg32Result =
                            string.Format("{0}: {1}.", Properties.Resources.Message_RecordsCollected, PO_Count);
                    });
                }

                // The count is reset so the second pass's status counts only entries first added
                // in that pass; items already found with the same name, version and publisher are
                // not counted again.
                PO_Count = 0;

                if (_workerScanPO.CancellationPending)
                    return;

                try
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        computer.TitleReg64Result = Properties.Resources.Message_Connecting;
                    });
                    Thread.Sleep(100);
                    // Mirrors the first pass with the flag set to true and TitleReg64Result as its
                    // status. Here the whole walk sits inside the try, so any error ends the pass
                    // and shows the exception message. No updates are merged in this pass.
                    RegistryConnection.Reg64 = true;
                    if (thisLocalPc)
                    {
                        reg = new RegistryLocal();
                    }
                    else
                    {
                        reg = new RegistryRemote(_userName, _password, _domainName, computer.ComputerName);
                    }

                    if (reg.Caption == null)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            computer.TitleReg64Result = Properties.Resources.MessageError_ConnectError;
                        });
                    }

                    if (reg.Caption != null)
                    {
                        // A new list, so paths from the first pass are not read again.
                        _subkeys = new List<string>();
                        foreach (string subsubkey in reg.EnumerateKeys(baseKey.HKEY_LOCAL_MACHINE, subkey))
                        {
                            _subkeys.Add(subkey + @"\" + subsubkey);
                        }

                        foreach (string _fullkey in _subkeys)
                        {
                            if (_workerScanPO.CancellationPending)
                                return;

                            bool res = false;
                            valuesnum = new List<string>();
                            ArrayList enumerator = null;
                            try
                            {
                                // Same tolerance as in the first pass: a key whose values cannot
                                // be listed leaves enumerator null and is skipped.
                                enumerator = reg.EnumerateValues(baseKey.HKEY_LOCAL_MACHINE, _fullkey);
                                res = true;
                            }
                            catch (Exception)
                            {
                            }

                            if (enumerator != null && res)
                            {
                                foreach (string value in enumerator)
                                {
                                    valuesnum.Add(value);
                                }

                                Program newreg = new Program
                                {
                                    DisplayName = GetRegistryValue(reg, _fullkey, "DisplayName",
                                        valuesnum)
                                };

                                if (newreg.DisplayName != "")
                                {
                                    newreg.DisplayVersion =
                                        SetCorrectVersion(GetRegistryValue(reg, _fullkey, "DisplayVersion",
                                            valuesnum));
                                    newreg.Publisher = GetRegistryValue(reg, _fullkey, "Publisher", valuesnum);
                                    newreg.InstallLocation = GetRegistryValue(reg, _fullkey, "InstallLocation",
                                        valuesnum);
                                    newreg.UninstallString = GetRegistryValue(reg, _fullkey,
                                        "UninstallString",
                                        valuesnum);

                                    // Same duplicate rule as the first pass, checked against
                                    // everything gathered so far, including updates.
                                    if (computer.Programs.FirstOrDefault(r => r.DisplayName.ToLower() == newreg.DisplayName.ToLower() && r.DisplayVersion.ToLower() == newreg.DisplayVersion.ToLower() && r.Publisher.ToLower() == newreg.Publisher.ToLower()) == null)
                                    {
                                        computer.Programs.Add(new Program
                                        {
                                            DisplayName = newreg.DisplayName,
                                            DisplayVersion = newreg.DisplayVersion,
                                            InstallLocation = newreg.InstallLocation,
                                            Publisher = newreg.Publisher,
                                            UninstallString = newreg.UninstallString,
                                            UpdateId = newreg.DisplayName.Contains("KB") && (newreg.DisplayName.Contains("Update") || newreg.DisplayName.ToLower().Contains("service pack")) ? newreg.DisplayName : ""
                                        });
                                        PO_Count++;
                                        Application.Current.Dispatcher.Invoke(() =>
                                        {
                                            computer.TitleReg64Result = string.Format(Properties.Resources.Message_Inventorisation, PO_Count);
                                        });
                                    }
                                }
                            }
                        }

                        //set status
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // The second-pass status ends in the same "message: N." form as the
                            // first pass.
                            computer.TitleReg64Result =
                            string.Format("{0}: {1}.", Properties.Resources.Message_RecordsCollected,
                                PO_Count);
                        });

                    }
                }
                catch (Exception ex)
                {
                    Application.Current.Dispatcher.Invoke(() => { computer.TitleReg64Result = ex.Message; });
                }

                //get hardware on computer
                IEnumerable<Data.Model.HardwareComputer> allHardware = new List<Data.Model.HardwareComputer>();

                // Hardware is scanned only when the OS query could connect. HardwareScan takes the
                // domain before the user name, unlike the other calls in this method.
                if (connectResult)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        computer.TitleHardwareResult = Properties.Resources.Message_CollectingData;
                    });

                    HardwareScan hardwareScan = new HardwareScan();
                    allHardware = hardwareScan.GetAllHardware(thisLocalPc, computer.ComputerName, _domainName, _userName, _password);

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // The status shows how many hardware entries were returned.
                        computer.TitleHardwareResult = string.Format("{0}: {1}.", Properties.Resources.Message_DataCollect, allHardware.Count());
                    });
                } 
                else
                {
                    computer.TitleHardwareResult = Properties.Resources.MessageError_ConnectError;
                }

                // saveError gathers failures from every save step. It stops none of the later
                // steps; at the end it adds payload logging and the error suffix.
                bool saveError = false;
                // When no programs were collected, for example because both registry passes
                // failed, nothing is saved: neither the computer, its hardware nor the
                // Saving/Saved status suffixes.
                if(computer.Programs.Count > 0){

                // Set before the details are serialized, so the OsInfo and AdditionalInformation
                // JSON both carry this day.month.year hours:minutes:seconds stamp.
                computer.CurrentComputerDetails.LastUpdateTime = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");

                Data.Model.Computer foundComputer = null;
                try
                {
                    Logging.WriteLog(LogTypeEnum.Info, "GetComputerByName");
                    // If the lookup throws, foundComputer stays null and execution falls through
                    // to the create branch.
                    foundComputer = repository.ComputerOperations.GetComputerByName(computer.ComputerName);
                }
                catch (Exception findEx)
                {
                    Logging.WriteLog(LogTypeEnum.Info, "GetComputerByNameError: " + findEx.StackTrace);
                    saveError = true;
                }

                // Either branch must leave foundComputer with a usable Id, because installations
                // and hardware below are linked through it.
                if (foundComputer == null)
                {
                    //add new computer
                    try
                    {
                        Logging.WriteLog(LogTypeEnum.Info, "CreateOrUpdateComputerByName if null");
                        // The new record is written with Id 0 and then read back by name to get
                        // its Id, since this branch ignores the call's return value. OsInfo holds
                        // the whole details object as JSON.
                        repository.ComputerOperations.CreateOrUpdateComputerByName(new Data.Model.Computer
                            {
                                Id = 0,
                                Name = computer.ComputerName,
                                ProcessorType = "",
                                LastupdateAt = startdatetime,
                                AgentStatusId = 0,
                                MACAdress = computer.CurrentComputerDetails.MACAddress,
                                CountryCode = computer.CurrentComputerDetails.CountryCode,
                                OsInfo = JsonConvert.SerializeObject(computer.CurrentComputerDetails),
                                ComputerStatus = 1
                            }, true);

                        foundComputer = repository.ComputerOperations.GetComputerByName(computer.ComputerName);
                    }
                    catch (Exception createEx)
                    {
                        Logging.WriteLog(LogTypeEnum.Info, "CreateOrUpdateComputerByName if null Error: " + createEx.StackTrace);
                        saveError = true;
                    }
                }
                else
                {
                    //update computer
                    try
                    {
                        Logging.WriteLog(LogTypeEnum.Info, "CreateOrUpdateComputerByName if not null");
                        // This branch keeps the found Id and stores the call's return value back
                        // into foundComputer.Id, which then links installations and hardware.
                        foundComputer.Id = repository.ComputerOperations.CreateOrUpdateComputerByName(new Data.Model.Computer
                        {
                            Id = foundComputer.Id,
                            Name = computer.ComputerName,
                            ProcessorType = "",
                            LastupdateAt = startdatetime,
                            AgentStatusId = 0,
                            MACAdress = computer.CurrentComputerDetails.MACAddress,
                            CountryCode = computer.CurrentComputerDetails.CountryCode,
                            OsInfo = JsonConvert.SerializeObject(computer.CurrentComputerDetails),
                            ComputerStatus = 1
                        }, true);
                    }
                    catch (Exception updateEx)
                    {
                        Logging.WriteLog(LogTypeEnum.Info, "CreateOrUpdateComputerByName if not null Error: " + updateEx.StackTrace);
                        saveError = true;
                    }
                }

                // The installation list is rebuilt for each computer. Its first entry stands for
                // the OS, found in the catalog by OS name, manufacturer and shortened version,
                // with the details JSON as AdditionalInformation.
                List<Data.Model.SoftwareInstallation> _installations = new List<Data.Model.SoftwareInstallation>();
                //check os version
                var findSoftLibraryItem = repository.SoftwareLibraryCatalog.GetSoftwareLibraryItem(
                    new SoftLibraryOsItem(computer.CurrentComputerDetails.OSName, computer.CurrentComputerDetails.OSManufacturer, computer.CurrentComputerDetails.OSVersion));
                _installations.Add(new Data.Model.SoftwareInstallation
                    {
                        LastupdateAt = DateTime.Now,
                        ProgramPath = "",
                        UninstallString = "",
                        AdditionalInformation = JsonConvert.SerializeObject(computer.CurrentComputerDetails),
                        SoftwareLibraryId = findSoftLibraryItem.Id,
                        CreatedAt = DateTime.Now
                    });

                //check all programs
                foreach (Model.Program program in computer.Programs)
                {
                    // Each program gets its own catalog lookup; the variable is cleared so no
                    // earlier result carries over.
                    findSoftLibraryItem = null;
                    object findObject = null;

                    // An UpdateId containing "KB" selects the update lookup. This covers WMI
                    // updates, registry update keys, and uninstall entries whose names marked them
                    // as updates. Everything else, including UpdateId "", is looked up as a
                    // product. The test is case-sensitive.
                    if(program.UpdateId.Contains("KB"))
                        findObject = new SoftLibraryUpdateItem(program.DisplayName, program.Publisher, program.DisplayVersion);
                    else
                        findObject = new SoftLibraryProductItem(program.DisplayName, program.Publisher, program.DisplayVersion);

                    // Both item kinds are passed through the ISoftLibraryItem interface, and each
                    // installation links to the returned catalog item's Id.
                    findSoftLibraryItem =
                    repository.SoftwareLibraryCatalog.GetSoftwareLibraryItem((Data.Abstractions.ISoftLibraryItem)findObject);

                    Data.Model.SoftwareInstallation _install = new Data.Model.SoftwareInstallation
                    {
                        LastupdateAt = DateTime.Now,
                        ProgramPath = program.InstallLocation,
                        UninstallString = program.UninstallString,
                        AdditionalInformation = "",
                        SoftwareLibraryId = findSoftLibraryItem.Id,
                        CreatedAt = DateTime.Now
                    };
                    // Program entries follow the OS entry in the order they were collected.
                    _installations.Add(_install);
                }

                try
                {
                    //store all programs installed into the computer
                    Logging.WriteLog(LogTypeEnum.Info, "UpdateAllSoftwareInstallationInComputer");
                    // The complete list, OS entry first, goes to the repository in one call keyed
                    // by the computer's Id.
                    repository.SoftwareInstallationOperations.UpdateAllSoftwareInstallationInComputer(
                        foundComputer.Id, _installations);
                }
                catch (Exception installEx)
                {
                    Logging.WriteLog(LogTypeEnum.Info, "UpdateAllSoftwareInstallationInComputerError: " + installEx.StackTrace);
                    saveError = true;
                }

                //new save hardware
                if (foundComputer != null && allHardware != null && allHardware.Count() > 0)
                {
                    foreach (var hardware in allHardware)
                    {
                        // Each hardware entry is stamped with the computer's Id, which was only
                        // settled after the hardware scan.
                        hardware.ComputerId = foundComputer.Id;
                    }

                    try
                    {
                        Logging.WriteLog(LogTypeEnum.Info, "CreateUpdateComputerHardware");
                        repository.HardwareOperations.CreateUpdateComputerHardware(allHardware);
                    }
                    catch (Exception exHw)
                    {
                        Logging.WriteLog(LogTypeEnum.Info, "CreateUpdateComputerHardwareError: " + exHw.StackTrace);
                        saveError = true;
                    }
                }

                // The statuses are captured once, so both the Saving and Saved suffixes attach to
                // the scan results: the text ends as "<status> <Saved>" rather than "<status>
                // <Saving> <Saved>".
                var tempStatuses = new List<string>{ computer.TitleOSResult, computer.TitleReg32Result, computer.TitleReg64Result, computer.TitleHardwareResult };

                Application.Current.Dispatcher.Invoke(() => {                
                computer.TitleOSResult = tempStatuses[0] + " " + rentaDor.Properties.Resources.Message_Saving;
                computer.TitleReg32Result = tempStatuses[1] + " " + rentaDor.Properties.Resources.Message_Saving;
                computer.TitleReg64Result = tempStatuses[2] + " " + rentaDor.Properties.Resources.Message_Saving;
                computer.TitleHardwareResult = tempStatuses[3] + " " + rentaDor.Properties.Resources.Message_Saving;
                });

                if (saveError)
                {
                    // On any save failure, the installations and hardware are written to the log
                    // at Error level as indented JSON without type names.
                    Logging.WriteLog(LogTypeEnum.Error, JsonConvert.SerializeObject(_installations, Formatting.Indented,
                        new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None, TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple }));
                    // Pauses 100 ms between the two Error log writes.
                    Thread.Sleep(100);
                    Logging.WriteLog(LogTypeEnum.Error, JsonConvert.SerializeObject(allHardware, Formatting.Indented,
                        new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None, TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple }));
                }

                // A save failure shows the database error suffix instead of Saved.
                var saved = saveError ? rentaDor.Properties.Resources.MessageError_ConnectError : rentaDor.Properties.Resources.Message_Saved;
                Application.Current.Dispatcher.Invoke(() => {                
                computer.TitleOSResult = tempStatuses[0] + " " + saved;
                computer.TitleReg32Result = tempStatuses[1] + " " + saved;
                computer.TitleReg64Result = tempStatuses[2] + " " + saved;
                computer.TitleHardwareResult = tempStatuses[3] + " " + saved;
                });
                                    
                }
            }
        }

        /// <summary>
        /// Callback метод сообшения выполнения скрипта
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _workerScanPO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string _status = "";
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }
        #endregion

        /// <summary>
        /// Метод принудительной остановки сканирования
        /// </summary>
        public void StopScan()
        {
            // CancelAsync only sets CancellationPending, so the worker stops at its next check.
            // The computer in progress may still finish some steps, and one interrupted before its
            // save is not saved. The IsBusy check limits the request to a running scan.
            if (_workerScanPO.IsBusy)
            {
                _workerScanPO.CancelAsync();
            }
        }
    }
}
