/*
 * A network scanner built on ScanBase: the derived class scans in WorkerOnDoWork while IsWork
 * stays true, adds what it finds to DataCollection and keeps it in the XML file SaveFilePath.
 * When the scan ends, BeforeCompleted runs, then AlertWindow when nothing was found or
 * ConfirmWindow otherwise, then AfterCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using rentaDor.Abstractions.BaseClass;

namespace ScanOperations.Abstractions.BaseClass
{
    public abstract class ScannerBase<T> : ScanBase<T>
    {
        /// <summary>
        /// True while the scan may go on; setting it false stops the scan.
        /// </summary>
        public bool IsWork { get; set; } = true;

        public Action BeforeStart;
        public Action AddItemAction;
        public Action AlertWindow;
        public Action ConfirmWindow;

        /// <summary>
        /// Progress: stage (0 ping, 1 name resolution), done, total and found.
        /// </summary>
        public Action<int, int, int, int> WorkerMessage;

        /// <summary>
        /// The folder of the results file; it ends with a separator.
        /// </summary>
        public string SaveDirectory { get; protected set; }

        public string SaveFilePath
        {
            get { return SaveDirectory + "LastScanNet.xml"; }
        }

        protected abstract void SaveData();

        protected abstract void LoadData();

        protected virtual void WorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
        }

        protected sealed override void WorkerScannerDoWork(object sender, DoWorkEventArgs e)
        {
            WorkerOnDoWork(sender, e);
        }

        protected override void WorkerScanner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BeforeCompleted?.Invoke();
            if (DataCollection.Count == 0)
                AlertWindow?.Invoke();
            else
                ConfirmWindow?.Invoke();
            AfterCompleted?.Invoke();
        }
    }
}
