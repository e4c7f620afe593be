/*
 * Collects the results of scanning one computer: a status line for each of the OS, 32-bit
 * registry, 64-bit registry and hardware scans, the list of installed programs, and the computer's
 * details. Every status line starts as the waiting message and is replaced when it is assigned.
 * Each replacement raises PropertyChanged so the view updates.
 */
using System.ComponentModel;
using rentaDor.ViewModel;

namespace rentaDor.Model
{
    /// <summary>
    /// Программное обеспечение, установленное на компьютере
    /// </summary>
    public class ScanPOInfo : INotifyPropertyChanged
    {
        private string _computerName;
        private string _titleOSResult;
        private string _titleReg32Result;
        private string _titleReg64Result;
        private string _titleHardwareResult;

        public ScanPOInfo()
        {
            // The nested objects and the program collection are created up front, so bindings to
            // them never meet null before a scan fills them.
            CurrentComputer = new Computer();
            CurrentComputerDetails = new ComputerDetails();
            Programs = new RangeEnabledObservableCollection <Program>();
            // All four titles share the same resource text until they are assigned.
            TitleOSResult = Properties.Resources.Message_Waiting;
            TitleReg32Result = Properties.Resources.Message_Waiting;
            TitleReg64Result = Properties.Resources.Message_Waiting;
            TitleHardwareResult = Properties.Resources.Message_Waiting;
        }

        /// <summary> Имя компьютера </summary>
        public string ComputerName
        {
            get { return _computerName; }
            set { _computerName = value; OnPropertyChanged("ComputerName"); }
        }

        /// <summary> Результат сканирования по ОС </summary>
        public string TitleOSResult
        {
            get { return _titleOSResult; }
            set { _titleOSResult = value; OnPropertyChanged("TitleOSResult"); }
        }

        /// <summary> Результат сканирования ПО в 32-битном реестре </summary>
        public string TitleReg32Result
        {
            get { return _titleReg32Result; }
            set { _titleReg32Result = value; OnPropertyChanged("TitleReg32Result"); }
        }

        /// <summary> Результат сканирования ПО в 64-битном реестре </summary>
        public string TitleReg64Result
        {
            get { return _titleReg64Result; }
            set { _titleReg64Result = value; OnPropertyChanged("TitleReg64Result"); }
        }

        /// <summary> Результат сканирования оборудования </summary>
        public string TitleHardwareResult
        {
            get { return _titleHardwareResult; }
            set { _titleHardwareResult = value; OnPropertyChanged("TitleHardwareResult"); }
        }
        /// <summary> Программы на компьютере </summary>
        public RangeEnabledObservableCollection<Program> Programs { get; set; }

        /// <summary> Данные компьютера </summary>
        public Computer CurrentComputer { get; set; }

        /// <summary> Подробная информация о системе </summary>
        public ComputerDetails CurrentComputerDetails { get; set; }

        /// <summary>
        /// Programs, CurrentComputer and CurrentComputerDetails are auto-properties without
        /// notification. Existing bindings see changes to their contents but not the replacement of
        /// the objects themselves.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
