/*
 * Saves a list of items to the database on a background worker. StartSave hands the operation code
 * to WorkerSaveData_DoWork; the derived class does the work there and reports in
 * WorkerSaveData_RunWorkerCompleted, through the callbacks the caller set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using rentaDor.Data.Abstractions;
using Telerik.Windows.Controls;

namespace rentaDor.Abstractions.BaseClass
{
    public abstract class SaveDataLongBase<T> : DataBase
    {
        private readonly BackgroundWorker _workerSaveData = new BackgroundWorker();

        protected SaveDataLongBase()
        {
            _workerSaveData.DoWork += WorkerSaveData_DoWork;
            _workerSaveData.RunWorkerCompleted += WorkerSaveData_RunWorkerCompleted;
        }

        /// <summary>
        /// Only the first non-null assignment takes effect.
        /// </summary>
        public IDataRepository DataRepository
        {
            get => repository;
            set
            {
                if (repository == null)
                {
                    repository = value;
                }
            }
        }

        /// <summary>
        /// The items to save.
        /// </summary>
        public RangeEnabledObservableCollection<T> DataCollection { get; set; }

        /// <summary>
        /// The items already in the database.
        /// </summary>
        public List<T> DataCollectionInBD { get; set; }

        /// <summary>
        /// Closed handler of the alerts the save shows.
        /// </summary>
        public EventHandler<WindowClosedEventArgs> AlertOnClosed { get; set; }

        public Action BeforeStart { get; set; }
        public Action AfterStart { get; set; }
        public Action SaveMessageAction { get; set; }
        public Action BeforeCompleted { get; set; }
        public Action AfterCompleted { get; set; }

        /// <summary>
        /// Starts the save; the operation code reaches WorkerSaveData_DoWork as e.Argument.
        /// </summary>
        public void StartSave(int operation)
        {
            _workerSaveData.RunWorkerAsync(operation);
        }

        protected virtual void InitDataInDb()
        {
            DataCollectionInBD = new List<T>();
        }

        protected virtual void WorkerSaveData_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        protected virtual void WorkerSaveData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
