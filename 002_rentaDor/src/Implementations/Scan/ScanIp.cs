/*
 * Pings one IPv4 address or a range, then reverse-resolves the addresses that replied and lists
 * the resulting host names. It skips any name that matches a network printer and marks each
 * computer as present or absent in the inventory database. WorkerOnDoWork drives both stages on
 * the background worker: ping replies arrive in Ping_completed, which fills PingOk, and DNS
 * answers arrive in ProcessDnsResults, which adds rows to DataCollection on the UI thread and
 * saves them. Both stages share the instances counter under @lock to know when all outstanding
 * requests have finished. They also share result, resultsuccess and totalcount for progress
 * messages.
 */
using rentaDor.Data;
using rentaDor.Model;
using rentaDor.ViewModel;
using rentaDor.ViewModel.ScanNetSettingsPanel;
using ScanOperations.Abstractions.BaseClass;
using Settings.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace rentaDor.Implementations.Scan
{
    public class ScanIp : ScannerBase<ScanNetInfo>
    {
        /// <summary>
        /// Number the current stage counts toward: first the addresses to ping, then the number of
        /// successful replies during name resolution.
        /// </summary>
        private int totalcount;
        private rentaDor.Data.Abstractions.IDataRepository _repository;
        /// <summary>
        /// Ping objects of the current batch; refilled with 1000 entries per batch and emptied by
        /// DestroyPingers.
        /// </summary>
        private List<Ping> pingers = new List<Ping>();
        /// <summary>
        /// Addresses that answered, filled by Ping_completed and used as the input of the DNS
        /// stage.
        /// </summary>
        private List<string> PingOk = new List<string>();
        /// <summary>
        /// Names of network printers found through WMI; a resolved host name contained in any of
        /// them is skipped.
        /// </summary>
        private List<string> printers = new List<string>();

        /// <summary>
        /// Matches Dns.GetHostEntry so GetReverseDNS can run it through BeginInvoke and wait with a
        /// timeout.
        /// </summary>
        private delegate IPHostEntry GetHostEntryHandler(string ip);

        /// <summary>
        /// Ip00 to Ip03 are the start address octets as text; Ip12 and Ip13 are the third and
        /// fourth octets of the end address, whose first two octets are taken from the start.
        /// scanNetType 0 scans one address and 1 a range; any other value builds no addresses.
        /// </summary>
        public ScanIp(string ip00, string ip01, string ip02, string ip03, string ip12, string ip13, int scanNetType, string directoryToSave)
        {
            Ip00 = ip00;
            Ip01 = ip01;
            Ip02 = ip02;
            Ip03 = ip03;
            Ip12 = ip12;
            Ip13 = ip13;
            ScanNetType = scanNetType;
            SaveDirectory = directoryToSave;
        }

        private void Ping_completed(object s, PingCompletedEventArgs e)
        {
            lock (@lock)
            {
                instances--;

                if (e.Reply != null && e.Reply.Status == IPStatus.Success)
                {
                    PingOk.Add(string.Format("{0}", e.Reply.Address.ToString()));
                    resultsuccess++;
                }

                result++;
                if (ScanNetType == 1)
                {
                    if ((WorkerMessage != null))
                        WorkerMessage(0, result, totalcount, resultsuccess);
                }

            }
        }

        private void CreatePingers(int cnt)
        {
            for (int i = 0; i < cnt; i++)
            {
                Ping p = new Ping();
                p.PingCompleted += Ping_completed;
                pingers.Add(p);
            }
        }

        private void DestroyPingers()
        {
            foreach (Ping p in pingers)
            {
                p.PingCompleted -= Ping_completed;
                p.Dispose();
            }
            pingers.Clear();
        }

        private int instances = 0;
        private object @lock = new object();
        /// <summary>
        /// Computer names loaded by InitDataInDb, used only to decide the yes/no in-database mark.
        /// </summary>
        private List<ScanNetInfo> DataCollectionInBD { get; set; }
        private string Ip13 { get; set; }
        private string Ip12 { get; set; }
        private string Ip03 { get; set; }
        private string Ip02 { get; set; }
        private string Ip01 { get; set; }
        private string Ip00 { get; set; }
        private int ScanNetType { get; set; }

        /// <summary>
        /// Resolves ip with Dns.GetHostEntry on a delegate thread and waits at most timeout
        /// milliseconds. The result is the host name cut at its first dot and upper-cased, e.g.
        /// pc01.example.local gives PC01; a name whose first dot is at position 0 is only
        /// upper-cased. An empty ip, a timeout or any exception gives an empty string.
        /// </summary>
        private string GetReverseDNS(string ip, int timeout)
        {
            if (ip == string.Empty) return string.Empty;

            try
            {
                GetHostEntryHandler callback = Dns.GetHostEntry;
                IAsyncResult result = callback.BeginInvoke(ip, null, null);

                if (result.AsyncWaitHandle.WaitOne(timeout, false))
                {
                    string hostName = callback.EndInvoke(result).HostName.ToString();

                    if (hostName.IndexOf('.') > 0)
                    {
                        return hostName = hostName.Substring(0, hostName.IndexOf('.')).ToUpper();
                    }
                    else
                    {
                        return hostName = hostName.ToUpper();
                    }
                }
                else
                {
                    return string.Empty; // We timed out.
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Callback for each Dns.BeginGetHostEntry started in WorkerOnDoWork. The answer is
        /// shortened the same way as in GetReverseDNS, dropped if empty or contained in a network
        /// printer name, and otherwise added once to DataCollection on the UI thread; each new row
        /// saves the whole collection and rebuilds the filter.
        /// </summary>
        private void ProcessDnsResults(IAsyncResult ar)
        {
            try
            {
                IPHostEntry host = Dns.EndGetHostEntry(ar);

                var nameip = host.HostName.ToString();
                if (nameip.IndexOf('.') > 0)
                {
                    nameip = nameip.Substring(0, nameip.IndexOf('.')).ToUpper();
                }
                else
                {
                    nameip = nameip.ToUpper();
                }

                if (nameip != "")
                {
                    var findded = printers.FirstOrDefault(r => r.Contains(nameip));
                    if (findded == null)
                    {
                        // The lock is held while Dispatcher.Invoke waits for the UI thread, so the
                        // duplicate check and the add run for one callback at a time.
                        lock (@lock)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                // Skips names already listed, since several addresses can resolve
                                // to the same host.
                                if (DataCollection.FirstOrDefault(r => r.ComputerName == nameip) == null)
                                {
                                    string computerInDb = Properties.Resources.Message_No;

                                    if (DataCollectionInBD.FirstOrDefault(r => r.ComputerName == nameip) != null)
                                    {
                                        computerInDb = Properties.Resources.Message_Yes;
                                    }

                                    
                                    DataCollection.Add(new ScanNetInfo(false, nameip, computerInDb));

                                    if (AddItemAction != null) AddItemAction();

                                    SaveData();
                                    CreateFilter(GetFilterDictionary(DataCollection));

                                    // In this stage resultsuccess counts new computers added, not
                                    // replies.
                                    resultsuccess++;
                                }
                            }
                            ));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Runs even when resolution failed and the exception was swallowed, so instances still
            // drops and the final wait loop in WorkerOnDoWork can finish.
            lock (@lock)
            {
                instances--;
                result++;
                if (ScanNetType == 1)
                {
                    if ((WorkerMessage != null))
                        WorkerMessage(1, result, totalcount, resultsuccess);
                }
            }
        }

        /// <summary>
        /// Only the computer name is filled; the deferred query runs when AddRange enumerates it.
        /// </summary>
        protected override void InitDataInDb()
        {
            var computers = _repository.ComputerOperations.Computers.Select(computer => new ScanNetInfo
            {
                ComputerName = computer.Name
            });


            DataCollectionInBD = new List<ScanNetInfo>();
            DataCollectionInBD.AddRange(computers);
        }

        /// <summary>
        /// Two stages: ping every address in batches, then reverse-resolve every address that
        /// replied. On success Result holds four strings: ping time, number of replies, resolution
        /// time and number of listed computers. If IsWork turns false the method returns early and
        /// Result stays unset.
        /// </summary>
        protected override void WorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            InitDataInDb();

            if (BeforeStart != null)
                BeforeStart();

            Thread.Sleep(50);

            PingOk.Clear();
            printers.Clear();
            pingers.Clear();

            try
            {
                // Installed printers with Network true supply names for the printer filter. Errors
                // from one printer or from the whole query are ignored, leaving the list partial
                // or empty.
                using (ManagementObjectSearcher searcher2 = new System.Management.ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_Printer"))
                using (ManagementObjectCollection printersColilection = searcher2.Get())
                foreach (ManagementBaseObject printer in printersColilection)
                {
                    try
                    {
                        if ((bool)printer["Network"])
                        {
                            string name = printer["Name"].ToString();
                            if (!string.IsNullOrEmpty(name))
                                printers.Add(printer["Name"].ToString());
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            List<string> stringAddressList = new List<string>();
            List<int> ip0 = new List<int>();
            List<int> ip1 = new List<int>();

            List<string> result_scan = new List<string>() { "", "", "", "" };

            // Invoke runs synchronously on the UI thread, so the address list is complete before
            // the next step. Convert.ToInt32 throws on text that is not a number.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ip0.Add(Convert.ToInt32(Ip00));
                ip0.Add(Convert.ToInt32(Ip01));
                ip0.Add(Convert.ToInt32(Ip02));
                ip0.Add(Convert.ToInt32(Ip03));

                if (ScanNetType == 1)
                {
                    ip1.Add(Convert.ToInt32(Ip00));
                    ip1.Add(Convert.ToInt32(Ip01));
                    ip1.Add(Convert.ToInt32(Ip12));
                    ip1.Add(Convert.ToInt32(Ip13));

                    // The end reuses the start's first two octets, so the two outer loops run once
                    // each and only the third octet varies.
                    for (var a1 = ip0[0]; a1 <= ip1[0]; a1++)
                        for (var aa1 = ip0[1]; aa1 <= ip1[1]; aa1++)
                            for (var aaa1 = ip0[2]; aaa1 <= ip1[2]; aaa1++)
                            {
                                int aaa10 = 0;
                                int aaa11 = 0;
                                if (aaa1 == ip0[2] && aaa1 == ip1[2])
                                {
                                    aaa10 = ip0[3];
                                    aaa11 = ip1[3];
                                }
                                if (aaa1 == ip0[2] && aaa1 != ip1[2])
                                {
                                    aaa10 = ip0[3];
                                    aaa11 = 255;
                                }

                                if (aaa1 != ip0[2] && aaa1 == ip1[2])
                                {
                                    aaa10 = 0;
                                    aaa11 = ip1[3];
                                }

                                if (aaa1 != ip0[2] && aaa1 != ip1[2])
                                {
                                    aaa10 = 0;
                                    aaa11 = 255;
                                }

                                for (var aaaa1 = aaa10; aaaa1 <= aaa11; aaaa1++)
                                    stringAddressList.Add(a1 + "." + aa1 + "." + aaa1 + "." + aaaa1);
                            }
                }
                else if (ScanNetType == 0)
                {
                    stringAddressList.Add(ip0[0] + "." + ip0[1] + "." + ip0[2] + "." + ip0[3]);
                }
            }
            ));

            result = 0;
            resultsuccess = 0;

            totalcount = stringAddressList.Count;

            ResultNullAction();

            // Each ping uses ttl 5 and the don't-fragment flag, a 32-byte ASCII payload and waits
            // timeOut milliseconds.
            PingOptions ttloptions = new PingOptions(ttl, true);
            ASCIIEncoding encoding = new ASCIIEncoding();
            var bufc = encoding.GetBytes("................................");

            SpinWait spinWait = new SpinWait();

            var st = Stopwatch.StartNew();

            var index = 0;

            // Runs Count/1000 + 1 batches: 2500 addresses give 3 batches, the last sending 500;
            // exactly 1000 addresses give a second batch that sends nothing.
            for (var j = 0; j < stringAddressList.Count / 1000 + 1; j++)
            {
                CreatePingers(1000);

                foreach (Ping p in pingers)
                {
                    if (index > stringAddressList.Count - 1)
                    {
                        break;
                    }

                    // Counted before SendAsync so a fast completion cannot decrement instances
                    // first.
                    lock (@lock)
                    {
                        instances++;
                    }

                    try
                    {
                        p.SendAsync(stringAddressList[index], timeOut, bufc, ttloptions, null);
                    }
                    catch (Exception)
                    {
                        lock (@lock)
                        {
                            instances--;
                        }
                        index++;
                        continue;
                    }
                    // The pause spreads the requests out; a full batch of 1000 takes at least 5
                    // seconds to send.
                    Thread.Sleep(5);

                    index++;

                    if (!IsWork)
                    {
                        break;
                    }
                }

                // Waits for every reply or timeout of this batch before its Ping objects are
                // disposed.
                while (instances > 0)
                {
                    spinWait.SpinOnce();
                    Thread.Sleep(300);
                }

                DestroyPingers();

                if (!IsWork)
                {
                    break;
                }
            }

            if (!IsWork)
            {
                return;
            }

            st.Stop();
            TimeSpan ts = st.Elapsed;

            // Minutes*60+Seconds gives whole seconds and Milliseconds the rest, e.g. 1 min 5.25 s
            // is passed as 65 and 250.
            result_scan[0] = string.Format(Properties.Resources.Message_ElapsedTime, ts.Minutes * 60 + ts.Seconds, ts.Milliseconds);
            result_scan[1] = PingOk.Count.ToString();

            // The number of replies becomes the total for name-resolution progress.
            totalcount = resultsuccess;
            result = 0;
            resultsuccess = 0;

            ResultNullAction();

            st = Stopwatch.StartNew();

            foreach (string ip in PingOk)
            {
                // Keeps roughly at most 100 lookups outstanding at once.
                while (instances > 100)
                {
                    Thread.Sleep(200);
                }

                if (!IsWork)
                {
                    break;
                }

                lock (@lock)
                {
                    instances++;
                }
                AsyncCallback callback = ProcessDnsResults;

                // Each lookup starts from a task; ProcessDnsResults completes it, updates the list
                // and decrements instances.
                Task t = Task.Factory.StartNew(() =>
                {
                    Dns.BeginGetHostEntry(ip, callback, null);
                }
                );
            }

            // Waits for every callback, so the count read below includes all added computers.
            while (instances > 0)
            {
                Thread.Sleep(500);
            }

            st.Stop();
            ts = st.Elapsed;
            result_scan[2] = string.Format(Properties.Resources.Message_ElapsedTime, ts.Minutes * 60 + ts.Seconds, ts.Milliseconds);
            result_scan[3] = DataCollection.Count.ToString();

            doWorkEventArgs.Result = result_scan;
        }

        /// <summary>
        /// Writes the whole DataCollection as XML to SaveFilePath; called after every added
        /// computer.
        /// </summary>
        protected sealed override void SaveData()
        {
            var serializeClass = new XmlSerilization<RangeEnabledObservableCollection<ScanNetInfo>>();

            serializeClass.Serialize(DataCollection, SaveFilePath);
        }

        /// <summary>
        /// Replaces DataCollection with the list read back from SaveFilePath.
        /// </summary>
        protected sealed override void LoadData()
        {
            var serializeClass = new XmlSerilization<RangeEnabledObservableCollection<ScanNetInfo>>();

            DataCollection = serializeClass.Deserialize(SaveFilePath);
        }

        /// <summary>
        /// Zeroes both counters and shows the start of a stage in the busy indicator: a fixed text
        /// for a single address, or progress 0 of totalcount with 0 found for a range. totalcount
        /// must be set before the call.
        /// </summary>
        private void ResultNullAction()
        {
            result = 0;
            resultsuccess = 0;

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {       
                if (ScanNetType == 0)
                    TcpSettingsViewModel.MainBusyIndicatorContent = Properties.Resources.ScanData_Checked;
                else if (ScanNetType == 1)
                    TcpSettingsViewModel.MainBusyIndicatorContent = string.Format("{0}\n{1}",
                        string.Format(Properties.Resources.Message_DefinitionNetNames, result, totalcount),
                        string.Format(Properties.Resources.Message_Definitioned, resultsuccess));
            }
            ));

            Thread.Sleep(50);
        }

        #region Fields
        int result = 0, resultsuccess = 0;
        /// <summary>
        /// Ping timeout in milliseconds, and the hop limit passed to PingOptions.
        /// </summary>
        private int timeOut = 1000;
        private int ttl = 5;
        #endregion

        /// <summary>
        /// The setter stores a value only while none is held, so the first non-null repository
        /// stays. It must be set before the scan, because InitDataInDb reads it.
        /// </summary>
        public rentaDor.Data.Abstractions.IDataRepository DataRepository
        {
            get
            {
                return _repository;
            }
            set
            {
                if (_repository == null)
                    _repository = value;
            }
        }
    }
}
