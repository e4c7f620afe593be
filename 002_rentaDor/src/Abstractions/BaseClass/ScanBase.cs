/*
 * Runs a network scan on a background worker and, once it finishes, tells the user the result.
 * Derived classes override WorkerScannerDoWork to fill DataCollection. The completion handler then
 * calls BeforeCompleted and shows an alert if nothing was found, or a save confirmation wired to
 * SaveAction. It then calls AfterCompleted. DataCollection, BeforeCompleted and AfterCompleted
 * must all be assigned before the worker finishes, because the handler uses them without null
 * checks.
 */
using System;
using System.Collections.Generic;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Properties;
using rentaDor.ViewModel;
using ScanOperations.Abstractions.BaseClass;
using Telerik.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using rentaDor.Annotations;
using rentaDor.Data.Abstractions;

namespace rentaDor.Abstractions.BaseClass
{
    /// <summary>
    /// Базовый класс для сканирования
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ScanBase<T> : DataBase
    {
        /// <summary>
        /// Only the first non-null assignment takes effect. Later sets are ignored while the
        /// repository is already present.
        /// </summary>
        public IDataRepository DataRepository { get => repository;
            set { if (repository == null) repository = value; }  
        }
        public ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<ScanNetInfo> DataCollection;
        /// <summary>
        /// Метод, выполняющийся перед окончанием работы
        /// </summary>
        public Action BeforeCompleted;
        /// <summary>
        /// Метод, выполняющийся после окончания работы
        /// </summary>
        public Action AfterCompleted;

        /// <summary>
        /// Resets the list of stored records to an empty list. Derived classes may override this to
        /// load real data.
        /// </summary>
        protected virtual void InitDataInDb()
        {
            DataCollectionInBD = new List<T>();
        }
        public Func<IEnumerable<T>, Dictionary<byte, object>> GetFilterDictionary;
        public Action<Dictionary<byte, object>> CreateFilter;

        /// <summary>
        /// Коллекция данных из БД
        /// </summary>
                               public List<T> DataCollectionInBD { get; set; }



        /// <summary>
        /// A single worker per instance. BackgroundWorker throws if RunWorkerAsync is called while
        /// it is still busy, so Start must not be called again before completion.
        /// </summary>
        private readonly BackgroundWorker _workerScanner = new BackgroundWorker();

        /// <summary>
        /// The handlers are attached once here, so each run raises DoWork and RunWorkerCompleted
        /// exactly once.
        /// </summary>
        protected ScanBase()
        {
            _workerScanner.DoWork += WorkerScannerDoWork;
            _workerScanner.RunWorkerCompleted += WorkerScanner_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs on a background thread. Whatever is put in e.Result reaches the completion handler.
        /// </summary>
        protected virtual void WorkerScannerDoWork(object sender, DoWorkEventArgs e)
        {
        }


        [NotNull]
        // ReSharper disable once MemberCanBeProtected.Global
        //В наследуемом классе может вызываться из-вне
        public EventHandler<WindowClosedEventArgs> SaveAction;
        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, normally the UI thread here,
        /// which lets the RadWindow dialogs open directly.
        /// </summary>
        protected virtual void WorkerScanner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var listComputer = (e.Result as List<string>);
            BeforeCompleted();
            string addMes = "";
            // When the user stopped the scan, a stop notice is prefixed to whichever dialog is
            // shown.
            if (MainWindowViewModel.ScanNetCancelFlag)
            {
                addMes = Resources.Message_NetScanStop;
            }
            if (DataCollection.Count == 0)
            {
                // Closing this alert returns focus to the main window, hides the busy indicator
                // and re-enables the main grid.
                RadWindow.Alert(new DialogParameters
                {
                    Theme = new Windows8TouchTheme(),
                    Owner = Application.Current.MainWindow,
                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                    Header = Resources.BackMenu_NetScan,
                    Content = new ContentPresenter
                    {
                        Content = addMes + Resources.MessageError_NoAllowComputers
                    },
                    Closed = delegate
                    {
                        Application.Current.Windows[0].Focus();
                        MainWindowViewModel.MainBusyIndicatorEnabled = false;
                        MainWindowViewModel.MainGridEnabled = true;
                    }
                });
            }
            else
            {
                // The confirmation appears only when SaveAction is set, and its Closed event hands
                // the user's answer to SaveAction. Without SaveAction, no dialog is shown in this
                // branch.
                if (SaveAction != null)
                    RadWindow.Confirm(new DialogParameters
                    {
                        Theme = new Windows8TouchTheme(),
                        Owner = Application.Current.MainWindow,
                        DialogStartupLocation = WindowStartupLocation.CenterOwner,
                        Header = Resources.Message_SavingData,
                        Content = new ContentPresenter
                        {
                            Content = $"{addMes}{string.Format(Resources.Message_ScanComplated, DataCollection.Count)}\n{Resources.Message_ScanComplated1}"
                        },
                        Closed = SaveAction,
                        CancelButtonContent = Resources.Message_No,
                        OkButtonContent = Resources.Message_Yes
                    });
            }
            GC.SuppressFinalize(this);
            GC.Collect();
            AfterCompleted();
        }

        public void Start()
        {
            _workerScanner.RunWorkerAsync();
        }
        /// <summary>
        /// The argument reaches WorkerScannerDoWork as e.Argument.
        /// </summary>
        public void Start(object arg)
        {
            _workerScanner.RunWorkerAsync(arg);
        }
    }
}
