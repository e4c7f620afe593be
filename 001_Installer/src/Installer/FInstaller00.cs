/*
 * Drives the first window of a Windows Forms installer. It decides from the registry and the
 * command line whether to install, update or uninstall the product, then hands off to the next
 * wizard form. The constructor joins command-line arguments into one JSON object for silent runs.
 * The Shown handler picks the UI language, checks the .NET runtime and admin rights, and looks up
 * an existing installation. It then either offers the Update/Uninstall choices or, in silent or
 * auto-update mode, fills the shared parameter object and opens the next form itself. Public
 * static fields hold this state, so it outlives the form once it hides.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections.ObjectModel;
using System.Text;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.Drawing;
using Microsoft.Win32;
using Newtonsoft.Json;
using Transliteration;
using Installer.DordeRexAgentForms;
using Settings;
using Settings.Enumerators;

namespace Installer
{
    /// <summary>
    /// Holds both the hand-written logic and the designer layout; the window starts minimized and
    /// out of the taskbar, and only interactive runs restore it.
    /// </summary>
    public class FInstaller00 : Form
    {
        #region Settings

        /// <summary>
        /// ProjectName is compared against these names to choose which XML config Shown reads,
        /// whether the .NET check runs, and whether the account and URL are read from the
        /// executable.
        /// </summary>
        public static string ITMANAGENT = "dordeRex Agent";
        public static string ITMANAGENTONLINE = "dordeRex Agent Online";
        public static string RENTADOR = "dordeRex Inventory";

        // Редакция Lite/Standart/Pro
        public static string REDACTION = " Standard";
        // порт сервера
        public static int PORT = 555;
                
        // Управление языками
        public static string GlobalCulture = "ru-RU";
        // Есть ли старый агент
        public static Boolean IsOldVersion = false;

        // Локализация
        public static SettingsClass MainSettings = new SettingsClass();

        /// <summary>
        /// Used once in Shown; a try/catch there lets setup go on if the call throws.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern bool IsUserAnAdmin();

        //Назначаем проект инвентаризатор
        public static string ProjectName = RENTADOR;

        //Путь до файлов инсталляции агента локально
        public static string PROGRAMDATAPATH = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\dordeRex\\" + ProjectName + "\\";

        #region Resources

        /// <summary>
        /// Manifest resource names are the default namespace plus folder plus file name, so moving
        /// or renaming the image makes GetManifestResourceStream return null.
        /// </summary>
        public static string LOGO = "Installer.InstallerResources.DordeRexLogo.png";
        #endregion

        //Ссылка на главную форму
        public static Form RefToMainForm { get; set; }

        //Настраиваем локализацию
        public void Localize()
        {

            // The UI culture must be set before the resource manager is built and applied, so that
            // ApplyResources resolves culture-specific values. For example, GlobalCulture "en-US"
            // loads the English satellite values and falls back to neutral ones.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(FInstaller00.GlobalCulture);
            // Replaces the instance field so that the GetString calls in Shown return text in the
            // same culture as the controls.
            resources = new ComponentResourceManager(typeof(FInstaller00));

            // The "$this" key carries the form-level properties, such as the title and size.
            resources.ApplyResources(this, "$this");

            // Hands the child controls to the shared helper together with the culture-bound
            // manager.
            InstallOperations.applyResources(resources, this.Controls);
        }

        /// <summary>
        /// Static initializers run in textual order, so ProjectName and REDACTION are already set
        /// when this object is built. GetUserAndUrl, Shown and the silent-install parsing change it
        /// later.
        /// </summary>
        public static DordeRexAgentParamClass DordeRexAgentParam = new DordeRexAgentParamClass(FInstaller00.ProjectName, "3.0.0.0");

        //Класс для совместимости парсинга
        public static AutoInstallParamClass autoinstallpar = new AutoInstallParamClass();

        //был ли автообновление агента?
        public static bool AutoUpdateAgent = false;

        //Лист по ресурсам установки
        public static List<string> ListResourcesInstallationFiles = new List<string>();

        /// <summary>
        /// Not called from this form; the helper is disposed by the using block once the directory
        /// rights are applied.
        /// </summary>
        public static void SetDirAccessControl(String dirname)
        {
            //Предоставление разрешений на выбранную папку для авторизованных пользователей
            using (var setAccessControl = new Settings.Helpers.SetAccessControl())
                setAccessControl.SetDirectoryAccessControl(dirname);
        }

        //Инициализация фоновой картинки
        public static void GetPngResult(string png, PictureBox picbox)
        {
            // Reads from the executing assembly, so the image must be embedded in this installer's
            // own binary.
            Assembly MyAssembly = Assembly.GetExecutingAssembly();
            Stream Mystream = MyAssembly.GetManifestResourceStream(png);
            // The stream is left open because GDI+ requires the stream behind Image.FromStream to
            // stay open for the image's lifetime.
            picbox.Image = Image.FromStream(Mystream);
        }

        //Берем из себя параметры
        public void GetUserAndUrl()
        {
            // Reads this executable's own file as text and takes the text between the last
            // <UserName>…</UserName> pair and the last <Url>…</Url> pair. The values land in
            // DordeRexAgentParam; if a pair is missing or empty, the constructor's empty strings
            // stay.
            string UserName_1 = "<UserName>";
            string UserName_2 = "</UserName>";
            // -1 matches what LastIndexOf returns when a tag is absent.
            int start1 = -1; int start2 = -1;
            string UrlName_1 = "<Url>";
            string UrlName_2 = "</Url>";
            int start3 = -1; int start4 = -1;
            string selfbytes;

            System.Collections.Generic.List<string> tempL = new List<string>();
            tempL.Add("");
            tempL.Add("");

            //Берем путь до текущей папки и имя текущего экзешника
            selfbytes = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + AppDomain.CurrentDomain.FriendlyName);
            // ReadAllText decodes the whole binary. The ASCII tags survive, and the indices are
            // positions in that decoded string, not byte offsets. LastIndexOf means the last
            // occurrence in the file wins.
            start1 = selfbytes.LastIndexOf(UserName_1);
            start2 = selfbytes.LastIndexOf(UserName_2);

            start3 = selfbytes.LastIndexOf(UrlName_1);
            start4 = selfbytes.LastIndexOf(UrlName_2);

            // Both tags must be present; a lone opening or closing tag leaves UserAccount
            // unchanged.
            if ((start1 != -1) && (start2 != -1))
            {
                if ((start1 + UserName_1.Length < selfbytes.Length) && (start2 + UserName_2.Length < selfbytes.Length))
                {
                    // The length must be positive, so the closing tag has to start after the
                    // opening tag ends. "<UserName></UserName>" gives 0 and is skipped.
                    if (start2 - (start1 + UserName_1.Length) > 0)
                    {
                        // Worked example: start1=100, so the value starts at 110 (10-character
                        // tag); with start2=115 the substring is 5 characters long, indices 110 to
                        // 114.
                        DordeRexAgentParam.UserAccount = selfbytes.Substring(start1 + UserName_1.Length, (start2 - (start1 + UserName_1.Length)));
                    }
                }
            }

            if ((start3 != -1) && (start4 != -1))
            {
                // Same bounds idea as the UserName block, with a 5-character opening tag.
                if ((start3 + UrlName_1.Length < selfbytes.Length) && (start4 < selfbytes.Length))
                {
                    if (start4 - (start3 + UrlName_1.Length) > 0)
                    {
                        // For example, start3=200 and start4=230 give a substring from 205 of
                        // length 25.
                        DordeRexAgentParam.AuthorizationUrl = selfbytes.Substring(start3 + UrlName_1.Length, (start4 - (start3 + UrlName_1.Length)));
                    }
                }
            }
            
        }

        //Версия на инсталляции
        public bool GetInstalledVersion(string fullPath)
        {
            // Returns true only when the installed file's FileVersion is higher than this
            // installer's. A missing file, an absent version resource or an unparseable version
            // all give false, through the File.Exists test or the empty catch.
            bool isInstalledNewer = false;
            if (File.Exists(fullPath))
            {
                try
                {
                    //версия установленного продукта
                    Version version1 = Version.Parse(FileVersionInfo.GetVersionInfo(fullPath).FileVersion);
                    //версия инсталлятора
                    Version version2 = Version.Parse(FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);
                    if (version2.CompareTo(version1) < 0)
                    {
                        isInstalledNewer = true;
                    }
                }
                catch (Exception) { }
            }
            return isInstalledNewer;
        }

        //Кодировка Ascii
        public static string EncodingToASCII(string str)
        {
            // Transliterates first, so Cyrillic becomes Latin letters instead of being lost. The
            // ASCII round trip then turns any remaining non-ASCII character into '?'. Null or
            // empty input returns "".
            if (!String.IsNullOrEmpty(str))
            {
                //Компьютер на русском языке?
                str = Transliteration.Transliteration.Front(str, TransliterationType.ISO);
                //Компьютер на любом языке?
                byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(str);
                string result = System.Text.Encoding.ASCII.GetString(asciiBytes);
                return result;
            }
            else
            {
                return "";
            }
        }

        //Кодировка Base64
        public static string EncodingTo64(string toEncode)
        {
            // UTF-8 bytes then Base64: "ab" becomes bytes 0x61 0x62 and then "YWI=". A null
            // argument makes GetBytes throw.
            System.Text.Encoding u8 = System.Text.Encoding.UTF8;
            byte[] toEncodeBytes = u8.GetBytes(toEncode);
            string result = Convert.ToBase64String(toEncodeBytes);
            return result;
        }

        /// <summary>
        /// Built for the culture current at construction; Localize replaces it before Shown reads
        /// any string.
        /// </summary>
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FInstaller00));

        #endregion

        #region Конструкторы

        //Конструктор
        public FInstaller00(string[] args)
        {
            // Must run first, because GetPngResult below writes into PBLogo, which
            // InitializeComponent creates.
            InitializeComponent();
            RefToMainForm = this;
            GetPngResult(LOGO, PBLogo);
            
            //Инициализируем нужные файлы, если они есть
            if (args.Length > 0)
            {
                // Joins all arguments, separated by spaces, inside braces, so the argument
                // fragments together form one JSON object text; arguments "a" and "b" become "{a b
                // }".
                string arg = "{";
                foreach (string s in args)
                {
                    arg += s + " ";
                }
                arg += "}";
                //патч для пути к файлу
                arg = arg.Replace("\\", "\\\\");
                
                //тихая инсталляция
                if (arg.Contains("SilentInstall"))
                {
                    //Получаем строку данных для установки
                    try
                    {
                        // Backslashes were doubled just above because JSON treats a single
                        // backslash as an escape; after parsing, "C:\\dir" reads back as C:\dir.
                        autoinstallpar = JsonConvert.DeserializeObject<AutoInstallParamClass>(arg);
                    }
                    catch (Exception)
                    {
                        // Clearing SilentInstall makes every later check treat the run as
                        // interactive.
                        autoinstallpar.SilentInstall = "";
                    }

                }
                else if (arg.Contains("AutoUpdateInventory")) {
                    // Checked only when the arguments have no SilentInstall text, so a silent run
                    // never sets the auto-update flag.
                    AutoUpdateAgent = true;
                }

                // Silent and auto-update runs keep the designer's minimized, taskbar-less window;
                // the empty branch is what keeps that state.
                if ((autoinstallpar.SilentInstall.ToLower().Contains(@"install")) || (autoinstallpar.SilentInstall.ToLower().Contains(@"update")) || (autoinstallpar.SilentInstall.ToLower().Contains(@"delete")) || (AutoUpdateAgent))
                {
                    //тихая инсталляция
                }
                else
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    this.ShowInTaskbar = true;
                }
            }
            else
            {
                // With no arguments the run is always interactive.
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.ShowInTaskbar = true;
            }
        }

        #endregion

        #region Обработчики событий

        /// <summary>
        /// Runs the whole decision sequence in order: language, localization, .NET and admin
        /// checks, lookup of an existing install, then silent hand-off. Each failed check returns
        /// early with Next disabled.
        /// </summary>
        private void FInstaller00_Shown(object sender, EventArgs e)
        {
            InstallOperations io = new InstallOperations();
            // The 64-bit registry view is tried first, then Wow6432Node. A result containing the
            // marker text is treated as a failed read here and throughout this method.
            string uninstallString = io.ReadRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + DordeRexAgentParam.RegProjectName, "UninstallString");
            if (uninstallString.Contains("Ошибка"))
            {
                uninstallString = io.ReadRegistryValue("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + DordeRexAgentParam.RegProjectName, "UninstallString");
            }
            //Определяем был ли выбран язык

            Boolean NeedDialog = true;
            // The language comes from a culture tag inside the stored UninstallString, compared
            // case-insensitively; if both tags appear, en-US wins because it is checked second.
            if (!(uninstallString.Contains("Ошибка")))
            {
                if (uninstallString.ToLower().Contains("ru-ru"))
                {
                    GlobalCulture = "ru-RU";
                    NeedDialog = false;
                }
                if (uninstallString.ToLower().Contains("en-us"))
                {
                    GlobalCulture = "en-US";
                    NeedDialog = false;
                }
            }
            // The language dialog appears only for interactive runs without a stored language.
            // ShowDialog blocks, so GlobalCulture is read only after the dialog closes.
            if (NeedDialog && autoinstallpar.SilentInstall == "")
            {
                //обьявляем новую форму выбора языка
                FLanguageSelect FLSel = new FLanguageSelect();
                FLSel.Owner = this;
                FLSel.StartPosition = FormStartPosition.CenterScreen;
                //показываем форму
                FLSel.ShowDialog();
            }

            //Применим настройки локализации
            switch (FInstaller00.GlobalCulture)
            {
                // Cultures other than these two leave MainSettings unchanged.
                case "ru-RU":
                    MainSettings.Language = Language.Ru;
                    MainSettings.LastTimeUpdate = "-";
                    break;

                case "en-US":
                    MainSettings.Language = Language.En;
                    MainSettings.LastTimeUpdate = "-";
                    break;
            }

            //Ждем пока прогрузится
            try
            {
                // Load set the opacity to 0. Form.Opacity clamps values above 1.0, so this makes
                // the form fully opaque. An exception here skips all remaining setup.
                this.Opacity = 100;
            }
            catch (Exception)
            {
                return;
            }

            // Runs again now that GlobalCulture is final, refreshing the resources field used by
            // every GetString below.
            Localize();

            // These transparent labels are created in code at pixel positions, so they are not
            // part of the designer resources.
            CreateLTransparent(290, 23, 12, 12, resources.GetString("Welcome01"), "Microsoft Sans Serif", 12);
            CreateLTransparent(290, 25, 12, 36, String.Format("{0}", DordeRexAgentParam.ProjectName), "Microsoft Sans Serif", 14);

            F00BNext.Text = resources.GetString("Next");
            F00BCancel.Text = resources.GetString("Cancel");

            this.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);

            // Lets the form repaint before the registry and XML work that follows.
            Application.DoEvents();


            // Only the two agent projects load an XML config here; with ProjectName set to
            // RENTADOR, neither branch runs.
            if (DordeRexAgentParam.ProjectName == ITMANAGENTONLINE)
            {
                io.ReadXmlConfig("dordeRexAgentOnline");

            }
            else if (DordeRexAgentParam.ProjectName == ITMANAGENT)
            {
                io.ReadXmlConfig("dordeRexAgent");
            }

            this.Text = String.Format("{0} {1}", resources.GetString("FormTitle"), DordeRexAgentParam.ProjectName);
            
            RBUpdate.Text = String.Format("{0} {1}", resources.GetString("Update"), DordeRexAgentParam.ProjectName);
            RBUninstall.Text = String.Format("{0} {1}", resources.GetString("Delete"), DordeRexAgentParam.ProjectName);

            
            LInfo.Visible = false;
            LInfo.Text = String.Format("{0} {1} {2}", resources.GetString("Welcome02_01"), DordeRexAgentParam.ProjectName, resources.GetString("Welcome02_02"));
            
            //Проверка на .Net для инвентаризатора
            if (DordeRexAgentParam.ProjectName == FInstaller00.RENTADOR)
            {
                Boolean Needframework = false;
                
                // The flag becomes true once any installed runtime is 4.5 or later. For example,
                // 4.8 gives Major 4 and Minor 8, which passes, while 4.0 alone leaves the flag
                // false.
                Collection<Version> v = InstallOperations.InstalledDotNetVersions();

                foreach (Version i in v)
                {
                    //Должна быть версия строго от 4.5
                    if ((i.Major > 4) || (((i.Major == 4) && (i.Minor >= 5)))) { Needframework = true; }
                                        
                }

                // Without a suitable runtime, the message is shown, Next is disabled and setup
                // stops here.
                if (!(Needframework))
                {
                    this.LInfo.Text = String.Format("{0} {1} {2}\n\n{3}", resources.GetString("NeedFramework_01"), FInstaller00.DordeRexAgentParam.ProjectName, resources.GetString("NeedFramework_02"), resources.GetString("NeedFramework_03"));
                    F00BNext.Enabled = false;
                    LInfo.Visible = true;
                    return;
                }
            }

            //проверяем права админа
            try
            {
                // Non-admins get a message and a disabled Next; if the call throws, the catch lets
                // setup continue.
                if (!FInstaller00.IsUserAnAdmin())
                {
                    this.LInfo.Text = String.Format("{0}\n\n{1}", resources.GetString("NeedAdmin_01"), resources.GetString("NeedAdmin_02"));
                    F00BNext.Enabled = false;
                    LInfo.Visible = true;
                    return;
                }
            }
            catch (Exception)
            {
            }
            //если права есть продолжаем
            string installLocation = io.ReadRegistryValue(String.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "InstallLocation");
            // InstallLocation is tried in the native view first. When only the Wow6432Node lookup
            // succeeds, that subkey prefix is recorded in FITManAgentInstall05.regversion.
            if (installLocation.Contains("Ошибка"))
            {
                installLocation = io.ReadRegistryValue(String.Format("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "InstallLocation");
                if (!installLocation.Contains("Ошибка"))
                {
                    FITManAgentInstall05.regversion = @"Wow6432Node\";
                }
            }
            if (!(installLocation.Contains("Ошибка")))
            {
                //  проверка на папку
                try
                {
                    // The executable name is appended directly, so InstallLocation must end with a
                    // backslash for the version check to find the file.
                    if (Directory.Exists(installLocation))
                    {
                        DordeRexAgentParam.InstallPath = installLocation;
                        // When the installed copy is newer, only uninstall is offered: Update is
                        // visible but disabled, Uninstall is preselected, and setup stops before
                        // any silent hand-off.
                        if (this.GetInstalledVersion(installLocation + "rentaDor.exe"))
                        {
                            this.RBUpdate.Visible = true;
                            this.RBUpdate.Enabled = false;
                            this.RBUninstall.Visible = true;
                            this.RBUninstall.Checked = true;
                            LInfo.Text = resources.GetString("LInfo_IsOldVersion");
                            LInfo.Visible = true;
                            return;
                        }
                        else
                        {
                            // When the installed copy is the same or older, Update is preselected
                            // and both choices stay available.
                            this.RBUpdate.Visible = true;
                            this.RBUninstall.Visible = true;
                            this.RBUpdate.Checked = true;
                            LInfo.Text = String.Format("{0} {1}", DordeRexAgentParam.ProjectName, resources.GetString("AlreadyInstall"));
                            
                        }
                    }
                }
                catch (Exception)
                {
                    //Потенциальная проблема из-за неверного пути, нет смысла обновлять если что-то не так
                    DordeRexAgentParam.InstallPath = installLocation;
                    // With both choices unchecked, F00BNext_Click falls through to Install.
                    RBUninstall.Checked = false;
                    RBUpdate.Checked = false;
                }
            }
            else
            {
                //не нужно ни обновлять ни удалять
                RBUninstall.Checked = false;
                // No registered installation leaves both unchecked, so Next starts a fresh
                // install.
                RBUpdate.Checked = false;
            }

            LInfo.Visible = true;
            Application.DoEvents();
            
            //Берем значения по платформе
            if (DordeRexAgentParam.ProjectName == ITMANAGENTONLINE)
            {
                // Only the Online project reads an account and URL embedded in the executable. The
                // label wording depends on whether an update or an install is in progress.
                GetUserAndUrl();

                if (DordeRexAgentParam.UserAccount != "")
                {
                    if (this.RBUpdate.Visible == true)
                    {
                        LAccount.Text = String.Format("{0} {1}", resources.GetString("AccountUpdate"), DordeRexAgentParam.UserAccount);
                    }
                    else
                    {
                        LAccount.Text = String.Format("{0} {1}", resources.GetString("AccountInstall"), DordeRexAgentParam.UserAccount);
                    }
                    LAccount.Visible = true;
                }

            }

            Application.DoEvents();
            //тихая установка/обновление
            if ((autoinstallpar.SilentInstall.ToLower().Contains(@"install")) || (autoinstallpar.SilentInstall.ToLower().Contains(@"update")) || (AutoUpdateAgent))
            {
                // When nothing is installed, SilentInstall is rewritten to "install". This makes a
                // requested silent update, or an auto-update with nothing installed, go through
                // the install parameter block below.
                if (this.RBUpdate.Visible == true)
                {
                    this.RBUpdate.Checked = true;
                    FInstaller00.StatusInstall = "Update";
                }
                else
                {
                    FInstaller00.StatusInstall = "Install";
                    autoinstallpar.SilentInstall = "install";
                }
            }
            // A silent delete takes effect only when an installation was found, because the
            // Uninstall choice is visible only then.
            if (autoinstallpar.SilentInstall.ToLower().Contains(@"delete"))
            {
                if (this.RBUninstall.Visible == true)
                {
                    this.RBUninstall.Checked = true;
                    FInstaller00.StatusInstall = "Uninstall";
                }
            }

            // Each silent argument is parsed with a fallback used when it is missing or invalid.
            // For example, DaysInStorage "abc" becomes 25.
            if (autoinstallpar.SilentInstall.ToLower().Contains(@"install"))
            {
                //Подробности установки

                //Дней в хранилище
                FInstaller00.DordeRexAgentParam.DaysInStorage = ConvertStringToInt(autoinstallpar.DaysInStorage, 25);

                //Сканер EXE приложений
                FInstaller00.DordeRexAgentParam.ExeScanerEnabled = ConvertStringToBoolean(autoinstallpar.ExeScanerEnabled, true);

                //Сканер оборудования
                FInstaller00.DordeRexAgentParam.HardwareScanerEnabled = ConvertStringToBoolean(autoinstallpar.HardwareScanerEnabled, true);

                // Only a fresh install takes a path from the arguments; updates keep the registry
                // path set earlier.
                if (FInstaller00.StatusInstall == "Install")
                {
                    //Path
                    autoinstallpar.InstallPath = autoinstallpar.InstallPath.Trim();
                    // Normalization: "D:\Apps" becomes "D:\Apps\" and then "D:\Apps\" +
                    // ProjectName + "\". A path that already contains the project name is left as
                    // is.
                    if (autoinstallpar.InstallPath[autoinstallpar.InstallPath.Length - 1] != '\\')
                    {
                        autoinstallpar.InstallPath = autoinstallpar.InstallPath + "\\";
                    }
                    if (!(autoinstallpar.InstallPath.Contains(FInstaller00.DordeRexAgentParam.ProjectName)))
                    {
                        autoinstallpar.InstallPath = autoinstallpar.InstallPath + FInstaller00.DordeRexAgentParam.ProjectName + "\\";
                    }

                    FInstaller00.DordeRexAgentParam.InstallPath = autoinstallpar.InstallPath;
                }
                //Варианты сканирования ПК
                FInstaller00.DordeRexAgentParam.PCScanType = ConvertStringToInt(autoinstallpar.PCScanType, 2);

                //Параметры сканирования ПК
                FInstaller00.DordeRexAgentParam.PCScanWritePar01 = ConvertStringToInt(autoinstallpar.PCScanWritePar01, 0);
                FInstaller00.DordeRexAgentParam.PCScanWritePar02 = ConvertStringToInt(autoinstallpar.PCScanWritePar02, 0);
                FInstaller00.DordeRexAgentParam.PCScanWritePar03 = ConvertStringToInt(autoinstallpar.PCScanWritePar03, 1);
                // String parameters are only trimmed, not validated.
                FInstaller00.DordeRexAgentParam.PCScanWritePar04 = autoinstallpar.PCScanWritePar04.Trim();

                //Сканер реестра
                FInstaller00.DordeRexAgentParam.RegScanerEnabled = ConvertStringToBoolean(autoinstallpar.RegScanerEnabled, true);

                //Тип запуска сканирования ПК
                FInstaller00.DordeRexAgentParam.RunType = ConvertStringToInt(autoinstallpar.RunType, 1);

                //Путь к файлу сканирования ПК
                FInstaller00.DordeRexAgentParam.SavePath = autoinstallpar.SavePath.Trim();

                //Значок на рабочем столе
                FInstaller00.DordeRexAgentParam.ShortCutDesktop = ConvertStringToBoolean(autoinstallpar.ShortCutDesktop, true);

                //Значок контекстного меню
                FInstaller00.DordeRexAgentParam.ShortCutStartMenu = ConvertStringToBoolean(autoinstallpar.ShortCutStartMenu, true);

                //Запуск при входе
                FInstaller00.DordeRexAgentParam.StartUp = ConvertStringToBoolean(autoinstallpar.StartUp, true);

                //Сканер ПО ОС
                FInstaller00.DordeRexAgentParam.SysScanerEnabled = true;

                //не показывать окно приветствия после сканирования
                FInstaller00.DordeRexAgentParam.WelcomeWindowNotShow = autoinstallpar.WelcomeWindowNotShow.Trim();

                //Методика передачи данных с ПК на сервер
                FInstaller00.DordeRexAgentParam.WriteType = ConvertStringToInt(autoinstallpar.WriteType, 0);
            }

            // Silent install and update open the install form at the same screen position and hide
            // this one, with no click needed.
            if ((autoinstallpar.SilentInstall.ToLower().Contains(@"install")) || (autoinstallpar.SilentInstall.ToLower().Contains(@"update")))
            {
                FITManAgentInstall05 f5 = new FITManAgentInstall05();
                f5.Left = this.Left;
                f5.Top = this.Top;
                f5.Show();
                this.Hide();
            }
            //Silent delete
            if (autoinstallpar.SilentInstall.ToLower().Contains(@"delete"))
            {
                FITManAgentUninstall f6 = new FITManAgentUninstall();
                f6.Left = this.Left;
                f6.Top = this.Top;
                f6.Show();
                this.Hide();
            }

            //Обновляем агент
            if (AutoUpdateAgent && !(autoinstallpar.SilentInstall.ToLower().Contains(@"install")))
            {
                F00BNext_Click(null, e);
            }
        }

        //Преобразование из строки с дополнительными символами к типу без оных
        public bool ConvertStringToBoolean(string str, bool def)
        {
            // Parses an integer and treats any nonzero value as true: "1" gives true, " 0 " gives
            // false, and "2" gives true. Text such as "true", or null, throws and returns def.
            try
            {
                return Convert.ToBoolean(Convert.ToInt32(str.Trim()));
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// Trims and parses an integer; null, non-numeric or out-of-range text returns def.
        /// </summary>
        public int ConvertStringToInt(string str, int def)
        {
            try
            {
                return Convert.ToInt32(str.Trim());
            }
            catch
            {
                return def;
            }
        }

        //Статус применения. Опции: Install, Update, Uninstall
        public static string StatusInstall;

        /// <summary>
        /// The radio buttons alone decide StatusInstall here, overwriting any value set earlier by
        /// the silent path.
        /// </summary>
        private void F00BNext_Click(object sender, EventArgs e)
        {
            if (this.RBUpdate.Checked)
            {
                FInstaller00.StatusInstall = "Update";
            }
            else
            {
                if (this.RBUninstall.Checked)
                {
                    FInstaller00.StatusInstall = "Uninstall";
                }
                else
                {
                    FInstaller00.StatusInstall = "Install";
                }
            }
            switch (FInstaller00.StatusInstall)
            {
                case "Install":
                    {
                        //Переходим к лицензии
                        FLicense f1 = new FLicense();
                        f1.Left = this.Left;
                        f1.Top = this.Top;
                        f1.Show();
                        this.Hide();
                        break;                        
                    }
                case "Update":
                    {
                        //Параметры инсталляции
                        InstallOperations io = new InstallOperations();
                        // An update first loads the saved XML settings from PROGRAMDATAPATH, then
                        // opens the same install form that a fresh install reaches after the
                        // license.
                        io.ReadXmlConfigFile(PROGRAMDATAPATH);
                        FITManAgentInstall05 f1 = new FITManAgentInstall05();
                        f1.Left = this.Left; f1.Top = this.Top; if (AutoUpdateAgent) { f1.Visible = false; }
                        f1.Show();
                        this.Hide();
                        break;
                    }
                case "Uninstall":
                    {
                        FITManAgentUninstall f1 = new FITManAgentUninstall();
                        f1.Left = this.Left;
                        f1.Top = this.Top;
                        f1.Show();
                        this.Hide();
                        break;
                    }
            }
        }

        /// <summary>
        /// Closes only this form; nothing is installed or changed.
        /// </summary>
        private void F00BCancel_Click(object sender, EventArgs e)
        {
            //Выход
            this.Close();
        }
        #endregion

        /// <summary>
        /// Re-applies the resources whenever the form becomes visible again, so its text follows
        /// the current GlobalCulture.
        /// </summary>
        private void FInstaller00_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible)
            {
                Localize();
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox LB1;
        private System.Windows.Forms.Button F00BNext;
        private System.Windows.Forms.Button F00BCancel;
        private System.Windows.Forms.PictureBox PBLogo;
        private System.Windows.Forms.Label LInfo;
        private System.Windows.Forms.PictureBox pictureBox2;
        //Кнопки для обновления и удаления
        private System.Windows.Forms.RadioButton RBUpdate;
        private System.Windows.Forms.RadioButton RBUninstall;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label LAccount;

        /// <summary>
        /// Standard designer disposal of components registered in the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All layout and text come from the .resx through ApplyResources. The window starts
        /// minimized and out of the taskbar until the constructor decides otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FInstaller00));
            this.LB1 = new System.Windows.Forms.ListBox();
            this.F00BNext = new System.Windows.Forms.Button();
            this.F00BCancel = new System.Windows.Forms.Button();
            this.PBLogo = new System.Windows.Forms.PictureBox();
            this.LInfo = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.RBUpdate = new System.Windows.Forms.RadioButton();
            this.RBUninstall = new System.Windows.Forms.RadioButton();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.LAccount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // LB1
            // 
            resources.ApplyResources(this.LB1, "LB1");
            this.LB1.FormattingEnabled = true;
            this.LB1.Name = "LB1";
            // 
            // F00BNext
            // 
            resources.ApplyResources(this.F00BNext, "F00BNext");
            this.F00BNext.Name = "F00BNext";
            this.F00BNext.UseVisualStyleBackColor = true;
            this.F00BNext.Click += new System.EventHandler(this.F00BNext_Click);
            // 
            // F00BCancel
            // 
            resources.ApplyResources(this.F00BCancel, "F00BCancel");
            this.F00BCancel.Name = "F00BCancel";
            this.F00BCancel.UseVisualStyleBackColor = true;
            this.F00BCancel.Click += new System.EventHandler(this.F00BCancel_Click);
            // 
            // PBLogo
            // 
            resources.ApplyResources(this.PBLogo, "PBLogo");
            this.PBLogo.Name = "PBLogo";
            this.PBLogo.TabStop = false;
            // 
            // LInfo
            // 
            resources.ApplyResources(this.LInfo, "LInfo");
            this.LInfo.Name = "LInfo";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // RBUpdate
            // 
            resources.ApplyResources(this.RBUpdate, "RBUpdate");
            this.RBUpdate.Name = "RBUpdate";
            this.RBUpdate.TabStop = true;
            this.RBUpdate.UseVisualStyleBackColor = true;
            // 
            // RBUninstall
            // 
            resources.ApplyResources(this.RBUninstall, "RBUninstall");
            this.RBUninstall.Name = "RBUninstall";
            this.RBUninstall.TabStop = true;
            this.RBUninstall.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // LAccount
            // 
            resources.ApplyResources(this.LAccount, "LAccount");
            this.LAccount.Name = "LAccount";
            // 
            // FInstaller00
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LAccount);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.RBUninstall);
            this.Controls.Add(this.RBUpdate);
            this.Controls.Add(this.LInfo);
            this.Controls.Add(this.PBLogo);
            this.Controls.Add(this.F00BCancel);
            this.Controls.Add(this.F00BNext);
            this.Controls.Add(this.LB1);
            this.Controls.Add(this.pictureBox2);
            this.Name = "FInstaller00";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.FInstaller00_Load);
            this.Shown += new System.EventHandler(this.FInstaller00_Shown);
            this.VisibleChanged += new System.EventHandler(this.FInstaller00_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Adds a label at runtime at the given pixel size and position; BringToFront draws it
        /// above controls added earlier, such as the logo picture.
        /// </summary>
        public void CreateLTransparent(int w, int h, int x, int y, string text, string fontname, int fontsize)
        {
            TransparentLabel lbltrans = new TransparentLabel();
            lbltrans.Width = w; lbltrans.Height = h; lbltrans.Left = x; lbltrans.Top = y;
            lbltrans.Text = text;
            lbltrans.Font = new Font(fontname, fontsize);
            Controls.Add(lbltrans);
            lbltrans.Visible = true;
            lbltrans.BringToFront();
        }

        /// <summary>
        /// Zero opacity keeps the form unseen while Shown runs its checks; Shown sets it back to
        /// opaque.
        /// </summary>
        private void FInstaller00_Load(object sender, EventArgs e)
        {
            this.Opacity = 0;
        }
    }

    //класс для работы с локальным xml файлом
    public class DordeRexAgentParamClass
    {
        public string ProjectName;      //имя проекта
        /// <summary>
        /// Project name plus REDACTION, whose leading space separates the two; used as the subkey
        /// name under the registry Uninstall key.
        /// </summary>
        public string RegProjectName;   //название проекта для прописывания в реестр
        public string ProjectVersion;   //версия
        public string InstallPath;      //папка установки проекта
        public string RegInstallPath;   //ветка в реестре, содержащая данные об установке
        public Boolean StartUp;         //запуск при включении
        public Boolean StartUpPath;     //папка автозапуска
        public Boolean ForAllUsers;     //запуск проекта для всех пользователей
        public Boolean ShortCutDesktop; //создать ярлык на рабочем
        public Boolean ShortCutStartMenu;// создать ярлык в контекстном меню проводника
        public string Id; //Номер лицензии
        public string Url;  //Адрес сервера
        public int IdentStatus; //Статус идентификации
        public string AgentId; //Номер агента
        public string UserAccount; //Номер аккаунта
        public string AuthorizationUrl; //Адрес сервера авторизации
        public string AgentAuthorizationComplited; //Агент успешно авторизован
        public string UpdateType; //Тип обновления программы
        public string WelcomeWindowNotShow; //Не показывать приветствие


        //Опции сканирования
        public Boolean SysScanerEnabled;    //Сканировать систему
        public Boolean RegScanerEnabled;    //Сканировать реестр
        public Boolean ExeScanerEnabled;    //Сканировать EXE
        public Boolean HardwareScanerEnabled; //Сканировать оборудование
        public Boolean UserScanerEnabled; //Сканировать пользователей

        //На случай неудачи выгружаем данные на сервер и в локальную папку
        public int WriteType;  //Метод выгрузки данных 0: БД, 1: папка, 2: смешанный

        public string SavePath; //Папка сохранения файла сканирования
        /// <summary>
        /// Set to 3 by the constructor, while a silent install falls back to 1 when its argument is
        /// invalid.
        /// </summary>
        public int RunType;     //Тип запуска сканирования при включенном агенте 0: не запускать 1: в определенное время 2: в определнный день 3: каждый вход 4: смешанный

        //Варианты сканирования ПК
        public Boolean AllProcessScan; //Проводить сканирование для всех пользователей
        public string AllProcessScanWriteInterval; //Полное сканирование интервал записи в хранилище
        public Boolean ActiveProcessScan; //Проводить сканирование активного пользователя
        public string ActiveProcessScanWriteInterval; //Активное сканирование интервал записи в хранилище

        public int PCScanType;         //Для совместимости. 0: каждый день в заданное время, 1: в заданный день недели, 2: каждый вход в систему, 3: по установленному интервалу
        public int PCScanWritePar01;   // Параметры сканирования, read only. Тип
        public int PCScanWritePar02;   // Параметры сканирования, Дополнительные параметры (день запуска, интервал)
        public int PCScanWritePar03;   // Параметры сканирования, часы или дни
        public string PCScanWritePar04;  // Параметры сканирования, минуты

        /// <summary>
        /// Defaults to 30 here, while a silent install with a missing or invalid value gets 25
        /// instead.
        /// </summary>
        public int DaysInStorage;     //Единица хранения
        public Boolean TcpServerEnabled; //Включить удаленный мониторинг через TCP
        public Boolean WebServerEnabled; //Отправка данных по HTTP
        public int WebServerInterval; //Интервал в секундах для отправки данных по HTTP
        public string WebServerUrl; //Ссылка на сервер

        //инициализация
        public DordeRexAgentParamClass(string projectname, string version)
        {
            // Sets every field to a default, so a fresh install starts from known values before
            // the silent arguments or a saved config override them.
            ProjectName = projectname;
            RegProjectName = projectname + FInstaller00.REDACTION; //для прописывания в реестр
            ProjectVersion = version;
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE)
            {
                // ProgramFiles resolves to the x86 folder when the process runs as 32-bit on
                // 64-bit Windows.
                InstallPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\dordeRex\\" + FInstaller00.ProjectName + "\\";
            }
            else
            {
                InstallPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\dordeRex\\" + FInstaller00.ProjectName + "\\";
            }
            RegInstallPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + RegProjectName;
            StartUp = false;
            RegInstallPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            ForAllUsers = true;
            ShortCutDesktop = true;
            ShortCutStartMenu = true;
            IdentStatus = 0;
            Id = "";
            Url = "";
            AgentId = "";
            UserAccount = "";
            AuthorizationUrl = "";
            AgentAuthorizationComplited = "";
            UpdateType = "0";
            WelcomeWindowNotShow = "0";


            //Настройки сканера
            SysScanerEnabled = false;
            RegScanerEnabled = false;
            ExeScanerEnabled = false;
            HardwareScanerEnabled = false;
            UserScanerEnabled = false;
            //настройки отправки данных
            TcpServerEnabled = false;
            WebServerEnabled = false;
            // Field comment gives the unit as seconds; a silent install does not change this
            // value.
            WebServerInterval = 6000;
            WebServerUrl = "";

            WriteType = 0; //По умолчанию в базу
            SavePath = "";
            RunType = 3; //По умолчанию при входе

            AllProcessScan = false;
            // Interval strings use the hh:mm:ss form, here 20 minutes for the full scan and 1
            // minute for the active one.
            AllProcessScanWriteInterval = "00:20:00";

            ActiveProcessScan = true;
            ActiveProcessScanWriteInterval = "00:01:00";

            //Для совместимости
            PCScanType = 0;
            // These compatibility defaults match the fallbacks that the silent-install parsing
            // uses for Par01 and Par03.
            PCScanWritePar01 = 0;
            PCScanWritePar02 = 0;
            PCScanWritePar03 = 1;
            PCScanWritePar04 = "12:00:00";
            DaysInStorage = 30;
        }
    }
}
