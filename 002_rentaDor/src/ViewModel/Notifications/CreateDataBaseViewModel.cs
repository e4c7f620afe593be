/*
 * Runs a two-step wizard: it collects the SQL Server location and login choices, then runs the
 * database creation script in the background and shows each step the script reports in a list of
 * progress entries. Each wizard step is an IContentControlBehaviour kept in
 * ContentControlBehaviours, and setting CurrentStep switches which one is shown. Initialize wires
 * each step's Next, Back and Cancel buttons to methods of this class. CheckError recomputes
 * IsErrorClear whenever an account type, the single-account flag, or the validity of one of the
 * three settings objects changes. The script's callback runs on the UI dispatcher and updates
 * Logs, the result banner and the buttons, and on success it writes the settings to config.xml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using rentaDor.Abstractions;
using rentaDor.Abstractions.Notifications;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using rentaDor.Enumerators;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Properties;
using rentaDor.ViewModel.Notifications.ContentControlBehaviour;
using ScanOperations.Abstractions.BaseClass;
using Settings;
using Settings.Helpers;
using DataBaseOperations.Helper;
using DataBaseOperations.Workflow;
using OperationStep = DataBaseOperations.Helper.Enumerators.OperationStep;

namespace rentaDor.ViewModel.Notifications
{
    public class CreateDataBaseViewModel : BaseNotificationContentViewModel
    {
        private DataBaseAuthentication _authenticationType;
        private ConnectionSettings _dataBaseCreationSettings;
        private SqlAuthenticationConnection _currentSqlCreationAccount;
        private bool _isErrorClear;
        /// <summary>
        /// One entry per creation step, addressed by the integer value of the OperationStep that
        /// the script reports, so step order and list order must match.
        /// </summary>
        private RangeEnabledObservableCollection<ControlWithPathModel> _logs;
        private bool _oneUserForCreateAndConnect;
        private SqlAuthenticationConnection _currentSqlConnectionAccount;
        private rentaDor.Enumerators.DataBaseAuthentication _connectionAccountType;
        private IContentControlBehaviour _currentContentControlBehaviour;
        private DataBaseCreationStep _currentStep;
        private ControlWithPathModel _creationResultControl;

        public int FirstColumnWidth
        {
            // Convert.ToInt32 parses the resource string on every read and throws a
            // FormatException if the resource is not an integer.
            get { return Convert.ToInt32(Resources.DataBase_CreateFirstColumnWidth); }
        }
        public int ContentControlWidth
        {
            // The content area is the first column plus a fixed 350; for example, a resource value
            // of 200 gives 550.
            get { return Convert.ToInt32(Resources.DataBase_CreateFirstColumnWidth) + 350; }
        }
        /// <summary>
        /// The setter reruns CheckError because Windows authentication skips validation of the SQL
        /// creation account.
        /// </summary>
        public DataBaseAuthentication CreationAccountType
        {
            get { return _authenticationType; }
            set
            {
                _authenticationType = value;
                CheckError();
                OnPropertyChanged("CreationAccountType");
            }
        }
        public rentaDor.Enumerators.DataBaseAuthentication ConnectionAccountType
        {
            get { return _connectionAccountType; }
            set
            {
                _connectionAccountType = value;
                CheckError();
                OnPropertyChanged("ConnectionAccountType");
            }
        }
        public ConnectionSettings DataBaseCreationSettings
        {
            get { return _dataBaseCreationSettings; }
            set
            {
                _dataBaseCreationSettings = value;
                OnPropertyChanged("DataBaseCreationSettings");
            }
        }
        public SqlAuthenticationConnection CurrentSqlCreationAccount
        {
            get { return _currentSqlCreationAccount; }
            set
            {
                _currentSqlCreationAccount = value;
                OnPropertyChanged("CurrentSqlCreationAccount");
            }
        }
        public SqlAuthenticationConnection CurrentSqlConnectionAccount
        {
            get { return _currentSqlConnectionAccount; }
            set
            {
                _currentSqlConnectionAccount = value;
                OnPropertyChanged("CurrentSqlConnectionAccount");
            }
        }
        public RangeEnabledObservableCollection<ControlWithPathModel> Logs
        {
            get { return _logs; }
            set
            {
                _logs = value;
                OnPropertyChanged("Logs");
            }
        }
        public ControlWithPathModel CreationResultControl
        {
            get { return _creationResultControl; }
            set
            {
                _creationResultControl = value;
                OnPropertyChanged("CreationResultControl");
            }
        }
        /// <summary>
        /// When true, CheckError ignores the connection account fields and CreateDataBase reuses
        /// the creation settings for the connection.
        /// </summary>
        public bool OneUserForCreateAndConnect
        {
            get { return _oneUserForCreateAndConnect; }
            set
            {
                _oneUserForCreateAndConnect = value;
                CheckError();
                OnPropertyChanged("OneUserForCreateAndConnect");
            }
        }
        /// <summary>
        /// Only CheckError assigns this, so it always reflects the last validation pass.
        /// </summary>
        public bool IsErrorClear
        {
            get { return _isErrorClear; }
            set
            {
                _isErrorClear = value;
                OnPropertyChanged("IsErrorClear");
            }
        }
        public IContentControlBehaviour CurrentContentControlBehaviour
        {
            get { return _currentContentControlBehaviour; }
            set
            {
                _currentContentControlBehaviour = value;
                OnPropertyChanged("CurrentContentControlBehaviour");
            }
        }
        /// <summary>
        /// The setter raises no PropertyChanged of its own; the view updates through
        /// CurrentContentControlBehaviour. The lookup needs ContentControlBehaviours to be filled
        /// already, and a step missing from it throws KeyNotFoundException.
        /// </summary>
        public DataBaseCreationStep CurrentStep
        {
            get { return _currentStep; }
            set
            {
                _currentStep = value;
                CurrentContentControlBehaviour = ContentControlBehaviours[_currentStep];
            }
        }
        public Dictionary<DataBaseCreationStep, IContentControlBehaviour> ContentControlBehaviours;

        private bool _tempBool = false;

        public CreateDataBaseViewModel()
        {
            Initialize();
        }
        /// <summary>
        /// The order matters: the behaviours dictionary must exist before CurrentStep is set, and
        /// the three settings objects must exist before any setter that calls CheckError.
        /// </summary>
        public override void Initialize()
        {
            var dataBaseConfigurationBehaviour = new CreateDataBaseConfigurationBehaviour();
            // Cancel on both steps goes to Close, which ends the whole application.
            dataBaseConfigurationBehaviour.Buttons["Cancel"].ControlCommand = new Command(Close);
            dataBaseConfigurationBehaviour.Buttons["Next"].ControlCommand = new Command(CreateDataBase);
            var dataBaseCreationBehaviour = new CreateDataBaseCreationBehaviour();
            dataBaseCreationBehaviour.Buttons["Cancel"].ControlCommand = new Command(Close);
            // Next on the creation step is shown only after success; it closes the current
            // notification and then runs the caller's AfterConfirmAction.
            dataBaseCreationBehaviour.Buttons["Next"].ControlCommand = new Command(o =>
            {
                MainWindowViewModel.CurrentNotificationViewModel.Close();
                if (AfterConfirmAction != null) AfterConfirmAction();
            });
            // Back only switches the step; the configuration values entered earlier are kept.
            dataBaseCreationBehaviour.Buttons["Back"].ControlCommand = new Command(o => CurrentStep = DataBaseCreationStep.Configuration);
            ContentControlBehaviours = new Dictionary<DataBaseCreationStep, IContentControlBehaviour>()
            {
                {DataBaseCreationStep.Configuration, dataBaseConfigurationBehaviour},
                {DataBaseCreationStep.Creation, dataBaseCreationBehaviour},
            };
            // The defaults are filled in so the form starts with a usable server and database
            // name. Each IsErrorsClearChangeAction reruns CheckError when that object's own
            // validation changes.
            DataBaseCreationSettings = new ConnectionSettings()
            {
                ConnectionString = "",
                DataBaseName = "InventData",
                ServerName = @".\SQLEXPRESS",
                IsErrorsClearChangeAction = () => CheckError(),
            };
            CurrentSqlCreationAccount = new SqlAuthenticationConnection()
            {
                Username = "",
                Password = "",
                IsErrorsClearChangeAction = () => CheckError(),
            };
            CurrentSqlConnectionAccount = new SqlAuthenticationConnection()
            {
                Username = "",
                Password = "",
                IsErrorsClearChangeAction = () => CheckError(),
            };
            // This first call runs once all three objects exist, because CheckError reads their
            // IsErrorsClear flags. The property setters below call it again.
            CheckError();

            // The result banner stays hidden until a creation run starts.
            CreationResultControl = new ControlWithPathModel()
            {
                Visibility = Visibility.Collapsed
            };

            CreationAccountType = DataBaseAuthentication.WindowsAuthentication;
            ConnectionAccountType = DataBaseAuthentication.WindowsAuthentication;
            OneUserForCreateAndConnect = true;

            CurrentStep = DataBaseCreationStep.Configuration;
            base.Initialize();
        }
        /// <summary>
        /// Shuts the application down with exit code 0 instead of only dismissing the notification.
        /// </summary>
        public override void Close(object obj)
        {
            Application.Current.Shutdown(0);
        }
        /// <summary>
        /// Builds the creation and connection settings from the form, resets the progress list, and
        /// starts the script on a BackgroundWorker. All later UI changes come through the
        /// ProcessResults callback.
        /// </summary>
        public void CreateDataBase(object obj)
        {
            // A fresh list on every run, so a retry after Back starts with every step pending
            // again.
            InializeLogs();

            CreationResultControl = new ControlWithPathModel()
            {
                Visibility = Visibility.Visible,
                Foreground = "White",
                Content = Resources.DataBase_CreationWaiting,
                Path = Application.Current.FindResource("LoadedVector") as Geometry
            };
            CurrentStep = DataBaseCreationStep.Creation;
            // All creation-step buttons stay hidden while the script runs; the callback shows the
            // right ones on error or at the end.
            foreach (var button in ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons)
            {
                button.Value.Visibility = Visibility.Collapsed;
            }

            IConnectionSettings creationSettings;
            // Any value other than SqlAuthentication falls back to a Windows connection.
            switch (CreationAccountType)
            {
                case DataBaseAuthentication.SqlAuthentication:

                    creationSettings = new SqlAuthenticationConnection()
                    {
                        ServerName = DataBaseCreationSettings.ServerName,
                        DataBaseName = DataBaseCreationSettings.DataBaseName,
                        Username = CurrentSqlCreationAccount.Username,
                        Password = CurrentSqlCreationAccount.Password
                    };

                    break;
                case DataBaseAuthentication.WindowsAuthentication:
                default:

                    creationSettings = new WindowsConnection()
                    {
                        ServerName = DataBaseCreationSettings.ServerName,
                        DataBaseName = DataBaseCreationSettings.DataBaseName,
                    };

                    break;

            }

            IConnectionSettings connectionSettings;
            // The same object is shared here, so creation and connection use the same login.
            if (OneUserForCreateAndConnect)
            {
                connectionSettings = creationSettings;
            }
            else
            {
                switch (ConnectionAccountType)
                {
                    case DataBaseAuthentication.SqlAuthentication:

                        connectionSettings = new SqlAuthenticationConnection()
                        {
                            ServerName = DataBaseCreationSettings.ServerName,
                            DataBaseName = DataBaseCreationSettings.DataBaseName,
                            Username = CurrentSqlConnectionAccount.Username,
                            Password = CurrentSqlConnectionAccount.Password
                        };

                        break;
                    case DataBaseAuthentication.WindowsAuthentication:
                    default:

                        connectionSettings = new WindowsConnection()
                        {
                            ServerName = DataBaseCreationSettings.ServerName,
                            DataBaseName = DataBaseCreationSettings.DataBaseName,
                        };

                        break;

                }
            }

            var firstDataBaseScript = new FirstDataBaseScript();
            // Captured by the callback. After the first error every later report is ignored, so a
            // failed step is never overwritten by a later success.
            var isError = false;
            firstDataBaseScript.ProcessResults = (step, s) =>
            {
                // Dispatcher.Invoke is synchronous, so the worker thread waits until the UI has
                // applied each report.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (!isError)
                    {
                        // The check is a case-sensitive substring match on the reported text; any
                        // message containing "Error" counts as a failure.
                        if (s.Contains("Error"))
                        {
                            Logging.WriteLog(LogTypeEnum.Error, String.Format("{0}: {1}", step, s));
                            isError = true;
                            Logs[(int)step].Path = Application.Current.FindResource("CancelVector") as Geometry;
                            Logs[(int)step].Foreground = "#FFEEBB62";
                            // The failed step and every step after it get the cancel icon; only
                            // the failed one gets the error colour. For example, an error at step
                            // 1 of 5 marks Logs[1] through Logs[4] as cancelled, with only Logs[1]
                            // in the error colour.
                            for (var i = (int) step + 1; i < Logs.Count; i++)
                            {
                                if (i < Logs.Count)
                                    Logs[i].Path = Application.Current.FindResource("CancelVector") as Geometry;
                            }

                            // On failure, Back and Cancel are offered and Next stays hidden.
                            ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Back"].Visibility = Visibility.Visible;
                            ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Cancel"].Visibility = Visibility.Visible;
                            ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Next"].Visibility = Visibility.Collapsed;
                            CreationResultControl = new ControlWithPathModel()
                            {
                                Visibility = Visibility.Visible,
                                Foreground = "#FFEEBB62",
                                Content = Resources.DataBase_CreationError,
                                Path = Application.Current.FindResource("CancelVector") as Geometry
                            };
                        }
                        else
                        {
                            // A successful report ticks its own entry and brightens the next one;
                            // the guard skips that for the last entry.
                            Logs[(int)step].Path = Application.Current.FindResource("YesVector") as Geometry;
                            Logs[(int)step].Foreground = "White";
                            if ((int)step < Logs.Count - 1)
                            {
                                Logs[(int) step + 1].Foreground = "White";
                            }

                            if (step == OperationStep.PrepareConnectionString)
                            {
                                // Stores the connection string built for the connection account,
                                // before the script finishes.
                                MainWindowViewModel.Settings.ConnectionString = firstDataBaseScript.PrepareUserConnection(connectionSettings);
                            }
                            else if (step==OperationStep.EndOperation)
                            {
                                ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Back"].Visibility = Visibility.Collapsed;
                                ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Cancel"].Visibility = Visibility.Collapsed;
                                ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Next"].Visibility = Visibility.Visible;
                                CreationResultControl = new ControlWithPathModel()
                                {
                                    Visibility = Visibility.Visible,
                                    Foreground = "White",
                                    Content = Resources.DataBase_CreationSuccess,
                                    Path = Application.Current.FindResource("YesVector") as Geometry
                                };
                                MainWindowViewModel.Settings.ConnectionString = s;
                                // The full settings object is written to config.xml under
                                // Programdatapath(), and then that file's access control is set.
                                var xml2 = new XmlSerilization<SettingsClass>();
                                xml2.Serialize(MainWindowViewModel.Settings, Programdatapath() + "config.xml");
                                using (var setAccessControl = new SetAccessControl())
                                    setAccessControl.SetFileAccessControl(Programdatapath() + "config.xml");
                            }
                        }
                    }
                });
            };

            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                // Waits one second on the worker thread before the script starts.
                System.Threading.Thread.Sleep(1000);
                // The database name comes from connectionSettings, but both settings objects copy
                // it from DataBaseCreationSettings, so it is the same name.
                firstDataBaseScript.Start(creationSettings, connectionSettings.DataBaseName);
            };
            // An exception that ends the worker is reported as a failed last step, so the log, the
            // buttons and the result show the error as for a failed step.
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (args.Error != null)
                    firstDataBaseScript.ProcessResults(OperationStep.EndOperation, "Error: " + args.Error.Message);
            };
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Five entries in the order of the creation steps. The first is white as the active step,
        /// and the rest use the dimmer colour until the previous step succeeds. All start with the
        /// loading icon.
        /// </summary>
        public void InializeLogs()
        {
            Logs = new RangeEnabledObservableCollection<ControlWithPathModel>()
            {
                new ControlWithPathModel()
                {
                    Content = Resources.DataBase_CreationCheckingUserRights,
                    Foreground = "White", 
                    Path = Application.Current.FindResource("LoadedVector") as Geometry
                },
                new ControlWithPathModel()
                {
                    Content = Resources.DataBase_CreationCreatingDatabaseStructure,
                    Foreground = "#FF9FD5EF", 
                    Path = Application.Current.FindResource("LoadedVector") as Geometry
                },
                new ControlWithPathModel()
                {
                    Content = Resources.DataBase_CreationFillingDictionaries,
                    Foreground = "#FF9FD5EF",
                    Path = Application.Current.FindResource("LoadedVector") as Geometry
                },
                new ControlWithPathModel()
                {
                    Content = Resources.DataBase_CreationCreatingKeyDatabase,
                    Foreground = "#FF9FD5EF",
                    Path = Application.Current.FindResource("LoadedVector") as Geometry
                },
                new ControlWithPathModel()
                {
                    Content = Resources.DataBase_CreationDataIntegrityCheck,
                    Foreground = "#FF9FD5EF",
                    Path = Application.Current.FindResource("LoadedVector") as Geometry
                },
            };
        }
        /// <summary>
        /// Plays the progress list with random delays of 500 to 1500 ms per step, without running
        /// the script, and ends in success or failure depending on isCorrect.
        /// </summary>
        public void Creation(bool isCorrect)
        {
            CreationResultControl = new ControlWithPathModel()
            {
                Visibility = Visibility.Visible,
                Foreground = "White",
                Content = Resources.DataBase_CreationWaiting,
                Path = Application.Current.FindResource("LoadedVector") as Geometry
            };
            _tempBool = !_tempBool;

            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                var count = 0;
                if (isCorrect)
                {
                    // With 5 entries this runs 4 times, ticking Logs[0] to Logs[3] and brightening
                    // each next entry; count ends at 4, and the last entry is ticked after the
                    // loop.
                    for (var i = 0; i < Logs.Count - 1; i++)
                    {
                        System.Threading.Thread.Sleep(new Random().Next(500, 1500));
                        Logs[count].Path = Application.Current.FindResource("YesVector") as Geometry;
                        count++;
                        Logs[count].Foreground = "White";
                    }
                    System.Threading.Thread.Sleep(500);
                    Logs[count].Path = Application.Current.FindResource("YesVector") as Geometry;
                }
                if (!isCorrect)
                {
                    // With 5 entries this runs 2 times, ticking Logs[0] and Logs[1]; count ends at
                    // 2, so Logs[2] fails and Logs[3] and Logs[4] get the cancel icon.
                    for (var i = 0; i < Logs.Count - 3; i++)
                    {
                        System.Threading.Thread.Sleep(new Random().Next(500, 1500));
                        Logs[count].Path = Application.Current.FindResource("YesVector") as Geometry;
                        count++;
                        Logs[count].Foreground = "White";
                    }
                    System.Threading.Thread.Sleep(500);
                    Logs[count].Path = Application.Current.FindResource("CancelVector") as Geometry;
                    Logs[count].Foreground = "#FFEEBB62";

                    for (var i = count + 1; i < Logs.Count; i++)
                    {
                        Logs[i].Path = Application.Current.FindResource("CancelVector") as Geometry;
                    }
                }
                args.Result = isCorrect;
            };
            // BackgroundWorker raises this on the thread that started it, so the buttons and
            // banner are updated from the UI thread, as in the real run.
            worker.RunWorkerCompleted += (sender, args) =>
            {
                var isOk = (bool) args.Result;
                if (isOk)
                {
                    ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Back"].Visibility = Visibility.Collapsed;
                    ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Cancel"].Visibility = Visibility.Collapsed;
                    ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Next"].Visibility = Visibility.Visible;
                    CreationResultControl = new ControlWithPathModel()
                    {
                        Visibility = Visibility.Visible,
                        Foreground = "White",
                        Content = Resources.DataBase_CreationSuccess,
                        Path = Application.Current.FindResource("YesVector") as Geometry
                    };
                }
                else
                {
                    ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Back"].Visibility = Visibility.Visible;
                    ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Cancel"].Visibility = Visibility.Visible;
                    ContentControlBehaviours[DataBaseCreationStep.Creation].Buttons["Next"].Visibility = Visibility.Collapsed;
                    CreationResultControl = new ControlWithPathModel()
                    {
                        Visibility = Visibility.Visible,
                        Foreground = "#FFEEBB62",
                        Content = Resources.DataBase_CreationError,
                        Path = Application.Current.FindResource("CancelVector") as Geometry
                    };
                }
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// The form is valid when server and database are valid, the creation login is Windows or a
        /// valid SQL account, and the connection login is shared, Windows, or a valid SQL account.
        /// For example, SQL creation with a separate Windows connection needs only the settings and
        /// the creation account to be valid.
        /// </summary>
        public void CheckError()
        {
            if (DataBaseCreationSettings.IsErrorsClear
                && (CreationAccountType == DataBaseAuthentication.WindowsAuthentication
                    || CurrentSqlCreationAccount.IsErrorsClear)
                && (OneUserForCreateAndConnect
                    || ConnectionAccountType == DataBaseAuthentication.WindowsAuthentication
                    || CurrentSqlConnectionAccount.IsErrorsClear)
                )
            {
                IsErrorClear = true;
            }
            else
            {
                IsErrorClear = false;
            }
        }
    }
}
