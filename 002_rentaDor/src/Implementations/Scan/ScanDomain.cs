/*
 * Lists the computers announced on the local Windows network by calling NetServerEnum in netapi32,
 * and marks each one by whether its name is already in the database. The list is kept in an XML
 * file. The constructor loads the previous list from that file. The worker's DoWork refreshes the
 * database name cache, enumerates the network, and then rebuilds the bound collection on the UI
 * thread, saving the file and rebuilding filters after each item. DataRepository must be set
 * before the scan runs, because the name cache is read through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;
using rentaDor.Model;
using ScanOperations.Abstractions.BaseClass;
using Settings.Helpers;

namespace rentaDor.Implementations.Scan {
   public class ScanDomain : ScannerBase<ScanNetInfo> {
        #region private

        /// <summary>
        /// Assigned through DataRepository and used only to read computer names.
        /// </summary>
        private IDataRepository _repository;

        private List<ScanNetInfo> _dataCollectionInBD;

        #region API structures

        /// <summary>
        /// Mirrors the native level-101 server record. Field order and marshalling must match the
        /// native layout, because PtrToStructure reads the record and Marshal.SizeOf sets the
        /// stride through the returned array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SERVER_INFO_101 {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 sv101_platform_id;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string sv101_name;

            [MarshalAs(UnmanagedType.U4)]
            public UInt32 sv101_version_major;

            [MarshalAs(UnmanagedType.U4)]
            public UInt32 sv101_version_minor;

            [MarshalAs(UnmanagedType.U4)]
            public UInt32 sv101_type;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string sv101_comment;
        }

        /// <summary>
        /// Bit flags that filter which server types NetServerEnum returns; SV_TYPE_ALL sets every
        /// bit and so requests all entries.
        /// </summary>
        [Flags]
        private enum SV_101_TYPES : uint {
            SV_TYPE_WORKSTATION = 0x00000001,
            SV_TYPE_SERVER = 0x00000002,
            SV_TYPE_SQLSERVER = 0x00000004,
            SV_TYPE_DOMAIN_CTRL = 0x00000008,
            SV_TYPE_DOMAIN_BAKCTRL = 0x00000010,
            SV_TYPE_TIME_SOURCE = 0x00000020,
            SV_TYPE_AFP = 0x00000040,
            SV_TYPE_NOVELL = 0x00000080,
            SV_TYPE_DOMAIN_MEMBER = 0x00000100,
            SV_TYPE_PRINTQ_SERVER = 0x00000200,
            SV_TYPE_DIALIN_SERVER = 0x00000400,
            SV_TYPE_XENIX_SERVER = 0x00000800,
            SV_TYPE_SERVER_UNIX = SV_TYPE_XENIX_SERVER,
            SV_TYPE_NT = 0x00001000,
            SV_TYPE_WFW = 0x00002000,
            SV_TYPE_SERVER_MFPN = 0x00004000,
            SV_TYPE_SERVER_NT = 0x00008000,
            SV_TYPE_POTENTIAL_BROWSER = 0x00010000,
            SV_TYPE_BACKUP_BROWSER = 0x00020000,
            SV_TYPE_MASTER_BROWSER = 0x00040000,
            SV_TYPE_DOMAIN_MASTER = 0x00080000,
            SV_TYPE_SERVER_OSF = 0x00100000,
            SV_TYPE_SERVER_VMS = 0x00200000,
            SV_TYPE_WINDOWS = 0x00400000,
            SV_TYPE_DFS = 0x00800000,
            SV_TYPE_CLUSTER_NT = 0x01000000,
            SV_TYPE_TERMINALSERVER = 0x02000000,
            SV_TYPE_CLUSTER_VS_NT = 0x04000000,
            SV_TYPE_DCE = 0x10000000,
            SV_TYPE_ALTERNATE_XPORT = 0x20000000,
            SV_TYPE_LOCAL_LIST_ONLY = 0x40000000,
            SV_TYPE_DOMAIN_ENUM = 0x80000000,
            SV_TYPE_ALL = 0xFFFFFFFF
        }

        /// <summary>
        /// Return codes of the netapi calls; only success and more-data are checked.
        /// </summary>
        private enum NERR : int {
            NERR_Success = 0,
            ERROR_ACCESS_DENIED = 5,
            ERROR_NOT_ENOUGH_MEMORY = 8,
            ERROR_BAD_NETPATH = 53,
            ERROR_NETWORK_BUSY = 54,
            ERROR_INVALID_PARAMETER = 87,
            ERROR_INVALID_LEVEL = 124,
            ERROR_MORE_DATA = 234,
            ERROR_EXTENDED_ERROR = 1208,
            ERROR_NO_NETWORK = 1222,
            ERROR_INVALID_HANDLE_STATE = 1609,
            ERROR_NO_BROWSER_SERVERS_FOUND = 6118,
        }

        private enum PLATFORM_ID : uint {
            PLATFORM_ID_DOS = 300,
            PLATFORM_ID_OS2 = 400,
            PLATFORM_ID_NT = 500,
            PLATFORM_ID_OSF = 600,
            PLATFORM_ID_VMS = 700,
        }

        #endregion

        #region API functions

        /// <summary>
        /// A null server name targets the local computer, and a null domain targets the primary
        /// domain. Level 101 selects SERVER_INFO_101, and a preferred length of -1 lets the API
        /// allocate the whole buffer, which must then be released with NetApiBufferFree.
        /// </summary>
        [DllImport("netapi32.dll", SetLastError = false, CharSet = CharSet.Unicode,
        ExactSpelling = false, EntryPoint = "NetServerEnum")]
        private static extern NERR NetServerEnum(
        [MarshalAs(UnmanagedType.LPWStr)]string ServerName,
        Int32 Level,
        out IntPtr BufPtr,
        Int32 PrefMaxLen,
        ref Int32 EntriesRead,
        ref Int32 TotalEntries,
        SV_101_TYPES ServerType,
        [MarshalAs(UnmanagedType.LPWStr)]string Domain,
        Int32 ResumeHandle
        );


        [DllImport("netapi32.dll", SetLastError = false, CharSet = CharSet.Unicode,
        ExactSpelling = false, EntryPoint = "NetApiBufferFree")]
        private static extern NERR NetApiBufferFree(IntPtr Buffer);

        #endregion

        /// <summary>
        /// Returns the names as strings. The list is empty when the call fails, and when an
        /// exception occurs it holds only the names read before the exception.
        /// </summary>
        private static ArrayList GetServerList(SV_101_TYPES type) {
            var el = new ArrayList();
            var bufptr = IntPtr.Zero;


            try {
                int entriesread = 0;
                int totalentries = 0;


                NERR nerr = NetServerEnum(null, 101, out bufptr, -1, ref entriesread, ref totalentries, type,
                                    null, 0);

                // With more-data, the entriesread records that did arrive are still read, and the
                // rest are not requested.
                if ((nerr == NERR.NERR_Success || nerr == NERR.ERROR_MORE_DATA) && bufptr != IntPtr.Zero) {
                    // The address is held as Int64 so that pointer arithmetic works in both 32-bit
                    // and 64-bit processes.
                    long offset = bufptr.ToInt64();

                    for (int i = 0; i < entriesread; i++) {
                        var ti = (SERVER_INFO_101)Marshal.PtrToStructure(new IntPtr(offset),
                                                                     typeof(SERVER_INFO_101));

                        el.Add(ti.sv101_name);

                        // The step is the marshalled size: with padding, 40 bytes in a 64-bit
                        // process (4+4+8+4+4+4+4+8) and 24 bytes in a 32-bit one.
                        offset += Marshal.SizeOf(ti);
                    }
                }
            }
            catch (Exception) { }
            finally {
                // The buffer is freed even after an exception, because the API allocated it.
                if (bufptr != IntPtr.Zero) {
                    NetApiBufferFree(bufptr);
                }
            }

            return el;
        }

        #endregion

        #region public

        public IDataRepository DataRepository {
            get {
                return _repository;
            }
            // Assignment takes effect only while no repository is set; once a non-null value is
            // stored, later sets are ignored.
            set { if (_repository == null) _repository = value; }
        }

        #region Constructors

        /// <summary>
        /// SaveDirectory is set before LoadData, which reads the saved list from SaveFilePath.
        /// </summary>
        public ScanDomain(string directoryToSave) {
            SaveDirectory = directoryToSave;
            LoadData();
        }

       #endregion

        #endregion

        #region Private Functions

        private List<ScanNetInfo> DataCollectionInBD {
            get => _dataCollectionInBD;
            set => _dataCollectionInBD = value;
        }

        protected override void InitDataInDb() {
            IEnumerable<ScanNetInfo> computers = _repository.ComputerOperations.Computers.Select(computer => new ScanNetInfo { ComputerName = computer.Name });
            DataCollectionInBD = new List<ScanNetInfo>();
            DataCollectionInBD.AddRange(computers);
        }

        /// <summary>
        /// Overwrites the XML file with the whole current collection.
        /// </summary>
        protected sealed override void SaveData() {
            var serializer = new XmlSerilization<RangeEnabledObservableCollection<ScanNetInfo>>();
            serializer.Serialize(DataCollection, SaveFilePath);
        }

        /// <summary>
        /// Replaces DataCollection with the list stored in the XML file.
        /// </summary>
        protected sealed override void LoadData() {
            var serializer = new XmlSerilization<RangeEnabledObservableCollection<ScanNetInfo>>();
            DataCollection = serializer.Deserialize(SaveFilePath);
        }

        protected override void WorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs) {
           InitDataInDb();
           BeforeStart?.Invoke();
           // This blocking network call runs on the worker thread, outside the dispatcher.
           var workstations = GetServerList(SV_101_TYPES.SV_TYPE_ALL);
           // DataCollection is changed on the UI thread because the view is bound to it.
           Application.Current.Dispatcher.Invoke(() => {
               DataCollection.Clear();
               foreach (var ws in workstations) {
                   string ispresent = Properties.Resources.Message_No;
                     // Exact, case-sensitive name match with a linear search of the cache for each
                     // found computer.
                     if (DataCollectionInBD.FirstOrDefault(r => r.ComputerName == ws.ToString()) != null) {
                         ispresent = Properties.Resources.Message_Yes;
                     }
                   DataCollection.Add(new ScanNetInfo(false, ws.ToString(), ispresent));
                  AddItemAction?.Invoke();
                  // The file is rewritten after every added item, so 30 found computers cause 30
                  // writes; the last write holds the full list.
                  SaveData();
                  // The filter is rebuilt only when both delegates are supplied.
                  if (GetFilterDictionary != null && CreateFilter != null) {
                     CreateFilter(GetFilterDictionary(DataCollection));
                  }
               }
           });
        }
        #endregion
    }
}
