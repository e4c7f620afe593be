/*
 * Drives the settings panel. It holds the bound captions, icons and visibility flags, switches the
 * interface language, saves the shared settings object to config.xml and runs the update workflow.
 * The update workflow is a small state machine kept in CurrentUpdateStatus. On each button press,
 * UpdateAction reads the state and starts a check, a download or an install. CheckUpdate, GetFile
 * and the WebClient callbacks then write the next state and refresh the captions, status text and
 * the settings button's icon and tooltip. InitializeViewModel must run first, because it creates
 * the commands and links MainSettings to MainWindowViewModel.Settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using rentaDor.Helpers;
using rentaDor.Model;
using Settings;
using Settings.Abstraction;
using Settings.Enumerators;
using Settings.Helpers;
using WpfLocalization;

namespace rentaDor.ViewModel
{
    public class SettingsViewModel : BaseViewModel
    {
        #region Headers string
        /// <summary>
        /// Captions are read from the resource file when the instance is created, so they follow
        /// the culture active at that moment; the setters below let the view replace them.
        /// </summary>
        private string _mainHeader = Properties.Resources.BackMenu_Settings;
        private string _userSettingsHeader = Properties.Resources.Settings_User_Title;
        private string _updateHeader = Properties.Resources.Settings_Update_Title;
        #endregion

        #region User settings string
        private string _userSettingsLanguageCaption = Properties.Resources.Settings_User_Language;
        #endregion

        #region Update settings string
        private string _updateStatusHeader = Properties.Resources.Settings_UpdateStatusCaption;
        private string _updateButtonCaption = Properties.Resources.Settings_UpdateButtonCaption;
        private string _updateCheckCaption = Properties.Resources.Settings_AutoCheckUpdate;
        #endregion
        //Icon status update
        private string _imDefault = "Images/Settings/UpdateDefault.png";
        /// <summary>
        /// Icon paths for SettingsButtonImage: the default icon while idle or downloading, the
        /// new-event icon when an update is found or fully downloaded, the warning icon after a
        /// failed check and the error icon after a failed download.
        /// </summary>
        private string _imNewEvent = "Images/Settings/UpdateNewAction.png";
        private string _imWarning = "Images/Settings/UpdateWarning.png";
        private string _imError = "Images/Settings/UpdateError.png";

        private string _settings = Properties.Resources.BackMenu_Settings;
        private string _installVersion = Properties.Resources.SettingsMessages_Installed;
        /// <summary>
        /// Recomputed on every read from MainSettings.LastTimeUpdate, where a dash means no check
        /// has happened yet and is replaced by the resource text; CheckUpdate overwrites the value
        /// with the current time before each request.
        /// </summary>
        private string _lastUpdateString => MainSettings.LastTimeUpdate == "-" ? Properties.Resources.Settings_LastTimeUpdateDefault : MainSettings.LastTimeUpdate;
        private string _lastUpdateDateCaption = Properties.Resources.Settings_UpdateDateCaption;
        private string _updateCheckError = Properties.Resources.SettingsMessages_ErrorCheck;
        private string _updateChecking = Properties.Resources.SettingsMessages_SearchUpdates;
        private string _noUpdatesAvailable = Properties.Resources.SettingsMessages_NoUpdates;
        private string _updatesAvailable = Properties.Resources.SettingsMessages_Available;
        private string _updateLoading = Properties.Resources.SettingsMessages_Loading;
        private string _updateLoaded = Properties.Resources.SettingsMessages_Loaded;
        private string _updateLoadError = Properties.Resources.SettingsMessages_ErrorLoad;

        /// <summary>
        /// Update button captions chosen by state: check, load once an update is found, reload
        /// after a failed download, a suffix shown after the percentage while downloading, and
        /// install once the file is saved.
        /// </summary>
        private string _updateButtonCheck = Properties.Resources.Settings_UpdateButtonCaption;
        private string _updateButtonLoad = Properties.Resources.Settings_ButtonLoad;
        private string _updateButtonReload = Properties.Resources.Settings_ButtonReload;
        private string _updateButtonLoaded = Properties.Resources.Settings_ButtonLoading;
        private string _updateButtonInstall = Properties.Resources.Settings_ButtonInstall;

        /// <summary>
        /// Tooltip of the settings button; it is empty when there is nothing to report, and the
        /// update methods set it to the available version, the downloaded state or an error text.
        /// </summary>
        private string _settingsButtonToolTip;
        public string SettingsButtonToolTip
        {
            get { return _settingsButtonToolTip; }
            set
            {
                _settingsButtonToolTip = value;
                OnPropertyChanged("SettingsButtonToolTip");
            }
        }
        private string _settingsButtonImage;
        public string SettingsButtonImage
        {
            get { return _settingsButtonImage; }
            set
            {
                _settingsButtonImage = value;
                OnPropertyChanged("SettingsButtonImage");
            }
        }

        public string MainHeader
        {
            get { return _mainHeader; }
            set
            {
                _mainHeader = value;
                OnPropertyChanged("MainHeader");
            }
        }

        /// <summary>
        /// Visibility of the settings side panel; it starts collapsed and is toggled by
        /// SettingsPanelVisAction.
        /// </summary>
        private Visibility _rSettingsPanelHideVis;
        public Visibility RSettingsPanelHideVis
        {
            get { return _rSettingsPanelHideVis; }
            set
            {
                _rSettingsPanelHideVis = value;
                OnPropertyChanged("RSettingsPanelHideVis");
            }
        }

        /// <summary>
        /// Settings object taken from MainWindowViewModel; the language and update flags are
        /// written to it, and the whole object is serialized to config.xml after changes.
        /// </summary>
        private SettingsClass _mainSettings;
        public SettingsClass MainSettings
        {
            get { return _mainSettings; }
            set
            {
                _mainSettings = value;
                OnPropertyChanged("MainSettings");
            }
        }

        public string UserSettingsHeader
        {
            get { return _userSettingsHeader; }
            set
            {
                _userSettingsHeader = value;
                OnPropertyChanged("UserSettingsHeader");
            }
        }

        public string UserSettingsLanguageCaption
        {
            get { return _userSettingsLanguageCaption; }
            set
            {
                _userSettingsLanguageCaption = value;
                OnPropertyChanged("UserSettingsLanguageCaption");
            }
        }

        /// <summary>
        /// Starts hidden and is made visible by UILanguageChanged; nothing in this class hides it
        /// again.
        /// </summary>
        private Visibility _userSettingsLanguageChangedMessageVis;
        public Visibility UserSettingsLanguageChangedMessageVis
        {
            get { return _userSettingsLanguageChangedMessageVis; }
            set
            {
                _userSettingsLanguageChangedMessageVis = value;
                OnPropertyChanged("UserSettingsLanguageChangedMessageVis");
            }
        }

        private RangeEnabledObservableCollection<NamedStringIdentityItem> _languageCollection;

        /// <summary>
        /// Raises no change notification, so the view sees the collection that InitializeViewModel
        /// assigns before anything is bound to it.
        /// </summary>
        public RangeEnabledObservableCollection<NamedStringIdentityItem> LanguageCollection { get => _languageCollection; set => _languageCollection = value; }

        public string UpdateHeader
        {
            get { return _updateHeader; }
            set
            {
                _updateHeader = value;
                OnPropertyChanged("UpdateHeader");
            }
        }

        public string UpdateStatusHeader
        {
            get { return _updateStatusHeader; }
            set
            {
                _updateStatusHeader = value;
                OnPropertyChanged("UpdateStatusHeader");
            }
        }

        private string _updateStatusDescription;
        public string UpdateStatusDescription
        {
            get { return _updateStatusDescription; }
            set
            {
                _updateStatusDescription = value;
                OnPropertyChanged("UpdateStatusDescription");
            }
        }

        public string UpdateButtonCaption
        {
            get { return _updateButtonCaption; }
            set
            {
                _updateButtonCaption = value;
                OnPropertyChanged("UpdateButtonCaption");
            }
        }

        /// <summary>
        /// Plain public fields without change notification. CurrentUpdateStatus is the state that
        /// UpdateAction switches on. AppVersion holds the file version of the running assembly and
        /// is filled in the Default and Check branches.
        /// </summary>
        public UpdateStatus CurrentUpdateStatus;
        public string AppVersion;

        /// <summary>
        /// Disabled while a check or download is running; each result branch enables it again so
        /// the next press can act.
        /// </summary>
        private bool _updateButtonEnabled;
        public bool UpdateButtonEnabled
        {
            get { return _updateButtonEnabled; }
            set
            {
                _updateButtonEnabled = value;
                OnPropertyChanged("UpdateButtonEnabled");
            }
        }

        public string UpdateCheckCaption
        {
            get { return _updateCheckCaption; }
            set
            {
                _updateCheckCaption = value;
                OnPropertyChanged("UpdateCheckCaption");
            }
        }

        /// <summary>
        /// Collapsed at start and made visible only when CheckUpdate finds a newer version.
        /// </summary>
        private Visibility _updateImButtonVis;
        public Visibility UpdateImButtonVis
        {
            get { return _updateImButtonVis; }
            set
            {
                _updateImButtonVis = value;
                OnPropertyChanged("UpdateImButtonVis");
            }
        }

        #region Constructor

        /// <summary>
        /// All setup happens in InitializeViewModel, which also runs the first pass of the update
        /// state machine.
        /// </summary>
        public SettingsViewModel() { InitializeViewModel(); }

        #endregion
        #region Action
        /// <summary>
        /// Command backing fields. Each one is created in InitializeViewModel and exposed through a
        /// property without change notification, so replacing a command later would not reach a
        /// view that is already bound.
        /// </summary>
        private ICommand _commandRestart;
        private ICommand _commandSettingsPanelVisAction;
        private ICommand _commandComboBoxLanguageSelectionChanged;
        private ICommand _commandCheckUpdateCheckedClick;
        private ICommand _commandUpdateAction;
        public ICommand CommandRestart
        {
            get => _commandRestart;
            set => _commandRestart = value;
        }

        public ICommand CommandSettingsPanelVisAction
        {
            get => _commandSettingsPanelVisAction;
            set => _commandSettingsPanelVisAction = value;
        }
        public ICommand CommandComboBoxLanguageSelectionChanged
        {
            get => _commandComboBoxLanguageSelectionChanged;
            set => _commandComboBoxLanguageSelectionChanged = value;
        }

        public ICommand CommandCheckUpdateCheckedClick
        {
            get => _commandCheckUpdateCheckedClick;
            set => _commandCheckUpdateCheckedClick = value;
        }

        public ICommand CommandUpdateAction
        {
            get => _commandUpdateAction;
            set => _commandUpdateAction = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the commands, sets the initial visual state, fills the language list, links the
        /// shared settings and calls UpdateAction once with 0, which builds the status for the
        /// starting state without opening the panel.
        /// </summary>
        public void InitializeViewModel()
        {
            CommandRestart = new Command(arg => Restart());
            CommandSettingsPanelVisAction = new Command(SettingsPanelVisAction);
            CommandComboBoxLanguageSelectionChanged = new Command(arg => ComboBoxLanguageSelectionChanged());
            CommandCheckUpdateCheckedClick = new Command(arg => CheckUpdateCheckedClick());
            // The command parameter is passed through, so the view can pass 1 to also open the
            // settings panel.
            CommandUpdateAction = new Command(arg => UpdateAction(arg));
            #region

            // Initial display: default icon, empty tooltip, panel collapsed, language message
            // hidden and the update icon button collapsed until an update is found.
            SettingsButtonImage = _imDefault;
            SettingsButtonToolTip = "";
            RSettingsPanelHideVis = Visibility.Collapsed;
            UserSettingsLanguageChangedMessageVis = Visibility.Hidden;
            UpdateImButtonVis = Visibility.Collapsed;
            #endregion
            // The language source is disposed at the end of the block, after its items have been
            // copied into LanguageCollection.
            using (var languagesCollection = new LanguageCollection())
            {
                LanguageCollection = new RangeEnabledObservableCollection<NamedStringIdentityItem>();
                // The order of these items decides which item the index on the next lines selects.
                LanguageCollection.InsertRange(languagesCollection.GetEnumeratorCollection("Language"));
                MainSettings = MainWindowViewModel.Settings;
                // The current language is picked by the numeric value of the Language enum. The
                // item order from GetEnumeratorCollection must therefore match the enum order, and
                // a value beyond the list fails here.
                MainSettings.CurrentLanguage = LanguageCollection[(int)MainSettings.Language];
                // Starts the state machine from the enum member with underlying value 1 when
                // automatic checking is on, and 0 when it is off; the call below then runs
                // whichever branch that member selects.
                CurrentUpdateStatus = (UpdateStatus)(MainSettings.ChecksUpdate ? 1 : 0);
                UpdateAction(0);
            }

        }
        /// <summary>
        /// Перезапуск приложения
        /// </summary>
        private void Restart()
        {
            try
            {
                // Starts Starter.exe from the application folder without a window, waits at most
                // 100 ms for it and then shuts this application down with exit code 0.
                // Process.Start can return null, which is why the wait uses a null check.
                var proc = Process.Start(new ProcessStartInfo(AppDomain.CurrentDomain.BaseDirectory + "Starter.exe") { CreateNoWindow = true });
                proc?.WaitForExit(100);
                Application.Current.Shutdown(0);
            }
            catch (Exception ex)
            {
                // If the launcher cannot be started, the error text is shown and the application
                // keeps running, because Shutdown is never reached.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Действие открытия панели настроек
        /// </summary>
        /// <param name="par">0-закрыть панель\1-открыть панель</param>
        public void SettingsPanelVisAction(object par)
        {
            // Convert.ToInt32 lets a string "1" from XAML work and treats null as 0. Values other
            // than 0 and 1 change nothing, and a non-numeric string throws FormatException.
            switch (Convert.ToInt32(par))
            {
                case 0:
                    RSettingsPanelHideVis = Visibility.Collapsed;
                    break;
                case 1:
                    RSettingsPanelHideVis = Visibility.Visible;
                    break;
            }
        }
        /// <summary>
        /// Смена языка
        /// </summary>
        public void ComboBoxLanguageSelectionChanged()
        {
            // Maps the selected item's culture id to the Language enum. Any other id leaves
            // Language unchanged, but the message and the save below still run.
            switch (MainSettings.CurrentLanguage.StringId)
            {
                case "ru-RU":
                    {
                        MainSettings.Language = Language.Ru;
                        break;
                    }
                case "en-US":
                    {
                        MainSettings.Language = Language.En;
                        break;
                    }
            }
            // Runs before the save; if the culture id is unknown, the exception in
            // UILanguageChanged stops the settings from being written.
            UILanguageChanged();
            var xmlSerilization = new XmlSerilization<SettingsClass>();
            // Writes the whole settings object to config.xml under the program data path, so the
            // choice is still there after a restart.
            xmlSerilization.Serialize(MainSettings, BaseViewModel.Programdatapath() + "config.xml");
        }

        public void UILanguageChanged()
        {
            // GetCultureInfo throws CultureNotFoundException for an unknown id, in which case the
            // message below is not shown.
            var cultureInfo = System.Globalization.CultureInfo.GetCultureInfo(_mainSettings.CurrentLanguage.StringId);
            UserSettingsLanguageChangedMessageVis = Visibility.Visible;
        }

        public void CheckUpdateCheckedClick()
        {
            // Saves the settings after the auto-check option is toggled, then asks
            // LocalizationManager to refresh its localized values.
            var xmlSerilization = new XmlSerilization<SettingsClass>();
            xmlSerilization.Serialize(MainSettings, BaseViewModel.Programdatapath() + "config.xml");
            LocalizationManager.UpdateValues();
        }

        #region Update Methods

        /// <summary>
        /// Runs one step of the update state machine per call, and a parameter of 1 also opens the
        /// settings panel. Example: after a check finds a newer version the state is Load, so the
        /// next press starts the download and sets Loading. Presses during the download then land
        /// in the empty Loading branch.
        /// </summary>
        public void UpdateAction(object par)
        {
            if (Convert.ToInt32(par) == 1)
            {
                SettingsPanelVisAction(1);
            }
            switch (CurrentUpdateStatus)
            {
                // Idle display: shows the installed version and last check time, enables the
                // button and moves to Check, so the next press sends a request.
                case UpdateStatus.Default:
                    {
                        SettingsButtonImage = _imDefault;
                        SettingsButtonToolTip = "";
                        AppVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
                        UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}.";
                        UpdateButtonCaption = _updateButtonCheck;
                        UpdateButtonEnabled = true;
                        CurrentUpdateStatus = UpdateStatus.Check;
                        break;
                    }
                // The button is disabled before CheckUpdate, which runs the request synchronously
                // and sets the next state, caption and enabled flag itself.
                case UpdateStatus.Check:
                    {
                        AppVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
                        UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}.";
                        UpdateButtonCaption = _updateButtonCheck;
                        UpdateButtonEnabled = false;
                        CheckUpdate(MainSettings.UpdateAddress + "/index.php/+/basedModules/InventoryProCurrentVersion");
                        break;
                    }
                // Retry after a failed check; the error status text stays until CheckUpdate
                // replaces it.
                case UpdateStatus.CheckError:
                    {
                        UpdateButtonEnabled = false;
                        CheckUpdate(MainSettings.UpdateAddress + "/index.php/+/basedModules/InventoryProCurrentVersion");
                        break;
                    }
                case UpdateStatus.Load:
                    {
                        UpdateButtonEnabled = false;
                        UpdateButtonCaption = $"0 {_updateButtonLoaded}";
                        UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoading}";
                        // Switched to Loading before GetUpdate, so presses during the download do
                        // nothing. The caption shows 0 percent until ProgressChanged reports
                        // progress.
                        CurrentUpdateStatus = UpdateStatus.Loading;
                        GetUpdate(MainSettings.UpdateAddress + "/index.php/+/basedModules/InventoryProUpdate");
                        break;
                    }
                case UpdateStatus.Loading:
                    {
                        break;
                    }
                // Runs the downloaded installer. The state stays Install, so a later press tries
                // again.
                case UpdateStatus.Install:
                    {
                        InstallUpdate();
                        break;
                    }
            }
        }

        public void CheckUpdate(string url)
        {
            using (WebClient webClient = new WebClient())
            {
                // The check time is stored before the request, so the status text below shows this
                // attempt's time whether it succeeds or fails; this method does not write it to
                // config.xml.
                MainSettings.LastTimeUpdate = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                CredentialCache credentials = new CredentialCache();
                Uri uri = new Uri(url, UriKind.Absolute);
                UpdateStatusDescription = _updateChecking;
                // Starts as the local version and is replaced by the server response.
                string strVersionUpdate = AppVersion;

                try
                {
                    strVersionUpdate = webClient.DownloadString(url);
                    // Version compares each part as a number, so 1.10 is newer than 1.9. A part
                    // that is left out counts as lower than zero, so a server answer of 1.2 is not
                    // newer than a local 1.2.0.0.
                    var localVersion = Version.Parse(AppVersion);
                    var serverVersion = Version.Parse(strVersionUpdate);

                    if (!(serverVersion > localVersion))
                    {
                        CurrentUpdateStatus = UpdateStatus.Check;
                        UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_noUpdatesAvailable}";
                        UpdateButtonCaption = _updateButtonCheck;
                        UpdateButtonEnabled = true;
                        SettingsButtonImage = _imDefault;
                        SettingsButtonToolTip = string.Empty;
                    }
                    else
                    {
                        UpdateImButtonVis = Visibility.Visible;
                        // Load makes the next UpdateAction call start the download.
                        CurrentUpdateStatus = UpdateStatus.Load;
                        UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updatesAvailable} {strVersionUpdate}";
                        UpdateButtonCaption = _updateButtonLoad;
                        UpdateButtonEnabled = true;
                        SettingsButtonImage = _imNewEvent;
                        SettingsButtonToolTip = $"{_updatesAvailable} {strVersionUpdate}.";
                    }
                }
                catch (Exception ex)
                {
                    // CheckError makes the next press repeat the check without rebuilding the
                    // version status first.
                    CurrentUpdateStatus = UpdateStatus.CheckError;
                    UpdateButtonCaption = _updateButtonCheck;
                    UpdateButtonEnabled = true;
                    UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateCheckError}";
                    SettingsButtonImage = _imWarning;
                    SettingsButtonToolTip = $"{_updateCheckError}";

                }
            }
        }

        /// <summary>
        /// Начинает загрузку обновления
        /// </summary>
        /// <param name="url">Путь к файлу обновления</param>
        public void GetUpdate(string url)
        {
            // Saves the installer into the Updates folder under the program data path, using the
            // same file name that InstallUpdate later looks for.
            GetFile(url, Programdatapath() + "Updates\\", "iIUpdate.exe");
        }
        /// <summary>
        /// Устанавливает загруженное обновление. 
        /// </summary>
        public void InstallUpdate()
        {
            // Does nothing when the folder or the installer is missing, so a press in the Install
            // state then has no visible effect.
            if (Directory.Exists(Programdatapath() + "Updates"))
            {
                if (File.Exists(Programdatapath() + "Updates\\iIUpdate.exe"))
                {
                    // Grants Authenticated Users read and execute rights on the installer before
                    // it is launched.
                    SetFileAccessControl(Programdatapath() + "Updates\\iIUpdate.exe");
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.UseShellExecute = true;
                    info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    info.FileName = Programdatapath() + "Updates\\iIUpdate.exe";
                    info.Arguments = "AutoUpdateInventory";
                    // The runas verb, which needs UseShellExecute to be true as set above, asks
                    // Windows to start the installer elevated. If the user declines the prompt,
                    // the exception is caught and its text is shown in a message box.
                    info.Verb = "runas";
                    try
                    {
                        Process.Start(info);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

        }
        /// <summary>
        /// Установить права доступа к файлам
        /// </summary>
        /// <param name="filename">Путь к файлу</param>
        public static void SetFileAccessControl(string filename)
        {
            // Adds an Allow rule with ReadAndExecute for the Authenticated Users group to the
            // file's existing access list and keeps the rules already there. Any failure is only
            // traced as a warning, so the caller carries on.
            try
            {
                FileInfo fileInfo = new FileInfo(filename);
                FileSecurity fileSecurity = fileInfo.GetAccessControl();
                SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                fileSecurity.AddAccessRule(new FileSystemAccessRule(everyOne, FileSystemRights.ReadAndExecute, AccessControlType.Allow));
                fileInfo.SetAccessControl(fileSecurity);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning("Could not set access control for file '{0}': {1}", filename, ex);
            }
        }
        /// <summary>
        /// Установить права доступа к папкам
        /// </summary>
        /// <param name="dirname">Имя папки</param>
        public static void SetDirAccessControl(string dirname)
        {
            try
            {
                // Applies the same rule as SetFileAccessControl to a directory; GetFile calls it
                // only for a folder it has just created.
                DirectoryInfo fileInfo = new DirectoryInfo(dirname);
                DirectorySecurity fileSecurity = fileInfo.GetAccessControl();
                SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                fileSecurity.AddAccessRule(new FileSystemAccessRule(everyOne, FileSystemRights.ReadAndExecute, AccessControlType.Allow));
                fileInfo.SetAccessControl(fileSecurity);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning("Could not set access control for directory '{0}': {1}", dirname, ex);
            }
        }

        /// <summary>
        /// Загружает файл
        /// </summary>
        /// <param name="url">Путь к файлу</param>
        /// <param name="path">Путь к папке сохранения</param>
        /// <param name="filename">Имя файла с расширением</param>
        private void GetFile(string url, string path, string filename)
        {
            // Prepares the target folder and file, then starts an asynchronous download whose
            // progress and result arrive in ProgressChanged and OnDownloadFileCompleted. It
            // returns as soon as the download has started. Each failure here resets the state to
            // Load with the reload caption and the error icon, so the next press starts over.
            try
            {
                SettingsButtonImage = _imDefault;
                try
                {
                    // A folder created here also gets the Authenticated Users read and execute
                    // rule.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                        SetDirAccessControl(path);
                    }
                    // Any earlier installer is deleted before the new download begins; if the
                    // folder or file cannot be prepared, the inner catch reports a load error and
                    // no download starts.
                    if (File.Exists(path + filename))
                    {
                        File.Delete(path + filename);
                    }
                }
                catch (Exception exd)
                {
                    UpdateButtonEnabled = true;
                    UpdateButtonCaption = _updateButtonReload;
                    UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoadError}";
                    SettingsButtonImage = _imError;
                    SettingsButtonToolTip = $"{_updateLoadError}";
                    CurrentUpdateStatus = UpdateStatus.Load;
                    return;
                }
                using (WebClient wc = new WebClient())
                {
                    CredentialCache credentials = new CredentialCache();
                    Uri uri = new Uri(url, UriKind.Absolute);
                    wc.Encoding = System.Text.Encoding.UTF8;
                    wc.Headers.Add("Content-Type", "text/plain");
                    // The handlers are attached before DownloadFileAsync is called, so they
                    // receive every progress and completion event of this download.
                    wc.DownloadFileCompleted += new AsyncCompletedEventHandler(OnDownloadFileCompleted);
                    wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
                    wc.DownloadFileAsync(new Uri(url, UriKind.Absolute), path + filename);
                }
            }
            catch (Exception ex)
            {
                // Covers failures while creating the client or starting the download, with the
                // same reset as a preparation failure.
                UpdateButtonEnabled = true;
                UpdateButtonCaption = _updateButtonReload;
                UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoadError}";
                SettingsButtonImage = _imError;
                SettingsButtonToolTip = $"{_updateLoadError}";
                CurrentUpdateStatus = UpdateStatus.Load;
            }
        }

        /// <summary>
        /// Receives the download result. An error or a cancellation sets Load with the reload
        /// caption and error icon, and in the error case the tooltip is prefixed with the settings
        /// caption. Success sets Install, shows the loaded text with the new-event icon and enables
        /// the button, so the next press runs InstallUpdate.
        /// </summary>
        void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    UpdateButtonEnabled = true;
                    UpdateButtonCaption = _updateButtonReload;
                    UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoadError}";
                    SettingsButtonImage = _imError;
                    SettingsButtonToolTip = $"{_settings}. {_updateLoadError}";
                    CurrentUpdateStatus = UpdateStatus.Load;
                }
                else if (e.Cancelled)
                {
                    UpdateButtonEnabled = true;
                    UpdateButtonCaption = _updateButtonReload;
                    UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoadError}";
                    SettingsButtonImage = _imError;
                    SettingsButtonToolTip = $"{_updateLoadError}";
                    CurrentUpdateStatus = UpdateStatus.Load;
                }
                else
                {
                    UpdateButtonEnabled = true;
                    UpdateButtonCaption = _updateButtonInstall;
                    UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoaded}";
                    SettingsButtonImage = _imNewEvent;
                    SettingsButtonToolTip = $"{_updateLoaded}";
                    CurrentUpdateStatus = UpdateStatus.Install;
                }
            }
            catch (Exception ex)
            {
                UpdateButtonEnabled = true;
                UpdateButtonCaption = _updateButtonReload;
                UpdateStatusDescription = $"{_installVersion} {AppVersion}. {_lastUpdateDateCaption} {_lastUpdateString}. {_updateLoadError}";
                SettingsButtonImage = _imError;
                SettingsButtonToolTip = $"{_updateLoadError}";
                CurrentUpdateStatus = UpdateStatus.Load;
            }
        }

        /// <summary>
        /// Shows the reported percentage in the button caption and the tooltip and resets the icon
        /// to the default; for example, 42 percent gives a caption of 42 followed by the loading
        /// suffix.
        /// </summary>
        void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            UpdateButtonCaption = $"{e.ProgressPercentage} {_updateButtonLoaded}";
            SettingsButtonImage = _imDefault;
            SettingsButtonToolTip = $"{_updateLoading}. {e.ProgressPercentage} {_updateButtonLoaded}";
        }

        #endregion

        #endregion

    }
}
