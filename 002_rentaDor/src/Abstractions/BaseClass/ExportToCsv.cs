/*
 * Writes a grid's items to a semicolon-separated file. Before calling Export, the caller sets
 * DataCollection, FilePrefix and AlertOnClosed, and may set the grid's last sort event. Export
 * then asks for a target path and sorts the items the way the grid showed them. It passes the
 * sorted list to the subclass's Process to build rows and writes those rows with SaveCsvToFile.
 * Every outcome ends in a Telerik alert owned by the main window: nothing to export, saved, or the
 * error message. Each alert's Closed callback goes to AlertOnClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using rentaDor.Properties;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace rentaDor.Abstractions.BaseClass
{
    public abstract class ExportToCsv<T> : IExporting<T>
    {
        /// <summary>
        /// Must be set before Export runs, because every alert binds AlertOnClosed.Invoke when its
        /// parameters are built.
        /// </summary>
        public EventHandler<WindowClosedEventArgs> AlertOnClosed { get; set; }

        private DataGridSortingEventArgs _dataCollectionSortingEventArgs;
        /// <summary>
        /// Only the event's column is read, through its SortMemberPath and SortDirection. Any
        /// direction other than Ascending, including no direction, exports descending. When this is
        /// null, items keep their DataCollection order.
        /// </summary>
        public DataGridSortingEventArgs DataCollectionSortingEventArgs
        {
            get { return _dataCollectionSortingEventArgs; }

            set
            {
                _dataCollectionSortingEventArgs = value;
            }
        }

        /// <summary>
        /// Receives the items already sorted. Each inner list becomes one file line, with its cells
        /// joined by semicolons.
        /// </summary>
        protected abstract List<List<string>> Process(IList<T> ssList);


        private string _filePrefix;
        /// <summary>
        /// A composite format string. Its {0} receives the export time as yyyy.MM.dd_hh-mm-ss,
        /// where hh is the 12-hour clock.
        /// </summary>
        public string FilePrefix
        {
            get { return _filePrefix; }
            set
            {
                    _filePrefix = value;
            }
        }

       
        public virtual void Export(string extension, string selectedExportFormat)
        {
            // Count() walks the whole sequence. An empty or missing collection shows the alert and
            // returns before any file dialog opens.
            if (DataCollection == null || DataCollection.Count() == 0)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Theme = new Windows8TouchTheme(),
                    Owner = Application.Current.MainWindow,
                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                    Header = Resources.Message_ExportData,
                    Content = new ContentPresenter
                    {
                        Content = Resources.MessageError_DataForExport
                    },
                    Closed = AlertOnClosed.Invoke
                });

                return;
            }

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "." + extension;
            // The resource format is filled with the extension and the format name, so the dialog
            // shows a single filter.
            saveFileDialog.Filter = string.Format(Resources.Control_FileFilter, extension, selectedExportFormat);
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = string.Format(FilePrefix, DateTime.Now.ToString("yyyy.MM.dd_hh-mm-ss"));
            saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // The try covers the dialog, the sorting, Process and the file write, so a failure
            // such as a locked file shows its message in an alert and is not thrown further.
            try
            {
                var dialogResult = saveFileDialog.ShowDialog();

                // ShowDialog returns a nullable bool. Null or false means the user cancelled, and
                // then no file is written and no alert appears.
                if (dialogResult != null && (bool)dialogResult)
                {
                    // The Telerik view lets the sort be given as a property path string instead of
                    // a typed key.
                    var queryableCollectionView = new QueryableCollectionView(DataCollection);

                    if (DataCollectionSortingEventArgs != null)
                    {
                        queryableCollectionView.SortDescriptors.Add(new SortDescriptor
                        {
                            Member = DataCollectionSortingEventArgs.Column.SortMemberPath,
                            SortDirection = DataCollectionSortingEventArgs.Column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending
                        });
                    }

                    // The sorted view is copied into a list so that Process gets a stable,
                    // indexable snapshot.
                    var dataCollectionQueryWithSortingApplied = queryableCollectionView.Cast<T>().ToList();

                    var ssList = Process(dataCollectionQueryWithSortingApplied);

                    SaveCsvToFile(saveFileDialog.FileName, ssList);

                    RadWindow.Alert(new DialogParameters()
                    {
                        Theme = new Windows8TouchTheme(),
                        Owner = Application.Current.MainWindow,
                        DialogStartupLocation = WindowStartupLocation.CenterOwner,
                        Header = Resources.Message_ExportData,
                        Content = new ContentPresenter
                        {
                            Content = Resources.Message_FileSaveSucces
                        },
                        Closed = AlertOnClosed.Invoke
                    });
                }
            }
            catch (Exception ex)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Theme = new Windows8TouchTheme(),
                    Owner = Application.Current.MainWindow,
                    DialogStartupLocation = WindowStartupLocation.CenterOwner,
                    Header = Resources.Message_Attantion,
                    Content = new ContentPresenter
                    {
                        Content = ex.Message
                    },
                    Closed = AlertOnClosed.Invoke
                });
            }
        }

        private IEnumerable<T> _dataCollection;
        public IEnumerable<T> DataCollection
        {
            get
            {
                return _dataCollection;
            }

            set
            {
                _dataCollection = value;
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. Text is encoded with Windows code page 1251,
        /// and cells are written as given, with no escaping, so quoting is left to Process.
        /// </summary>
        public static void SaveCsvToFile(string filePath, List<List<string>> csvlist)
        {
            using (Stream writer = new FileStream(filePath, FileMode.Create))
            {
                using (var sw = new StreamWriter(writer, Encoding.GetEncoding(1251)))
                {
                    foreach (var strings in csvlist)
                    {
                        var line = string.Join(";", strings);
                        sw.WriteLine(line);
                    }

                    sw.Flush();
                    sw.Close();
                }
            }
        }
    }
}
