/*
 * Runs the last page of an installer wizard. Once the form is shown, a BackgroundWorker does the
 * work: on update it first kills running processes started from the install folder; for the online
 * agent it may ask an authorization server for an agent key and URL; then it extracts embedded
 * files and writes a config file, registry uninstall and autorun values, and shortcuts. The worker
 * changes controls only through Invoke, and each step sets a waiting, ok, error or disabled icon
 * on its row. Static fields pass results between the worker, the upload callback and the
 * completion handler, with installcorrect holding the overall outcome code. When the worker ends,
 * the completion handler writes the final message, sets the run checkbox and may open a firewall
 * port; in silent or auto-update runs it then presses the close button itself, which can start the
 * installed program and exits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Installer.DordeRexAgentForms
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;
    using System.Drawing;
    using System.Xml;
    using Newtonsoft.Json;
    using Settings.Helpers;
    using Settings;

    /// <summary>
    /// The form lives for the whole install. Unattended runs create it minimized and without a
    /// taskbar button. Closing it by any means ends the application.
    /// </summary>
    public class FITManAgentInstall05 : Form
    {
        private System.ComponentModel.IContainer components;
        private Button BClose;
        private int instances = 0;
        private PictureBox PBLogo;
        private Label LDirCopy;
        private Label LRegWrite;
        private Label LShortCutStartMenu;
        private Label LShortCutDesktop;
        private Label LInstallCorrect;
        private PictureBox pictureBox2;
        private Label LServerCheck;
        private Label LWrap;
        /// <summary>
        /// Holds the run-after-install choice that F00BNext_Click reads. The designer ticks it, and
        /// RunWorkerCompleted unticks it for outcomes 2 and 3 so a failed or blocked install is not
        /// launched.
        /// </summary>
        private CheckBox CBRun;
        private PictureBox PicServerCheck;
        private PictureBox PicDirCopy;
        private PictureBox PicRegWrite;
        private PictureBox PicShortCutStartMenu;
        private PictureBox PicShortCutDesktop;
        /// <summary>
        /// Becomes visible while the update loop waits for running copies of the program to stop.
        /// It is hidden again before the install steps begin.
        /// </summary>
        private Label LProcessStopped;
        private Label LShortCutDesktopStatus;
        private Label LShortCutStartMenuStatus;
        private Label LRegWriteStatus;
        private Label LDirCopyStatus;
        private Label LServerCheckStatus;
        /// <summary>
        /// Sent as the Info header of the authorization upload. DoWork passes it as the info
        /// argument of PostStr.
        /// </summary>
        public static string FIRSTREQUEST = "agent_authorization";
        /// <summary>
        /// Read by the FormClosed handler. Nothing in this class assigns it after initialization,
        /// so closing the form calls Application.Exit.
        /// </summary>
        private static bool closeapp = true;
        /// <summary>
        /// Delegate that shows the waiting-to-stop text. DoWork builds it once per update run and
        /// invokes it on every pass of the stop-process loop.
        /// </summary>
        private static MethodInvoker LProcessStoppedText;
        /// <summary>
        /// Set by DoWork when the online agent has no identity it can reuse. That is every fresh
        /// install, and an update when config.xml is absent or its AgentId differs from the
        /// registry. Because the field is static, it is never reset while the process runs.
        /// </summary>
        private static bool needauthorization = false;
        /// <summary>
        /// Starts true, so projects and update paths that skip authorization pass the check at the
        /// top of InstalliTManOnline. The upload callback first sets it false and sets it true
        /// again only when both the key and the URL arrive. A missing account or URL, or a wait
        /// timeout in DoWork, also sets it false.
        /// </summary>
        private static bool authorizationsuccess = true;
        /// <summary>
        /// Outcome code read by RunWorkerCompleted and F00BNext_Click. 0 means no step set it. 1 is
        /// set by a registry failure or by the shortcut steps, including a successful Start menu
        /// shortcut. 2 is a blocking failure that also disables running the program. 3 means the
        /// update could not stop running processes. Most assignments happen inside Invoke lambdas,
        /// so on the UI thread.
        /// </summary>
        private static int installcorrect = 0;
        /// <summary>
        /// Inserted as is between SOFTWARE\ and Microsoft in most update-branch registry paths of
        /// InstalliTManOnline. An empty value gives the plain path. A non-empty value must end with
        /// a backslash: for example X\ gives
        /// SOFTWARE\X\Microsoft\Windows\CurrentVersion\Uninstall\... . The install branch and the
        /// Publisher writes do not use it.
        /// </summary>
        public static string regversion = "";

        /// <summary>
        /// Объект синхронизации.
        /// </summary>
        private object @lock = new object();

        /// <summary>
        /// The resources.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FITManAgentInstall05));

        /// <summary>
        /// Фоновый поток установки.
        /// </summary>
        private BackgroundWorker _installworker = new BackgroundWorker();

        /// <summary>
        /// Returns the top-level window that matches the given class and title, or IntPtr.Zero when
        /// none matches; a null argument matches any value. RefreshTrayArea uses it to find the
        /// taskbar and the separate overflow popup.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Searches the children of hwndParent, starting after hwndChildAfter (zero means from the
        /// first child), for a matching class and caption. Returns IntPtr.Zero when nothing
        /// matches, and RefreshTrayArea tests for that before sweeping.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Fills lpRect with the client area. Client left and top are always zero, so right and
        /// bottom are the width and height that the sweep in RefreshTrayArea iterates over.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetClientRect(
            IntPtr hWnd,
            out RECT lpRect);

        /// <summary>
        /// Synchronous send: the call returns only after the target window has handled the message,
        /// so the shell's message loop sets the pace of the sweep. For mouse messages, lParam
        /// carries y in the high word and x in the low word.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(
            IntPtr hWnd,
            uint msg,
            int wParam,
            int lParam);

        /// <summary>
        /// FITManAgentInstall05 constructor
        /// </summary>
        public FITManAgentInstall05()
        {
            // Unattended runs are detected before InitializeComponent runs. They are a
            // SilentInstall value containing install or update in any letter case, or the
            // AutoUpdateAgent flag. Such runs start minimized with no taskbar button, and
            // RunWorkerCompleted later presses the close button itself.
            if ((FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("install") || FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("update")) || FInstaller00.AutoUpdateAgent)
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
            }

            // Designer setup must come first because it creates PBLogo and the other controls that
            // the next lines and the worker use.
            this.InitializeComponent();

            // Set after the designer resources are applied, so this fixed light grey replaces any
            // back color they set.
            this.BackColor = Color.FromArgb(239, 239, 239);

            // Calls the static FInstaller00.GetPngResult, not this form's private method of the
            // same name, with the resource name held in FInstaller00.LOGO.
            FInstaller00.GetPngResult(FInstaller00.LOGO, this.PBLogo);
        }

        /// <summary>
        /// Освобождение ресурсов формы
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call (disposing is true) and
            // only if it was created; the base Form then releases its own controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FITManAgentInstall05));
            this.BClose = new System.Windows.Forms.Button();
            this.PBLogo = new System.Windows.Forms.PictureBox();
            this.LDirCopy = new System.Windows.Forms.Label();
            this.LRegWrite = new System.Windows.Forms.Label();
            this.LShortCutStartMenu = new System.Windows.Forms.Label();
            this.LShortCutDesktop = new System.Windows.Forms.Label();
            this.LInstallCorrect = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.LServerCheck = new System.Windows.Forms.Label();
            this.LWrap = new System.Windows.Forms.Label();
            this.CBRun = new System.Windows.Forms.CheckBox();
            this.PicServerCheck = new System.Windows.Forms.PictureBox();
            this.PicDirCopy = new System.Windows.Forms.PictureBox();
            this.PicRegWrite = new System.Windows.Forms.PictureBox();
            this.PicShortCutStartMenu = new System.Windows.Forms.PictureBox();
            this.PicShortCutDesktop = new System.Windows.Forms.PictureBox();
            this.LProcessStopped = new System.Windows.Forms.Label();
            this.LShortCutDesktopStatus = new System.Windows.Forms.Label();
            this.LShortCutStartMenuStatus = new System.Windows.Forms.Label();
            this.LRegWriteStatus = new System.Windows.Forms.Label();
            this.LDirCopyStatus = new System.Windows.Forms.Label();
            this.LServerCheckStatus = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicServerCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDirCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicRegWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicShortCutStartMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicShortCutDesktop)).BeginInit();
            this.SuspendLayout();

            // BClose
            //
            resources.ApplyResources(this.BClose, "BClose");
            this.BClose.Name = "BClose";
            this.BClose.UseVisualStyleBackColor = true;
            this.BClose.Click += F00BNext_Click;

            // PBLogo
            //
            resources.ApplyResources(this.PBLogo, "PBLogo");
            this.PBLogo.Name = "PBLogo";
            this.PBLogo.TabStop = false;

            // LDirCopy
            //
            resources.ApplyResources(this.LDirCopy, "LDirCopy");
            this.LDirCopy.Name = "LDirCopy";

            // LRegWrite
            //
            resources.ApplyResources(this.LRegWrite, "LRegWrite");
            this.LRegWrite.Name = "LRegWrite";

            // LShortCutStartMenu
            //
            resources.ApplyResources(this.LShortCutStartMenu, "LShortCutStartMenu");
            this.LShortCutStartMenu.Name = "LShortCutStartMenu";

            // LShortCutDesktop
            //
            resources.ApplyResources(this.LShortCutDesktop, "LShortCutDesktop");
            this.LShortCutDesktop.Name = "LShortCutDesktop";

            // LInstallCorrect
            //
            resources.ApplyResources(this.LInstallCorrect, "LInstallCorrect");
            this.LInstallCorrect.Name = "LInstallCorrect";

            // pictureBox2
            //
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;

            // LServerCheck
            //
            resources.ApplyResources(this.LServerCheck, "LServerCheck");
            this.LServerCheck.Name = "LServerCheck";

            // LWrap
            //
            resources.ApplyResources(this.LWrap, "LWrap");
            this.LWrap.Name = "LWrap";

            // CBRun
            //
            resources.ApplyResources(this.CBRun, "CBRun");
            this.CBRun.Checked = true;
            this.CBRun.CheckState = CheckState.Checked;
            this.CBRun.Name = "CBRun";
            this.CBRun.UseVisualStyleBackColor = true;

            // PicServerCheck
            //
            resources.ApplyResources(this.PicServerCheck, "PicServerCheck");
            this.PicServerCheck.Name = "PicServerCheck";
            this.PicServerCheck.TabStop = false;

            // PicDirCopy
            //
            resources.ApplyResources(this.PicDirCopy, "PicDirCopy");
            this.PicDirCopy.Name = "PicDirCopy";
            this.PicDirCopy.TabStop = false;

            // PicRegWrite
            //
            resources.ApplyResources(this.PicRegWrite, "PicRegWrite");
            this.PicRegWrite.Name = "PicRegWrite";
            this.PicRegWrite.TabStop = false;

            // PicShortCutStartMenu
            //
            resources.ApplyResources(this.PicShortCutStartMenu, "PicShortCutStartMenu");
            this.PicShortCutStartMenu.Name = "PicShortCutStartMenu";
            this.PicShortCutStartMenu.TabStop = false;

            // PicShortCutDesktop
            //
            resources.ApplyResources(this.PicShortCutDesktop, "PicShortCutDesktop");
            this.PicShortCutDesktop.Name = "PicShortCutDesktop";
            this.PicShortCutDesktop.TabStop = false;

            // LProcessStopped
            //
            resources.ApplyResources(this.LProcessStopped, "LProcessStopped");
            this.LProcessStopped.Name = "LProcessStopped";

            // LShortCutDesktopStatus
            //
            resources.ApplyResources(this.LShortCutDesktopStatus, "LShortCutDesktopStatus");
            this.LShortCutDesktopStatus.Name = "LShortCutDesktopStatus";

            // LShortCutStartMenuStatus
            //
            resources.ApplyResources(this.LShortCutStartMenuStatus, "LShortCutStartMenuStatus");
            this.LShortCutStartMenuStatus.Name = "LShortCutStartMenuStatus";

            // LRegWriteStatus
            //
            resources.ApplyResources(this.LRegWriteStatus, "LRegWriteStatus");
            this.LRegWriteStatus.Name = "LRegWriteStatus";

            // LDirCopyStatus
            //
            resources.ApplyResources(this.LDirCopyStatus, "LDirCopyStatus");
            this.LDirCopyStatus.Name = "LDirCopyStatus";

            // LServerCheckStatus
            //
            resources.ApplyResources(this.LServerCheckStatus, "LServerCheckStatus");
            this.LServerCheckStatus.Name = "LServerCheckStatus";

            // FITManAgentInstall05
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LServerCheckStatus);
            this.Controls.Add(this.LShortCutDesktopStatus);
            this.Controls.Add(this.LShortCutStartMenuStatus);
            this.Controls.Add(this.LRegWriteStatus);
            this.Controls.Add(this.LDirCopyStatus);
            this.Controls.Add(this.LProcessStopped);
            this.Controls.Add(this.PicShortCutDesktop);
            this.Controls.Add(this.PicShortCutStartMenu);
            this.Controls.Add(this.PicRegWrite);
            this.Controls.Add(this.PicDirCopy);
            this.Controls.Add(this.PicServerCheck);
            this.Controls.Add(this.CBRun);
            this.Controls.Add(this.LWrap);
            this.Controls.Add(this.LServerCheck);
            this.Controls.Add(this.LInstallCorrect);
            this.Controls.Add(this.LShortCutDesktop);
            this.Controls.Add(this.LShortCutStartMenu);
            this.Controls.Add(this.LRegWrite);
            this.Controls.Add(this.LDirCopy);
            this.Controls.Add(this.PBLogo);
            this.Controls.Add(this.BClose);
            this.Controls.Add(this.pictureBox2);
            this.Name = "FITManAgentInstall05";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FITManAgentInstall05_FormClosed);
            this.Load += new System.EventHandler(this.FITManAgentInstall05_Load);
            this.Shown += new System.EventHandler(this.FITManAgentInstall05_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicServerCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDirCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicRegWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicShortCutStartMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicShortCutDesktop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// The get reg value.
        /// </summary>
        /// <param name="subkey">
        /// The subkey.
        /// </param>
        /// <param name="par">
        /// The par.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetRegValue(Microsoft.Win32.RegistryKey subkey, string par)
        {
            // Every failure returns an empty string. A missing value comes back as null, a
            // non-string value such as a DWORD fails the as-cast, and exceptions from GetValue are
            // caught. Callers therefore cannot tell an absent value from an unreadable one, and
            // DeleteMSIRegistry's exact comparison never matches an empty ProductName against a
            // non-empty name.
            try
            {
                string value = subkey.GetValue(par) as string;


                if (value != null)
                {
                    return value;
                }

                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Удаление записей о компоненте из установщика.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        public void DeleteMSIRegistry(string name)
        {
            // Gathers the Installer Products roots from both the native view and the Wow6432Node
            // view of HKLM. OpenSubKey returns null for a path that does not exist; that null goes
            // into the list and is skipped below. An exception such as denied access leaves that
            // root out.
            List<Microsoft.Win32.RegistryKey> allkeys = new List<Microsoft.Win32.RegistryKey>();
            try
            {
                allkeys.Add(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Installer\Products"));
            }
            catch
            {
            }

            try
            {
                allkeys.Add(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Classes\Installer\Products"));
            }
            catch
            {
            }


            // Every subkey whose ProductName equals name exactly, with case, is deleted through a
            // new InstallOperations. RunWorkerCompleted calls this method in silent runs with a
            // fixed product name.
            foreach (var basekey in allkeys)
            {
                if (basekey != null)
                {
                    string[] subkeysnames = basekey.GetSubKeyNames();
                    foreach (var item in subkeysnames)
                    {
                        Microsoft.Win32.RegistryKey subkey = null;

                        try
                        {
                            // A subkey that cannot be opened is skipped and the scan goes on with
                            // the next name.
                            subkey = basekey.OpenSubKey(item);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        if (subkey != null)
                        {
                            string productname = this.GetRegValue(subkey, "ProductName");
                            if (productname == name)
                            {
                                // RegistryKey.ToString returns the full path including the hive,
                                // e.g. HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Installer\Products\ABC.
                                // Cutting at the first SOFTWARE leaves
                                // SOFTWARE\Classes\Installer\Products\ABC, the path relative to
                                // the hive that DeleteRegistryKey receives.
                                string subkeyname = subkey.ToString();
                                subkeyname = subkeyname.Substring(subkeyname.IndexOf("SOFTWARE"));

                                InstallOperations IO = new InstallOperations();
                                IO.DeleteRegistryKey(subkeyname);
                            }
                            // Each subkey handle is closed whether it matched or not. The base key
                            // is closed after all its children have been visited.
                            subkey.Close();
                        }
                    }
                    basekey.Close();
                }
            }
        }

        /// <summary>
        /// The fitm agent install 05 form closed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void FITManAgentInstall05_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Because closeapp is never cleared, closing the window by any means, including the
            // title-bar button, ends the whole application.
            if (closeapp)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// The get png result.
        /// </summary>
        /// <param name="png">
        /// The png.
        /// </param>
        /// <param name="picbox">
        /// The picbox.
        /// </param>
        private void GetPngResult(string png, PictureBox picbox)
        {
            // Loads an embedded resource by its full manifest name (default namespace, folder and
            // file joined by dots) into the picture box. The stream is left open because an Image
            // created by Image.FromStream needs its stream for as long as the image exists. A
            // misspelled name makes GetManifestResourceStream return null, and the image load then
            // throws; inside an Invoke lambda that exception is rethrown on the worker thread.
            Assembly projectResAssembly = Assembly.GetExecutingAssembly();
            Stream imageStream = projectResAssembly.GetManifestResourceStream(png);
            picbox.Image = Image.FromStream(imageStream);
        }

        /// <summary>
        /// The f 0 0 b next_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void F00BNext_Click(object sender, EventArgs e)
        {
            // Serves both as the close button's handler and as a direct call from
            // RunWorkerCompleted, which passes null sender and args. The program starts only when
            // the run box is ticked and the outcome is not 2; outcome 3 normally arrives here with
            // the box already unticked. Application.Exit follows in every case, whether or not
            // anything was launched.
            if (this.CBRun.Checked && installcorrect != 2)
            {
                // With UseShellExecute and the install folder as working directory, the program
                // starts as a normal shell launch and finds files relative to its own folder.
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.UseShellExecute = true;
                processStartInfo.WorkingDirectory = FInstaller00.DordeRexAgentParam.InstallPath;
                // The executable is chosen by comparing DordeRexAgentParam.ProjectName with three
                // constants. If none matches, FileName stays empty, Process.Start throws, and the
                // empty catch hides it, so only the exit happens.
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    processStartInfo.FileName = FInstaller00.DordeRexAgentParam.InstallPath + "dordeRexAgentOnline.exe";

                    if (FInstaller00.AutoUpdateAgent)
                    {
                        // On an auto-update, the online agent gets a fixed phrase followed by the
                        // file version of this running installer assembly, e.g. the phrase then
                        // 2.1.0.5. The argument is not quoted, so a program that splits its
                        // command line on spaces receives several words.
                        Assembly assembly = Assembly.GetExecutingAssembly();
                        FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);
                        processStartInfo.Arguments = "Установлено обновление " + fileVersion.FileVersion;
                    }
                }

                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENT)
                {
                    processStartInfo.FileName = FInstaller00.DordeRexAgentParam.InstallPath + "dordeRexAgent.exe";
                }

                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.RENTADOR)
                {
                    processStartInfo.FileName = FInstaller00.DordeRexAgentParam.InstallPath + "rentaDor.exe";
                }

                // Launch failures such as a missing file are swallowed. The installer exits
                // afterwards either way.
                try
                {
                    Process.Start(processStartInfo);
                }
                catch
                {
                }
            }

            Application.Exit();
        }

        /// <summary>
        /// The fitm agent install 05 load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void FITManAgentInstall05_Load(object sender, EventArgs e)
        {
            // Builds the title, the description and the checkbox text from localized strings in
            // the form's resources combined with the project name; the title is FormTitle, a
            // space, then ProjectName. The description is a TransparentLabel at (12, 20), 290 by
            // 23 pixels, in 12-point Microsoft Sans Serif, added on top of the designer controls.
            this.Text = string.Format("{0} {1}", this.resources.GetString("FormTitle"), FInstaller00.DordeRexAgentParam.ProjectName);
            this.CreateLTransparent(290, 23, 12, 20, this.resources.GetString("FormDescription"), "Microsoft Sans Serif", 12);
            this.CBRun.Text = string.Format("{0} {1} {2}", this.resources.GetString("RunAfterInstall_01"), FInstaller00.DordeRexAgentParam.ProjectName, this.resources.GetString("RunAfterInstall_02"));
        }

        /// <summary>
        /// Запуск фоновой установки после отображения формы.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void FITManAgentInstall05_Shown(object sender, EventArgs e)
        {
            // The worker starts only after the form is visible, so the progress that DoWork paints
            // through Invoke appears on a shown window. Shown is raised only the first time the
            // form is displayed, so the handlers are attached and the worker started once.
            this._installworker.DoWork += this._installworker_DoWork;
            this._installworker.RunWorkerCompleted += this._installworker_RunWorkerCompleted;
            this._installworker.RunWorkerAsync();
        }

        /// <summary>
        /// The create lt transparent.
        /// </summary>
        /// <param name="w">
        /// The w.
        /// </param>
        /// <param name="h">
        /// The h.
        /// </param>
        /// <param name="x">
        /// The x.
        /// </param>
        /// <param name="y">
        /// The y.
        /// </param>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="fontname">
        /// The fontname.
        /// </param>
        /// <param name="fontsize">
        /// The fontsize.
        /// </param>
        public void CreateLTransparent(int w, int h, int x, int y, string text, string fontname, int fontsize)
        {
            // Creates a TransparentLabel at runtime with the given bounds, text and font, adds it
            // to the form and brings it to the front so it draws above the controls from
            // InitializeComponent. Every call adds another control; none are removed here.
            TransparentLabel transparentLabel1 = new TransparentLabel();
            transparentLabel1.Width = w;
            transparentLabel1.Height = h;
            transparentLabel1.Left = x;
            transparentLabel1.Top = y;
            transparentLabel1.Text = text;
            // The size arrives in points as an int and is widened to float, so callers cannot ask
            // for fractional sizes.
            transparentLabel1.Font = new System.Drawing.Font(fontname, (float)fontsize);
            this.Controls.Add(transparentLabel1);
            transparentLabel1.Visible = true;
            transparentLabel1.BringToFront();
        }

        /// <summary>
        /// Обновление системной области для очистки после удаления приложения в принудительном порядке
        /// </summary>
        public void RefreshTrayArea()
        {
            // Clears notification icons left behind by a killed process. The shell drops a stale
            // icon when the pointer moves over it, so every toolbar that can hold such icons is
            // looked up and swept with synthetic mouse moves. ProcessIsStopped calls this right
            // after a successful kill.
            IntPtr systemTrayContainerHandle = FindWindow("Shell_TrayWnd", null);
            IntPtr systemTrayHandle = FindWindowEx(systemTrayContainerHandle, IntPtr.Zero, "TrayNotifyWnd", null);
            // Toolbars are matched by exact class and caption. Each area is tried under captions
            // in two UI languages, and any lookup that returns zero is skipped, so on a shell with
            // other captions that area is left untouched.
            IntPtr sysPagerHandle = FindWindowEx(systemTrayHandle, IntPtr.Zero, "ToolbarWindow32", "Системная область уведомлений");
            if (sysPagerHandle != IntPtr.Zero)
            {
                RefreshTrayArea(sysPagerHandle);
            }
            IntPtr sysPagerHandle2 = FindWindowEx(systemTrayHandle, IntPtr.Zero, "ToolbarWindow32", "System Notification Area");
            if (sysPagerHandle2 != IntPtr.Zero)
            {
                RefreshTrayArea(sysPagerHandle2);
            }

            // The SysPager child of TrayNotifyWnd is searched for its toolbar under four captions,
            // two per language.
            IntPtr notifyIconOverflowWindowHandle = FindWindowEx(systemTrayHandle, IntPtr.Zero, "SysPager", null);
            IntPtr notifyIconOverflowWindowHandle2 = FindWindowEx(notifyIconOverflowWindowHandle, IntPtr.Zero, "ToolbarWindow32", "Пользовательская область уведомлений");
            if (notifyIconOverflowWindowHandle2 != IntPtr.Zero)
                RefreshTrayArea(notifyIconOverflowWindowHandle2);

            IntPtr notifyIconOverflowWindowHandle3 = FindWindowEx(notifyIconOverflowWindowHandle, IntPtr.Zero, "ToolbarWindow32", "User Promoted Notification Area");
            if (notifyIconOverflowWindowHandle3 != IntPtr.Zero)
                RefreshTrayArea(notifyIconOverflowWindowHandle3);

            IntPtr notifyIconOverflowWindowHandle4 = FindWindowEx(notifyIconOverflowWindowHandle, IntPtr.Zero, "ToolbarWindow32", "Область уведомлений");
            if (notifyIconOverflowWindowHandle4 != IntPtr.Zero)
                RefreshTrayArea(notifyIconOverflowWindowHandle4);

            IntPtr notifyIconOverflowWindowHandle5 = FindWindowEx(notifyIconOverflowWindowHandle, IntPtr.Zero, "ToolbarWindow32", "Notification Area");
            if (notifyIconOverflowWindowHandle5 != IntPtr.Zero)
                RefreshTrayArea(notifyIconOverflowWindowHandle5);
            // The overflow popup is a separate top-level window of class NotifyIconOverflowWindow.
            // That is why it is found with FindWindow and not under the taskbar handle.
            IntPtr notifyIconOverflowWindowHandle6 = FindWindow("NotifyIconOverflowWindow", null);
            IntPtr notifyIconOverflowWindowToolbarHandle = FindWindowEx(notifyIconOverflowWindowHandle6, IntPtr.Zero, "ToolbarWindow32", "Область уведомлений переполнения");
            if (notifyIconOverflowWindowToolbarHandle != IntPtr.Zero)
            {
                RefreshTrayArea(notifyIconOverflowWindowToolbarHandle);
            }
            IntPtr notifyIconOverflowWindowToolbarHandle2 = FindWindowEx(notifyIconOverflowWindowHandle6, IntPtr.Zero, "ToolbarWindow32", "Overflow Notification Area");
            if (notifyIconOverflowWindowToolbarHandle2 != IntPtr.Zero)
            {
                RefreshTrayArea(notifyIconOverflowWindowToolbarHandle2);
            }
        }

        /// <summary>
        /// Sends WM_MOUSEMOVE to every point of a 16-pixel grid over the client area, with x in the
        /// outer loop and y in the inner loop. For a toolbar 48 by 32 pixels, x takes 0, 16, 32 and
        /// y takes 0, 16, giving six messages; the point (32, 16) is packed as (16 &lt;&lt; 16) +
        /// 32 = 1048608.
        /// </summary>
        private static void RefreshTrayArea(IntPtr windowHandle)
        {
            const uint wmMousemove = 0x0200;
            RECT rect;
            // The BOOL result is not checked. A client rect of zero width or height makes the
            // loops run zero times, so nothing is sent.
            GetClientRect(windowHandle, out rect);
            for (var x = 0; x < rect.right; x += 16)
            {
                for (var y = 0; y < rect.bottom; y += 16)
                {
                    // For a toolbar, x and y are non-negative and far below 65536, so shifting and
                    // adding gives the same value as packing the two 16-bit words.
                    SendMessage(windowHandle, wmMousemove, 0, (y << 16) + x);
                }
            }
        }

        /// <summary>
        /// Opens or closes a TCP port, for all remote scopes, in the current profile of the Windows
        /// Firewall through the HNetCfg COM objects. Returns false when the manager cannot be
        /// created or any later COM call throws, and true otherwise. RunWorkerCompleted does not
        /// look at the result.
        /// </summary>
        private bool FirewallPortEnabled(string description, int portnumber, bool portenabled)
        {
            NetFwTypeLib.INetFwMgr firewallManager = null;

            Type type;

            try
            {
                // GetTypeFromProgID returns null when the ProgID is not registered.
                // Activator.CreateInstance then throws, and the catch turns that into false.
                type = Type.GetTypeFromProgID("HNetCfg.FwMgr");
                firewallManager = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(type);
            }
            catch (Exception)
            {
                return false;
            }

            NetFwTypeLib.INetFwProfile profile;
            NetFwTypeLib.INetFwOpenPort newPort;

            Type typePorts;

            try
            {
                typePorts = Type.GetTypeFromProgID("HNetCfg.FWOpenPort");

                newPort = (NetFwTypeLib.INetFwOpenPort)Activator.CreateInstance(typePorts);
                // The rule goes only into CurrentProfile, the profile that is active while the
                // installer runs.
                profile = firewallManager.LocalPolicy.CurrentProfile;

                // NET_FW_SCOPE_ALL admits connections from any remote address, not just the local
                // subnet.
                newPort.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                newPort.Enabled = true;

                newPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                newPort.Name = description;
                newPort.Port = portnumber;

                // Adding registers newPort with its name, scope and protocol. Removing passes only
                // the port number and protocol, so the name and scope set above do not affect
                // which rule is removed.
                if (portenabled)
                {
                    profile.GloballyOpenPorts.Add(newPort);
                }
                else
                {
                    profile.GloballyOpenPorts.Remove(newPort.Port, newPort.Protocol);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts an asynchronous form POST of message to url and returns at once; the reply
        /// arrives in OnUploadStringCompleted. Basic credentials are kept in a CredentialCache
        /// entry for the url, which WebClient offers when the server challenges. If anything throws
        /// before UploadStringAsync runs, the catch hides it and no completion follows, so the
        /// instances count DoWork raised stays up and its wait loop runs to its limit.
        /// </summary>
        private void PostStr(string url, string agentauthorization, string info, string message)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    CredentialCache myCredentialCache = new CredentialCache();

                    // UriKind.Absolute makes a relative or malformed url throw right here. The
                    // outer catch swallows that, with the effect described above.
                    Uri myUri = new Uri(url, UriKind.Absolute);

                    myCredentialCache.Add(myUri, "Basic", new NetworkCredential("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER"));

                    // Assign myCredentialsCache to the Credentials proprty.
                    client.Credentials = myCredentialCache;

                    // The body is sent as form data. DoWork passes email= plus the account, and
                    // UploadStringAsync sends that text as given, without URL-encoding, in the
                    // UTF-8 set on client.Encoding.
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    
                    // Each header value goes through an encoding helper before it is added. The
                    // computer name header uses a different helper from the other two.
                    client.Headers.Add("Info", FInstaller00.EncodingToASCII(info));

                    client.Headers.Add("AgentAuthorization", FInstaller00.EncodingToASCII(agentauthorization));

                    client.Headers.Add("AgentComputerName", InstallOperations.EncodingTo64(SystemInformation.ComputerName));

                    client.Encoding = Encoding.UTF8;
                    client.UploadStringCompleted += this.OnUploadStringCompleted;
                    client.UploadStringAsync(new Uri(url, UriKind.Absolute), message);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Обработка ответа сервера авторизации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUploadStringCompleted(object sender, System.Net.UploadStringCompletedEventArgs e)
        {
            // Decides authorization from the reply. It starts from failure, and a reply with no
            // transport error whose body deserializes to a KeyandUrl with non-empty Key and Url
            // counts as success; both values are then copied into DordeRexAgentParam. IdentStatus
            // ends as 2 on a transport error and as 1 whenever the request completed, even if the
            // body could not be used.
            authorizationsuccess = false;
            FInstaller00.DordeRexAgentParam.IdentStatus = 2;

            // result only selects the row's icon below. It stays Error unless both fields arrived.
            string result = "Error";

            if (e.Error == null)
            {
                FInstaller00.DordeRexAgentParam.IdentStatus = 1;

                if (e.Result != null)
                {
                    KeyandUrl status = null;

                    try
                    {
                        // Malformed JSON throws inside DeserializeObject and is swallowed, which
                        // leaves status null and the outcome a failure.
                        status = (KeyandUrl)JsonConvert.DeserializeObject(e.Result, typeof(KeyandUrl));
                    }
                    catch
                    {
                    }

                    if (status != null)
                    {
                        // ok counts the usable fields. For example, a reply with a key but an
                        // empty URL gives ok = 1: AgentId has already been overwritten, yet
                        // authorization still fails.
                        int ok = 0;

                        if (!string.IsNullOrEmpty(status.Key))
                        {
                            FInstaller00.DordeRexAgentParam.AgentId = status.Key;
                            ok++;
                        }

                        if (!string.IsNullOrEmpty(status.Url))
                        {
                            FInstaller00.DordeRexAgentParam.WebServerUrl = status.Url;
                            ok++;
                        }

                        if (ok == 2)
                        {
                            authorizationsuccess = true;
                            FInstaller00.DordeRexAgentParam.IdentStatus = 1;
                            result = "ОК";
                        }
                    }
                }
            }

            // Decremented under the same lock that DoWork used to increment it. DoWork's wait loop
            // sees the drop on its next check and stops.
            lock (this.@lock)
            {
                this.instances--;
            }

            // Controls are updated through Invoke because this callback may run off the UI thread.
            // Invoke blocks until the lambda finishes. Both outcomes clear the status text and set
            // an error or ok icon on the server check row.
            this.Invoke(
                new MethodInvoker(
                    () =>
                        {
                            if (result.Contains("Error"))
                            {
                                this.LServerCheck.Text = this.resources.GetString("LServerCheckText");
                                this.LServerCheckStatus.Text = string.Empty;
                                Application.DoEvents();
                                // DoEvents and Sleep run on the UI thread inside Invoke. They let
                                // pending paint messages go through before the icon changes, and
                                // the window does not respond during these 100 ms pauses.
                                Thread.Sleep(100);
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicServerCheck);
                            }
                            else if (result.Contains("ОК"))
                            {
                                this.LServerCheck.Text = this.resources.GetString("LServerCheckText");
                                this.LServerCheckStatus.Text = string.Empty;
                                Application.DoEvents();
                                Thread.Sleep(100);
                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicServerCheck);
                            }

                            Application.DoEvents();
                            Thread.Sleep(100);
                        }));
        }
        /// <summary>
        /// Проверка работы процесса
        /// </summary>
        /// <returns>true - процесс остановлен; false - процесс работает</returns>
        private bool ProcessIsStopped()
        {
            // Returns true only when no running process has a main module path containing
            // InstallPath. On a match, the result becomes false and the process is killed; if the
            // kill succeeds, the tray is swept and the scan stops, so each call kills at most one
            // process. If Kill throws, the result stays false and the scan continues with the next
            // process.
            bool result = true;

            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    // Reading MainModule throws for processes the installer cannot inspect, such
                    // as system processes or processes of a different bitness, and the catch skips
                    // them. The test is a plain substring match: with InstallPath C:\Apps\Agent\,
                    // a process started from C:\Apps\Agent\bin\x.exe also counts.
                    if (process.MainModule.FileName.Contains(FInstaller00.DordeRexAgentParam.InstallPath))
                    {
                        result = false;
                        process.Kill();
                        this.RefreshTrayArea();
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// The _install worker_ do work.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void _installworker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the whole install off the UI thread in three phases: stop running copies on
            // update, handle the online agent's authorization, then call the install method for
            // the project. Every control change goes through Invoke. An exception that escapes,
            // for example from loading a malformed config.xml, ends the worker and reaches
            // RunWorkerCompleted as e.Error.
            int i = 0;

            // Comparisons with StatusInstall are exact and case-sensitive. A value other than
            // Update or Install skips every branch that depends on it, and the install methods
            // then do nothing.
            if (FInstaller00.StatusInstall == "Update")
            {
                LProcessStoppedText = new MethodInvoker(
                () =>
                {
                    this.LProcessStopped.Visible = true;
                    this.LProcessStopped.Text = string.Format("{0} {1}", this.resources.GetString("LProcessStoppedText"), FInstaller00.DordeRexAgentParam.ProjectName);
                });
                // Makes up to ten passes, 500 ms apart, and each pass kills at most one matching
                // process. Example: with two running copies, passes one and two kill them and the
                // third pass finds none, leaving i = 2. i reaches 10 only when ten passes in a row
                // each found a matching process.
                while (this.ProcessIsStopped() == false && i < 10)
                {
                    this.Invoke(LProcessStoppedText);
                    i++;
                    Thread.Sleep(500);
                }

                // Giving up sets outcome 3 and shows the cannot-stop message with the close button
                // enabled. Returning here skips every install step, and RunWorkerCompleted then
                // unticks the run box.
                if (i >= 10)
                {
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                this.LProcessStopped.Visible = false;
                                this.LInstallCorrect.Text = string.Format("{0} {1} {2}", this.resources.GetString("LInstallCorrectTextCanNotStop_01"), FInstaller00.DordeRexAgentParam.ProjectName, this.resources.GetString("LInstallCorrectTextCanNotStop_02"));
                                this.LInstallCorrect.Visible = true;
                                this.BClose.Enabled = true;
                            }));
                    installcorrect = 3;
                    return;
                }
            }

            // Lays out the progress rows before any work starts. For the online agent the server
            // check row becomes visible, and every row, status label, icon and the wrap label move
            // down 32 pixels. This phase tests FInstaller00.ProjectName, while the launch and
            // completion code test DordeRexAgentParam.ProjectName.
            this.Invoke(
                new MethodInvoker(
                    () =>
                        {
                            this.LProcessStopped.Visible = false;
                            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE)
                            {
                                this.LServerCheck.Visible = true;

                                this.LServerCheck.Top += 32;
                                this.LDirCopy.Top += 32;
                                this.LRegWrite.Top += 32;
                                this.LShortCutDesktop.Top += 32;
                                this.LShortCutStartMenu.Top += 32;

                                this.LServerCheckStatus.Top += 32;
                                this.LDirCopyStatus.Top += 32;
                                this.LRegWriteStatus.Top += 32;
                                this.LShortCutDesktopStatus.Top += 32;
                                this.LShortCutStartMenuStatus.Top += 32;

                                this.LInstallCorrect.Top += 32;
                                this.LWrap.Top += 32;

                                this.PicServerCheck.Top += 32;
                                this.PicDirCopy.Top += 32;
                                this.PicRegWrite.Top += 32;
                                this.PicShortCutStartMenu.Top += 32;
                                this.PicShortCutDesktop.Top += 32;
                            }

                            // With AutoSize on and a maximum size of 532 by 0, the label wraps at
                            // 532 pixels and grows in height without limit. That is why
                            // RunWorkerCompleted can place CBRun below the label's real height.
                            this.LWrap.AutoSize = true;
                            int myWidthInDots = 532;
                            this.LWrap.MaximumSize = new Size(myWidthInDots, 0);
                            this.LWrap.AutoSize = true;

                            this.LShortCutStartMenu.Text = this.resources.GetString("LShortCutStartMenuText");
                            this.LShortCutDesktop.Text = this.resources.GetString("LShortCutDesktopText");

                            if (FInstaller00.StatusInstall == "Install")
                            {
                                this.LDirCopy.Text = this.resources.GetString("LDirCopyTextInstall");
                                this.LRegWrite.Text = this.resources.GetString("LRegWriteInstall");

                                this.LDirCopy.Visible = true;
                                this.LRegWrite.Visible = true;
                                this.LShortCutDesktop.Visible = true;
                                this.LShortCutStartMenu.Visible = true;
                                this.PicDirCopy.Visible = true;
                                this.PicRegWrite.Visible = true;
                                this.PicShortCutDesktop.Visible = true;
                                this.PicShortCutStartMenu.Visible = true;

                                if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE)
                                {
                                    this.PicServerCheck.Visible = true;

                                    this.GetPngResult("Installer.InstallerResources.ResultWaitingOnline.png", this.PicServerCheck);
                                }
                            }

                            if (FInstaller00.StatusInstall == "Update")
                            {
                                this.LDirCopy.Text = this.resources.GetString("LDirCopyTextUpdate");
                                this.LRegWrite.Text = this.resources.GetString("LRegWriteUpdate");

                                this.LDirCopy.Visible = true;
                                this.LRegWrite.Visible = true;
                                this.PicDirCopy.Visible = true;
                                this.PicRegWrite.Visible = true;
                                // On update the shortcut icons are hidden because neither update
                                // branch creates shortcuts; their labels are hidden in the update
                                // branches themselves.
                                this.PicShortCutDesktop.Visible = false;
                                this.PicShortCutStartMenu.Visible = false;

                                if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE)
                                {
                                    this.PicServerCheck.Visible = true;

                                    this.GetPngResult("Installer.InstallerResources.ResultWaitingOnline.png", this.PicServerCheck);
                                }
                            }

                            // Icons are set on all four step rows whatever their visibility. A
                            // shortcut row shows waiting only when its option is enabled and
                            // disabled otherwise, matching which shortcut steps will run.
                            this.GetPngResult("Installer.InstallerResources.ResultWaitingOnline.png", this.PicDirCopy);
                            this.GetPngResult("Installer.InstallerResources.ResultWaitingOnline.png", this.PicRegWrite);
                            if (FInstaller00.DordeRexAgentParam.ShortCutStartMenu)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultWaitingOnline.png", this.PicShortCutStartMenu);
                            }
                            else
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                            }

                            if (FInstaller00.DordeRexAgentParam.ShortCutDesktop)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultWaitingOnline.png", this.PicShortCutDesktop);
                            }
                            else
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                            }
                        }));

            // A separate Invoke only to pump pending messages, so the new layout is painted before
            // the long work that follows.
            this.Invoke(
                new MethodInvoker(
                     () =>
                     {
                         Application.DoEvents();
                     }));

            // Authorization applies only to the online agent. On update, a stored identity is
            // reused when config.xml exists and its AgentId equals the AgentId in the uninstall
            // registry key. Every other case, and every fresh install, sets needauthorization.
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE)
            {
                if (FInstaller00.StatusInstall == "Update")
                {
                    this.Invoke(
                       new MethodInvoker(
                           () =>
                           {
                               this.LShortCutDesktop.Visible = false;
                               this.LShortCutStartMenu.Visible = false;
                               this.LInstallCorrect.Visible = false;
                               this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallSuccess");
                               Application.DoEvents();
                           }));

                    string config = string.Empty;
                    // config.xml is looked for in PROGRAMDATAPATH when that is set, otherwise in
                    // the install folder. Both values are used as string prefixes, so they must
                    // end with a path separator.
                    if (FInstaller00.PROGRAMDATAPATH == string.Empty)
                    {
                        config = FInstaller00.DordeRexAgentParam.InstallPath;
                    }
                    else
                    {
                        config = FInstaller00.PROGRAMDATAPATH;
                    }

                    if (File.Exists(config + "config.xml"))
                    {
                        // A new DordeRexAgentParamClass built with two empty arguments only
                        // carries the two values read from the file. It does not replace
                        // FInstaller00.DordeRexAgentParam.
                        DordeRexAgentParamClass savedconfig = new DordeRexAgentParamClass(string.Empty, string.Empty);
                        XmlDocument doc = new XmlDocument();
                        // Nothing here catches a load failure, so a file that is not valid XML
                        // ends the worker with e.Error and outcome 2. Only direct children of the
                        // root named exactly AgentId or WebServerUrl are read, and if a name
                        // appears twice the last one wins.
                        doc.Load(config + "config.xml");
                        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                        {
                            if (node.Name == "AgentId")
                            {
                                savedconfig.AgentId = node.InnerText;
                            }

                            if (node.Name == "WebServerUrl")
                            {
                                savedconfig.WebServerUrl = node.InnerText;
                            }
                        }

                        InstallOperations io = new InstallOperations();
                        // The registry AgentId is read from the native uninstall key first. A
                        // result containing the error marker triggers a second read from the
                        // Wow6432Node key, and whatever text that read returns is compared below
                        // like any id.
                        string agentid = io.ReadRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "AgentId");

                        if (agentid.Contains("Ошибка"))
                        {
                            agentid = io.ReadRegistryValue(string.Format("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "AgentId");
                        }

                        // The comparison is exact and case-sensitive. An empty registry id forces
                        // authorization even when the stored id is also empty. On a match, the
                        // stored URL replaces WebServerUrl without contacting the server.
                        if (!string.IsNullOrEmpty(agentid) && (agentid == savedconfig.AgentId))
                        {
                            FInstaller00.DordeRexAgentParam.AgentId = savedconfig.AgentId;
                            FInstaller00.DordeRexAgentParam.WebServerUrl = savedconfig.WebServerUrl;
                        }
                        else
                        {
                            needauthorization = true;
                        }
                    }
                    else
                    {
                        needauthorization = true;
                    }
                }
                else
                {
                    needauthorization = true;
                }

                if (needauthorization)
                {
                    // Authorization needs both an account and an authorization URL. With both, the
                    // pending count is raised before PostStr, so the wait loop below cannot see
                    // zero before the reply arrives. Without them, the server row shows as
                    // disabled and authorizationsuccess becomes false, which makes
                    // InstalliTManOnline stop with a connection error.
                    if (!string.IsNullOrEmpty(FInstaller00.DordeRexAgentParam.UserAccount) && !string.IsNullOrEmpty(FInstaller00.DordeRexAgentParam.AuthorizationUrl))
                    {
                        lock (this.@lock)
                        {
                            instances++;
                        }

                        // The computer name goes out as the agent authorization header and
                        // FIRSTREQUEST as the info header. The body is the account in an email
                        // form field.
                        this.PostStr(FInstaller00.DordeRexAgentParam.AuthorizationUrl, SystemInformation.ComputerName, FIRSTREQUEST, "email=" + FInstaller00.DordeRexAgentParam.UserAccount);
                    }
                    else
                    {
                        this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                this.LServerCheck.Text = this.resources.GetString("LServerCheckText");
                                this.LServerCheckStatus.Text = string.Format("( {0} )", this.resources.GetString("LServerCheckStatusDisabled"));
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicServerCheck);
                                Application.DoEvents();
                                authorizationsuccess = false;
                                Thread.Sleep(100);
                            }));
                    }
                }
                else
                {
                    // No request is needed, so the row reads as not required with the disabled
                    // icon. instances stays 0 and the wait loop below exits at once.
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                this.LServerCheck.Text = this.resources.GetString("LServerCheckText");
                                this.LServerCheckStatus.Text = string.Format("( {0} )", this.resources.GetString("LServerCheckStatusNoNeed"));
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicServerCheck);
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }));
                }

                // Waits up to 20 passes of 500 ms, about ten seconds, for instances to fall to 0.
                // The status shows the elapsed seconds as i / 2 with integer division, so pass 7
                // shows 3. The text is rewritten only while it does not already hold a final
                // status.
                i = 0;
                while (instances > 0 && i < 20)
                {
                    i++;
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                if (!this.LServerCheckStatus.Text.Contains(this.resources.GetString("LServerCheckStatusDisabled")) && !this.LServerCheckStatus.Text.Contains(this.resources.GetString("LServerCheckStatusDisabled")) && !this.LServerCheckStatus.Text.Contains("ОК") && !this.LServerCheckStatus.Text.Contains("Error"))
                                {
                                    this.LServerCheck.Text = this.resources.GetString("LServerCheckText");
                                    this.LServerCheckStatus.Text = string.Format("{0} ({1})", this.resources.GetString("LServerCheckStatusWait"), (i / 2).ToString());
                                    Application.DoEvents();
                                }
                            }));

                    Thread.Sleep(500);
                }

                // After a timeout i is 20. If the label still shows the waiting text, no reply
                // came, so the row turns to error and authorizationsuccess becomes false. A reply
                // that did arrive cleared the text, so this check leaves that row alone.
                this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                if (i >= 20 && this.LServerCheckStatus.Text.Contains(this.resources.GetString("LServerCheckStatusWait")))
                                {
                                    this.LServerCheck.Text = this.resources.GetString("LServerCheckText");
                                    this.LServerCheckStatus.Text = string.Empty;
                                    this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicServerCheck);
                                    authorizationsuccess = false;
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                            }));

                // The online agent and ITMANAGENT both install through InstalliTManOnline, each
                // with the resource folder name of its own files. RENTADOR uses
                // InstalliTManConsole.
                this.InstalliTManOnline("dordeRexAgentOnline");
            }

            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENT)
            {
                this.InstalliTManOnline("dordeRexAgent");
            }

            if (FInstaller00.ProjectName == FInstaller00.RENTADOR)
            {
                this.InstalliTManConsole("rentaDor");
            }
        }

        /// <summary>
        /// The _install worker_ run worker completed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void _installworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends, whether normally or by exception. An
            // exception forces outcome 2 with the install or update error text and enables the
            // close button. The switch below then sets the final message and the state of the run
            // box.
            if (e.Error != null)
            {
                installcorrect = 2;
                this.LInstallCorrect.Text = this.resources.GetString(FInstaller00.StatusInstall == "Update" ? "LInstallCorrectTextUpdateError" : "LInstallCorrectTextInstallError");
                this.LInstallCorrect.Visible = true;
                this.BClose.Enabled = true;
            }

            // Outcomes 0 and 1 both show success. The run box appears under the wrapped message,
            // and the online agent also gets its TCP port opened in the firewall and extra text in
            // the message.
            switch (installcorrect)
            {
                case 0:
                    this.CBRun.Visible = true;
                    this.LWrap.Text = string.Format("{0} {1} ", FInstaller00.DordeRexAgentParam.ProjectName, this.resources.GetString("LInstallInfoSuccess_01"));
                    if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                    {
                        this.FirewallPortEnabled(FInstaller00.DordeRexAgentParam.ProjectName, FInstaller00.PORT, true);
                        this.LWrap.Text += string.Format("{0} app.example {1} ", this.resources.GetString("LInstallInfoSuccess_02"), this.resources.GetString("LInstallInfoSuccess_03"));
                    }

                    // CBRun is placed 18 pixels below the bottom of LWrap, whose height already
                    // reflects the wrapped text; for example, LWrap at Top 200 with Height 40 puts
                    // CBRun at 258.
                    this.CBRun.Top = this.LWrap.Top + this.LWrap.Height + 18;
                    break;
                case 1:
                    if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                    {
                        this.FirewallPortEnabled(FInstaller00.DordeRexAgentParam.ProjectName, FInstaller00.PORT, true);
                    }

                    this.CBRun.Visible = true;
                    this.LWrap.Text = string.Format("{0} {1} ", FInstaller00.DordeRexAgentParam.ProjectName, this.resources.GetString("LInstallInfoSuccess_01"));
                    if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                    {
                        this.FirewallPortEnabled(FInstaller00.DordeRexAgentParam.ProjectName, FInstaller00.PORT, true);
                        this.LWrap.Text += string.Format("{0} app.example {1} ", this.resources.GetString("LInstallInfoSuccess_02"), this.resources.GetString("LInstallInfoSuccess_03"));
                    }

                    this.CBRun.Top = this.LWrap.Top + this.LWrap.Height + 18;
                    break;
                // Outcome 2 shows the error message and leaves the run box visible but unticked
                // and disabled, so F00BNext_Click will not start the program.
                case 2:
                    this.CBRun.Visible = true;
                    this.LWrap.Text = string.Format("{0} {1} ", FInstaller00.DordeRexAgentParam.ProjectName, this.resources.GetString("LInstallInfoError"));

                    this.CBRun.Top = this.LWrap.Top + this.LWrap.Height + 18;
                    this.CBRun.Checked = false;
                    this.CBRun.Enabled = false;
                    break;
                // Outcome 3 keeps the cannot-stop message that DoWork set and only unticks the run
                // box.
                case 3:
                    this.CBRun.Checked = false;
                    break;
            }

            // A silent install or update finishes by itself. After a one-second pause on the UI
            // thread, Installer Products entries with the fixed product name are removed, then the
            // close button's handler runs, which may launch the program and then exits.
            if (FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("install") || FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("update"))
            {
                Thread.Sleep(1000);

                this.DeleteMSIRegistry("dordeRexAgentMSIInstaller");
                this.F00BNext_Click(null, null);
            }

            // An auto-update finishes the same way, without the registry cleanup. If both
            // conditions hold, the handler is called once from each block.
            if (FInstaller00.AutoUpdateAgent)
            {
                Thread.Sleep(1000);
                this.F00BNext_Click(null, null);
            }
        }

        /// <summary>
        /// The install online agent.
        /// </summary>
        /// <param name="ResourceName">
        /// The resource name.
        /// </param>
        private void InstalliTManOnline(string ResourceName)
        {
            // Installs or updates an agent whose embedded files sit under
            // Installer.InstallationFiles plus ResourceName. For the online agent it first refuses
            // to go on without successful authorization: every step row turns disabled, the server
            // row shows error, outcome 2 is set, and the method returns.
            if (!authorizationsuccess && FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
            {
                this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicServerCheck);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicDirCopy);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextConnectError");
                                installcorrect = 2;
                                this.LInstallCorrect.Visible = true;
                                this.BClose.Enabled = true;
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            ));

                return;
            }

            // UseLog is a local false that nothing changes, so every File.AppendAllText guarded by
            // it below is skipped. LogFileName would be a relative path in the working directory,
            // stamped day.month.year_hour-minute-second.
            bool UseLog = false;
            InstallOperations IO = new InstallOperations();
            string LogFileName = "install_log_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".txt";

            // Collects one status string per action. A step counts as failed when any item
            // contains the error marker. The list is cleared after the file step and reused for
            // the registry step.
            List<string> ExtractionResult = new List<string>();

            if (FInstaller00.StatusInstall == "Install")
            {
                this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        // The success text is set while the label is hidden. Any later error text
                        // replaces it before the label is shown at the end.
                        this.LInstallCorrect.Visible = false;
                        this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallSuccess");
                        Application.DoEvents();
                    }));

                // Resource names are built by prefixing: ResourceName X and file
                // Newtonsoft.Json.dll give Installer.InstallationFiles.X.Newtonsoft.Json.dll.
                // Uninstall.exe comes from the shared Installer.InstallationFiles. prefix instead.
                string COMPRESSEDPATH = "Installer.InstallationFiles.";
                string ITMANONLINE = string.Format("Installer.InstallationFiles.{0}.", ResourceName);
                string INSTALLPATH = FInstaller00.DordeRexAgentParam.InstallPath;

                try
                {
                    // Failure to create the install folder is reported at once: all later rows
                    // turn disabled, outcome 2 is set, and the method returns before any
                    // extraction.
                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                    }
                }
                catch (Exception ex)
                {
                    ExtractionResult.Add(ex.Message);

                    this.Invoke(
                        new MethodInvoker(
                                   () =>
                                   {
                                       this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                       this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                       installcorrect = 2;
                                       this.LInstallCorrect.Visible = true;
                                       this.BClose.Enabled = true;
                                       Application.DoEvents();
                                       Thread.Sleep(100);
                                   }
                               ));

                    return;
                }

                // Each file is extracted into INSTALLPATH under its plain name, and only the
                // returned status strings decide success; an exception from an extraction is not
                // caught here and ends the worker. The online agent also gets its authorization
                // helper executable.
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + ResourceName + ".exe", ResourceName + ".exe", INSTALLPATH));

                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "dordeRexAgentOnlineauthorization.exe", "dordeRexAgentOnlineauthorization.exe", INSTALLPATH));
                }

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Newtonsoft.Json.dll", "Newtonsoft.Json.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Ionic.Zip.dll", "Ionic.Zip.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "NDde.dll", "NDde.dll", INSTALLPATH));

                ExtractionResult.Add(IO.ExtractFileFromResources(COMPRESSEDPATH + "Uninstall.exe", "Uninstall.exe", INSTALLPATH));

                // With no PROGRAMDATAPATH, the config is written next to the program. Otherwise, a
                // new folder is created and given access rules by SetDirAccessControl, config.xml
                // is written there, and an Allow FullControl rule for Authenticated Users is added
                // to that file's existing access list.
                if (FInstaller00.PROGRAMDATAPATH == string.Empty)
                {
                    IO.WriteXmlAgentConfig(INSTALLPATH + "config.xml", FInstaller00.DordeRexAgentParam, 1);
                }
                else
                {
                    try
                    {
                        if (!Directory.Exists(FInstaller00.PROGRAMDATAPATH))
                        {
                            Directory.CreateDirectory(FInstaller00.PROGRAMDATAPATH);
                            FInstaller00.SetDirAccessControl(FInstaller00.PROGRAMDATAPATH);
                        }

                        IO.WriteXmlAgentConfig(FInstaller00.PROGRAMDATAPATH + "config.xml", FInstaller00.DordeRexAgentParam, 1);
                        FileInfo fileInfo = new FileInfo(FInstaller00.PROGRAMDATAPATH + "config.xml");

                        // получаем объект, описывающий права доступа к файлу
                        FileSecurity fileSecurity = fileInfo.GetAccessControl();

                        // устанавливаем права доступа для всех прошедших проверку пользователей
                        SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                        // AddAccessRule merges the new rule into the rules read by
                        // GetAccessControl. Nothing changes on disk until SetAccessControl writes
                        // the whole descriptor back.
                        fileSecurity.AddAccessRule(
                            new FileSystemAccessRule(
                                everyone,
                                FileSystemRights.FullControl,
                                AccessControlType.Allow));

                        fileInfo.SetAccessControl(fileSecurity);
                    }
                    catch (Exception ex)
                    {
                        ExtractionResult.Add(ex.Message);

                        this.Invoke(
                            new MethodInvoker(
                                () =>
                                    {
                                        this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                        this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                        this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                        this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                        this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                        installcorrect = 2;
                                        this.LInstallCorrect.Visible = true;
                                        this.BClose.Enabled = true;
                                        Application.DoEvents();
                                        Thread.Sleep(100);
                                    }
                            ));

                        return;
                    }
                }

                // The error marker is checked here for the file step. The result of
                // WriteXmlAgentConfig is not in the list, so only an exception from the
                // PROGRAMDATAPATH branch counts against the config.
                bool resfail = false;
                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                // The return inside the lambda only leaves the lambda. Invoke waits for the
                // lambda, so the resfail value it set is visible to the check that follows on the
                // worker thread, which does the real early return. On success the lambda also
                // clears the list for reuse.
                this.Invoke(
                    new MethodInvoker(
                        () =>
                            {
                                if (resfail)
                                {
                                    this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                    this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                    this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                    this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                    this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                    installcorrect = 2;
                                    this.LInstallCorrect.Visible = true;
                                    this.BClose.Enabled = true;
                                    Application.DoEvents();
                                    return;
                                }

                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicDirCopy);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                ExtractionResult.Clear();
                                resfail = false;
                            }
                        ));

                if (resfail)
                {
                    return;
                }

                // The first item is a plain description, not a result. Next, the uninstall key
                // gets AgentId (online agent only), display name, icon, version, publisher,
                // install location and uninstall command. Example: INSTALLPATH C:\A\ and culture
                // ru give UninstallString "C:\A\Uninstall.exe" /ru, with only the path quoted.
                ExtractionResult.Add("Создание раздела реестра SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName);
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "AgentId", FInstaller00.DordeRexAgentParam.AgentId));
                }

                ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "DisplayName", FInstaller00.DordeRexAgentParam.ProjectName));
                ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "DisplayIcon", INSTALLPATH + ResourceName + ".exe"));
                ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "DisplayVersion", FInstaller00.DordeRexAgentParam.ProjectVersion));
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENT)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "Publisher", "dordeRex"));
                }
                else if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "Publisher", "dordeRex"));
                }

                ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "InstallLocation", INSTALLPATH));
                ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "UninstallString", "\"" + INSTALLPATH + "Uninstall.exe\" /" + FInstaller00.GlobalCulture));

                // With StartUp set, the program's quoted path is also written under the Run key as
                // a value named RegProjectName, so it starts at sign-in.
                if (FInstaller00.DordeRexAgentParam.StartUp)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run\\", FInstaller00.DordeRexAgentParam.RegProjectName, "\"" + INSTALLPATH + ResourceName + ".exe\""));
                }

                // A failed registry write only sets outcome 1 and the error text. Unlike the file
                // step, it does not stop the shortcut steps that follow.
                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                this.Invoke(
                new MethodInvoker(
                    () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicRegWrite);
                                installcorrect = 1;
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                            }
                            else
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicRegWrite);
                            }

                            Application.DoEvents();
                            Thread.Sleep(100);
                            ExtractionResult.Clear();
                            resfail = false;
                        }));

                // Creates the Start menu folder under the common application data path plus
                // Microsoft\Windows\Start Menu\Programs\ProjectName before the shortcut is made.
                // CreateShortCut receives 1 as its last argument here and 0 for the desktop. Both
                // success and failure set outcome 1, which RunWorkerCompleted treats like 0.
                if (FInstaller00.DordeRexAgentParam.ShortCutStartMenu)
                {
                    try
                    {
                        if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\" + FInstaller00.DordeRexAgentParam.ProjectName))
                        {
                            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\" + FInstaller00.DordeRexAgentParam.ProjectName);
                        }

                        // A returned text containing the error marker counts as failure. An
                        // exception goes to the catch below, which marks the row and sets the
                        // error text.
                        if (IO.CreateShortCut(INSTALLPATH, ResourceName + ".exe", FInstaller00.DordeRexAgentParam.ProjectName, 1).Contains("Ошибка"))
                        {
                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                        {
                                            this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutStartMenu);
                                            installcorrect = 1;
                                            Application.DoEvents();
                                            Thread.Sleep(100);
                                        }));

                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Не удалось создать каталог в меню Пуск" + Environment.NewLine);
                            }
                        }
                        else
                        {
                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Создан каталог в меню Пуск" + Environment.NewLine);
                            }

                            this.Invoke(
                                new MethodInvoker(
                                        () =>
                                            {
                                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicShortCutStartMenu);
                                                installcorrect = 1;
                                                Application.DoEvents();
                                                Thread.Sleep(100);
                                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(
                                   new MethodInvoker(
                                        () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutStartMenu);
                                           this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                           installcorrect = 1;
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));

                        if (UseLog)
                        {
                            File.AppendAllText(LogFileName, "Создание записи в меню Пуск. Ошибка: " + ex.Message + Environment.NewLine);
                        }
                    }
                }

                // The desktop shortcut follows the Start menu step, but on success it leaves the
                // outcome unchanged. An exception from either step is caught, so it only marks
                // that row.
                if (FInstaller00.DordeRexAgentParam.ShortCutDesktop)
                {
                    try
                    {
                        if (IO.CreateShortCut(INSTALLPATH, ResourceName + ".exe", FInstaller00.DordeRexAgentParam.ProjectName, 0).Contains("Ошибка"))
                        {
                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutDesktop);
                                           installcorrect = 1;
                                           this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));

                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Не удалось создать ярлык на Рабочем столе" + Environment.NewLine);
                            }
                        }
                        else
                        {
                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Создан ярлык на Рабочем столе" + Environment.NewLine);
                            }

                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicShortCutDesktop);
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(
                                    new MethodInvoker(
                                            () =>
                                            {
                                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutDesktop);
                                                installcorrect = 1;
                                                Thread.Sleep(100);
                                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                            }));

                        if (UseLog)
                        {
                            File.AppendAllText(LogFileName, "Создание ярлыка на Рабочем столе. Ошибка: " + ex.Message + Environment.NewLine);
                        }
                    }
                }

                // The final message and the close button are shown only after every step has run,
                // successful or not.
                this.Invoke(
                        new MethodInvoker(
                                () =>
                                {
                                    Application.DoEvents();
                                    this.LInstallCorrect.Visible = true;
                                    this.BClose.Enabled = true;
                                }));
            }
            else if (FInstaller00.StatusInstall == "Update")
            {
                // The update branch repeats the file and registry steps without shortcuts and
                // replaces files in place. The config is rewritten only for the online agent, or
                // for ITMANAGENT when SilentInstall contains install, and no access rule is added
                // to it.
                this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        this.LShortCutDesktop.Visible = false;
                        this.LShortCutStartMenu.Visible = false;
                        this.LInstallCorrect.Visible = false;
                        this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateSuccess");
                        Application.DoEvents();
                    }));

                string COMPRESSEDPATH = "Installer.InstallationFiles.";
                string ITMANONLINE = string.Format("Installer.InstallationFiles.{0}.", ResourceName);
                string INSTALLPATH = FInstaller00.DordeRexAgentParam.InstallPath;

                try
                {
                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                    }
                }
                catch (Exception ex)
                {
                    ExtractionResult.Add(ex.Message);

                    this.Invoke(
                        new MethodInvoker(
                                   () =>
                                   {
                                       this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                       this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                                       installcorrect = 2;
                                       this.LInstallCorrect.Visible = true;
                                       this.BClose.Enabled = true;
                                       Application.DoEvents();
                                       Thread.Sleep(100);
                                   }
                               ));

                    return;
                }

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + ResourceName + ".exe", ResourceName + ".exe", INSTALLPATH));

                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "dordeRexAgentOnlineauthorization.exe", "dordeRexAgentOnlineauthorization.exe", INSTALLPATH));
                }

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Newtonsoft.Json.dll", "Newtonsoft.Json.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Ionic.Zip.dll", "Ionic.Zip.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "NDde.dll", "NDde.dll", INSTALLPATH));

                ExtractionResult.Add(IO.ExtractFileFromResources(COMPRESSEDPATH + "Uninstall.exe", "Uninstall.exe", INSTALLPATH));

                // An update of ITMANAGENT that was not started as a silent install keeps its
                // existing config file untouched.
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE || (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENT && FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("install")))
                {
                    if (FInstaller00.PROGRAMDATAPATH == string.Empty)
                    {
                        IO.WriteXmlAgentConfig(INSTALLPATH + "config.xml", FInstaller00.DordeRexAgentParam, 1);
                    }
                    else
                    {
                        try
                        {
                            if (!Directory.Exists(FInstaller00.PROGRAMDATAPATH))
                            {
                                Directory.CreateDirectory(FInstaller00.PROGRAMDATAPATH);
                                FInstaller00.SetDirAccessControl(FInstaller00.PROGRAMDATAPATH);
                            }

                            IO.WriteXmlAgentConfig(FInstaller00.PROGRAMDATAPATH + "config.xml", FInstaller00.DordeRexAgentParam, 1);
                        }
                        catch (Exception ex)
                        {
                            ExtractionResult.Add(ex.Message);

                            this.Invoke(
                                new MethodInvoker(
                                           () =>
                                           {
                                               this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                               this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                               this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                               this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                               this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                                               installcorrect = 2;
                                               this.LInstallCorrect.Visible = true;
                                               this.BClose.Enabled = true;
                                               Application.DoEvents();
                                               Thread.Sleep(100);
                                           }
                                       ));

                            return;
                        }
                    }
                }

                // As in the install branch, config write results are not in the list. Only an
                // exception from the PROGRAMDATAPATH branch counts.
                bool resfail = false;
                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                // Same pattern as the install branch: the lambda sets the file row and the
                // outcome, and the check on the worker thread does the early return.
                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                                installcorrect = 2;
                                Application.DoEvents();
                                return;
                            }

                            this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicDirCopy);
                            Application.DoEvents();
                        }));

                if (resfail)
                {
                    return;
                }

                // Here the list is cleared on the worker thread after the Invoke, not inside the
                // lambda.
                ExtractionResult.Clear();
                resfail = false;
                Thread.Sleep(100);

                ExtractionResult.Add("Создание раздела реестра SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName);
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    // Update writes go under SOFTWARE\ plus regversion plus Microsoft\..., while
                    // the AgentId read in DoWork and the Publisher writes use the fixed path; with
                    // an empty regversion they are the same. DisplayName here is RegProjectName,
                    // while the install branch writes ProjectName.
                    ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\", regversion) + FInstaller00.DordeRexAgentParam.RegProjectName, "AgentId", FInstaller00.DordeRexAgentParam.AgentId));
                }

                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\", regversion) + FInstaller00.DordeRexAgentParam.RegProjectName, "DisplayName", FInstaller00.DordeRexAgentParam.RegProjectName));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\", regversion) + FInstaller00.DordeRexAgentParam.RegProjectName, "DisplayIcon", INSTALLPATH + ResourceName + ".exe"));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\", regversion) + FInstaller00.DordeRexAgentParam.RegProjectName, "DisplayVersion", FInstaller00.DordeRexAgentParam.ProjectVersion));
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENT)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "Publisher", "dordeRex"));
                }
                else if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + FInstaller00.DordeRexAgentParam.RegProjectName, "Publisher", "dordeRex"));
                }

                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\", regversion) + FInstaller00.DordeRexAgentParam.RegProjectName, "InstallLocation", INSTALLPATH));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\", regversion) + FInstaller00.DordeRexAgentParam.RegProjectName, "UninstallString", "\"" + INSTALLPATH + "Uninstall.exe\" /" + FInstaller00.GlobalCulture));

                if (FInstaller00.DordeRexAgentParam.StartUp)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Run\\", regversion), FInstaller00.DordeRexAgentParam.RegProjectName, "\"" + INSTALLPATH + ResourceName + ".exe\""));
                }

                foreach (string item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicRegWrite);
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                                installcorrect = 1;
                            }
                            else
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicRegWrite);
                            }

                            Application.DoEvents();
                            Thread.Sleep(100);
                        }));

                // The list and the flag are reset after the registry step. The final Invoke shows
                // the update message and enables closing.
                ExtractionResult.Clear();
                resfail = false;

                this.Invoke(
                        new MethodInvoker(
                                () =>
                                {
                                    this.LInstallCorrect.Visible = true;
                                    this.BClose.Enabled = true;
                                }));
            }
        }

        /// <summary>
        /// The install console.
        /// </summary>
        /// <param name="ResourceName">
        /// The resource name.
        /// </param>
        private void InstalliTManConsole(string ResourceName)
        {
            // Installs or updates the console application for RENTADOR. Compared with
            // InstalliTManOnline it creates more subfolders, extracts a longer file list including
            // satellite resource assemblies per culture folder, and writes settings serialized
            // from FInstaller00.MainSettings. There is no authorization check, and the update
            // branch writes no config and no shortcuts.
            bool UseLog = false;
            InstallOperations IO = new InstallOperations();
            string LogFileName = "install_log_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".txt";

            List<string> ExtractionResult = new List<string>();

            if (FInstaller00.StatusInstall == "Install")
            {
                this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        this.LInstallCorrect.Visible = false;
                        this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallSuccess");
                        Application.DoEvents();
                    }));

                string COMPRESSEDPATH = "Installer.InstallationFiles.";
                string ITMANONLINE = string.Format("Installer.InstallationFiles.{0}.", ResourceName);
                string INSTALLPATH = FInstaller00.DordeRexAgentParam.InstallPath;

                try
                {
                    // Creates six folders when they do not exist: a fixed agent subfolder,
                    // UploadData under PROGRAMDATAPATH, the culture folders ru, ru-RU and en-US,
                    // and components. Any exception aborts with outcome 2. The messages added to
                    // the list are only informational.
                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "dordeRex Agent\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "dordeRex Agent\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "dordeRex_Agent\\");
                    }

                    if (!Directory.Exists(FInstaller00.PROGRAMDATAPATH + "UploadData\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.PROGRAMDATAPATH + "UploadData\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.PROGRAMDATAPATH);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.PROGRAMDATAPATH + "UploadData\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "ru\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "ru\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "ru\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "ru-RU\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "ru-RU\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "ru-RU\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "en-US\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "en-US\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "en-US\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "components\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "components\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "components\\");
                    }
                }
                catch (Exception)
                {
                    this.Invoke(
                        new MethodInvoker(
                                   () =>
                                   {
                                       this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                       this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                       installcorrect = 2;
                                       this.LInstallCorrect.Visible = true;
                                       this.BClose.Enabled = true;
                                       Application.DoEvents();
                                       Thread.Sleep(100);
                                   }
                               ));

                    return;
                }

                // The redistributable package in components is extracted without recording its
                // result, so its failure never marks the file step as failed.
                IO.ExtractFileFromResources(ITMANONLINE + "components.vcredist_x86.exe", "vcredist_x86.exe", INSTALLPATH + "components\\");

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "DataBaseOperations.dll", "DataBaseOperations.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "DotNetZip.dll", "DotNetZip.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "EntityFramework.dll", "EntityFramework.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "EntityFramework.SqlServer.dll", "EntityFramework.SqlServer.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Ionic.Zip.dll", "Ionic.Zip.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "rentaDor.Data.dll", "rentaDor.Data.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "rentaDor.exe", "rentaDor.exe", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "rentaDor.exe.config", "rentaDor.exe.config", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Localization.dll", "Localization.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "MahApps.Metro.dll", "MahApps.Metro.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Newtonsoft.Json.dll", "Newtonsoft.Json.dll", INSTALLPATH));
              
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "PortalActions.dll", "PortalActions.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ScanOperations.dll", "ScanOperations.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Settings.dll", "Settings.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "System.Windows.Interactivity.dll", "System.Windows.Interactivity.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.Data.dll", "Telerik.Windows.Controls.Data.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.dll", "Telerik.Windows.Controls.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.GridView.dll", "Telerik.Windows.Controls.GridView.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.Input.dll", "Telerik.Windows.Controls.Input.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.Navigation.dll", "Telerik.Windows.Controls.Navigation.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "telerik.windows.controls.ribbonview.dll", "telerik.windows.controls.ribbonview.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Data.dll", "Telerik.Windows.Data.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Starter.exe", "Starter.exe", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Yandex.Metrica.dll", "Yandex.Metrica.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Zlib.Portable.dll", "Zlib.Portable.dll", INSTALLPATH));

                // Satellite assemblies come from resources with a culture prefix (ru., ruRU.,
                // enUS.) and are written into the matching folder under a shared file name; for
                // example, ruRU.N.resources.dll becomes ru-RU\N.resources.dll.
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ru.rentaDor.resources.dll", "rentaDor.resources.dll", INSTALLPATH + "ru\\"));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ruRU.rentaDor.Data.resources.dll", "rentaDor.Data.resources.dll", INSTALLPATH + "ru-RU\\"));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ruRU.rentaDor.resources.dll", "rentaDor.resources.dll", INSTALLPATH + "ru-RU\\"));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "enUS.rentaDor.resources.dll", "rentaDor.resources.dll", INSTALLPATH + "en-US\\"));

                ExtractionResult.Add(IO.ExtractFileFromResources(COMPRESSEDPATH + "Uninstall.exe", "Uninstall.exe", INSTALLPATH));

                // Settings are serialized to config.xml in PROGRAMDATAPATH and then given access
                // rules by SetFileAccessControl. Neither call is guarded or recorded, so an
                // exception from them ends the worker with e.Error.
                XmlSerilization<SettingsClass> xml = new XmlSerilization<SettingsClass>();
                xml.Serialize(FInstaller00.MainSettings, FInstaller00.PROGRAMDATAPATH + "config.xml");
                IO.SetFileAccessControl(FInstaller00.PROGRAMDATAPATH + "config.xml");
                bool resfail = false;
                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                installcorrect = 2;
                                this.LInstallCorrect.Visible = true;
                                this.BClose.Enabled = true;
                                Application.DoEvents();
                                return;
                            }

                            this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicDirCopy);
                            Application.DoEvents();
                            Thread.Sleep(100);
                            ExtractionResult.Clear();
                            resfail = false;
                        }));

                // Same pattern as in InstalliTManOnline: the Invoke lambda decides the row, and
                // this check on the worker thread returns.
                if (resfail)
                {
                    return;
                }

                // The uninstall entry matches the agent install except that it has no AgentId, and
                // the icon and Run value point to the fixed console executable name.
                ExtractionResult.Add(string.Format("Создание раздела реестра SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "DisplayName", FInstaller00.DordeRexAgentParam.RegProjectName));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "DisplayIcon", INSTALLPATH + "rentaDor.exe"));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "DisplayVersion", FInstaller00.DordeRexAgentParam.ProjectVersion));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "Publisher", "dordeRex"));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "InstallLocation", INSTALLPATH));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "UninstallString", "\"" + INSTALLPATH + "Uninstall.exe\" /" + FInstaller00.GlobalCulture));

                if (FInstaller00.DordeRexAgentParam.StartUp)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run\\", FInstaller00.DordeRexAgentParam.RegProjectName, "\"" + INSTALLPATH + "rentaDor.exe\""));
                }

                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicRegWrite);
                                installcorrect = 1;
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                            }
                            else
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicRegWrite);
                            }

                            Application.DoEvents();
                            Thread.Sleep(100);
                            ExtractionResult.Clear();
                            resfail = false;
                        }));

                // The shortcut steps repeat InstalliTManOnline's install branch, with ResourceName
                // plus .exe as the target and the same effect on the outcome code.
                if (FInstaller00.DordeRexAgentParam.ShortCutStartMenu)
                {
                    try
                    {
                        if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\" + FInstaller00.DordeRexAgentParam.ProjectName))
                        {
                            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\" + FInstaller00.DordeRexAgentParam.ProjectName);
                        }

                        if (IO.CreateShortCut(INSTALLPATH, ResourceName + ".exe", FInstaller00.DordeRexAgentParam.ProjectName, 1).Contains("Ошибка"))
                        {
                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutStartMenu);
                                           installcorrect = 1;
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));

                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Не удалось создать каталог в меню Пуск" + Environment.NewLine);
                            }
                        }
                        else
                        {
                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Создан каталог в меню Пуск" + Environment.NewLine);
                            }

                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicShortCutStartMenu);
                                           installcorrect = 1;
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(
                                   new MethodInvoker(
                                        () =>
                                        {
                                            this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutStartMenu);
                                            this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                            installcorrect = 1;
                                            Application.DoEvents();
                                            Thread.Sleep(100);
                                        }));

                        if (UseLog)
                        {
                            File.AppendAllText(LogFileName, "Создание записи в меню Пуск. Ошибка: " + ex.Message + Environment.NewLine);
                        }
                    }
                }

                if (FInstaller00.DordeRexAgentParam.ShortCutDesktop)
                {
                    try
                    {
                        if (IO.CreateShortCut(INSTALLPATH, ResourceName + ".exe", FInstaller00.DordeRexAgentParam.ProjectName, 0).Contains("Ошибка"))
                        {
                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutDesktop);
                                           installcorrect = 1;
                                           this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));

                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Не удалось создать ярлык на Рабочем столе" + Environment.NewLine);
                            }
                        }
                        else
                        {
                            if (UseLog)
                            {
                                File.AppendAllText(LogFileName, "Создан ярлык на Рабочем столе" + Environment.NewLine);
                            }

                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                       {
                                           this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicShortCutDesktop);
                                           Application.DoEvents();
                                           Thread.Sleep(100);
                                       }));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(
                                    new MethodInvoker(
                                            () =>
                                            {
                                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicShortCutDesktop);
                                                installcorrect = 1;
                                                Thread.Sleep(100);
                                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextInstallError");
                                            }));

                        if (UseLog)
                        {
                            File.AppendAllText(LogFileName, "Создание ярлыка на Рабочем столе. Ошибка: " + ex.Message + Environment.NewLine);
                        }
                    }
                }

                this.Invoke(
                        new MethodInvoker(
                                () =>
                                {
                                    Application.DoEvents();
                                    this.LInstallCorrect.Visible = true;
                                    this.BClose.Enabled = true;
                                }));
            }
            else if (FInstaller00.StatusInstall == "Update")
            {
                // The update uses the same file list, except that UploadData is created under
                // InstallPath instead of PROGRAMDATAPATH and the settings file is left as it is.
                this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        this.LShortCutDesktop.Visible = false;
                        this.LShortCutStartMenu.Visible = false;
                        this.LInstallCorrect.Visible = false;
                        this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateSuccess");
                        Application.DoEvents();
                    }));

                string COMPRESSEDPATH = "Installer.InstallationFiles.";
                string ITMANONLINE = string.Format("Installer.InstallationFiles.{0}.", ResourceName);
                string INSTALLPATH = FInstaller00.DordeRexAgentParam.InstallPath;

                try
                {
                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "dordeRex Agent\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "dordeRex Agent\\");

                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "dordeRex_Agent\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "UploadData\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "UploadData\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "UploadData\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "ru\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "ru\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "ru\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "ru-RU\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "ru-RU\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "ru-RU\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "en-US\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "en-US\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "en-US\\");
                    }

                    if (!Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath + "components\\"))
                    {
                        Directory.CreateDirectory(FInstaller00.DordeRexAgentParam.InstallPath + "components\\");
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath);
                        ExtractionResult.Add("Создан каталог " + FInstaller00.DordeRexAgentParam.InstallPath + "components\\");
                    }
                }
                catch (Exception)
                {
                    this.Invoke(
                        new MethodInvoker(
                                   () =>
                                   {
                                       this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                       this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                       this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                                       installcorrect = 2;
                                       this.LInstallCorrect.Visible = true;
                                       this.BClose.Enabled = true;
                                       Application.DoEvents();
                                       Thread.Sleep(100);
                                   }
                               ));

                    return;
                }

                IO.ExtractFileFromResources(ITMANONLINE + "components.vcredist_x86.exe", "vcredist_x86.exe", INSTALLPATH + "components\\");

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "DataBaseOperations.dll", "DataBaseOperations.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "DotNetZip.dll", "DotNetZip.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "EntityFramework.dll", "EntityFramework.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "EntityFramework.SqlServer.dll", "EntityFramework.SqlServer.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Ionic.Zip.dll", "Ionic.Zip.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "rentaDor.Data.dll", "rentaDor.Data.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "rentaDor.exe", "rentaDor.exe", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "rentaDor.exe.config", "rentaDor.exe.config", INSTALLPATH));

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Localization.dll", "Localization.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "MahApps.Metro.dll", "MahApps.Metro.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Newtonsoft.Json.dll", "Newtonsoft.Json.dll", INSTALLPATH));

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "PortalActions.dll", "PortalActions.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ScanOperations.dll", "ScanOperations.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Settings.dll", "Settings.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "System.Windows.Interactivity.dll", "System.Windows.Interactivity.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.Data.dll", "Telerik.Windows.Controls.Data.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.dll", "Telerik.Windows.Controls.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.GridView.dll", "Telerik.Windows.Controls.GridView.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.Input.dll", "Telerik.Windows.Controls.Input.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Controls.Navigation.dll", "Telerik.Windows.Controls.Navigation.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "telerik.windows.controls.ribbonview.dll", "telerik.windows.controls.ribbonview.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Telerik.Windows.Data.dll", "Telerik.Windows.Data.dll", INSTALLPATH));
                
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Starter.exe", "Starter.exe", INSTALLPATH));
                
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Yandex.Metrica.dll", "Yandex.Metrica.dll", INSTALLPATH));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "Zlib.Portable.dll", "Zlib.Portable.dll", INSTALLPATH));

                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ru.rentaDor.resources.dll", "rentaDor.resources.dll", INSTALLPATH + "ru\\"));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ruRU.rentaDor.Data.resources.dll", "rentaDor.Data.resources.dll", INSTALLPATH + "ru-RU\\"));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "ruRU.rentaDor.resources.dll", "rentaDor.resources.dll", INSTALLPATH + "ru-RU\\"));
                ExtractionResult.Add(IO.ExtractFileFromResources(ITMANONLINE + "enUS.rentaDor.resources.dll", "rentaDor.resources.dll", INSTALLPATH + "en-US\\"));

                ExtractionResult.Add(IO.ExtractFileFromResources(COMPRESSEDPATH + "Uninstall.exe", "Uninstall.exe", INSTALLPATH));
                bool resfail = false;
                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicDirCopy);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicRegWrite);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutDesktop);
                                this.GetPngResult("Installer.InstallerResources.ResultDisabled.png", this.PicShortCutStartMenu);
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                                installcorrect = 2;
                                this.LInstallCorrect.Visible = true;
                                this.BClose.Enabled = true;
                                Application.DoEvents();
                                return;
                            }

                            this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicDirCopy);
                            Application.DoEvents();
                            Thread.Sleep(100);
                            ExtractionResult.Clear();
                            resfail = false;
                        }));

                if (resfail)
                {
                    return;
                }

                // Registry values are rewritten under the fixed uninstall path; this method does
                // not use regversion.
                ExtractionResult.Add(string.Format("Создание раздела реестра SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "DisplayName", FInstaller00.DordeRexAgentParam.RegProjectName));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "DisplayIcon", INSTALLPATH + "rentaDor.exe"));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "DisplayVersion", FInstaller00.DordeRexAgentParam.ProjectVersion));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "Publisher", "dordeRex"));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "InstallLocation", INSTALLPATH));
                ExtractionResult.Add(IO.WriteRegistryValue(string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", FInstaller00.DordeRexAgentParam.RegProjectName), "UninstallString", "\"" + INSTALLPATH + "Uninstall.exe\" /" + FInstaller00.GlobalCulture));

                if (FInstaller00.DordeRexAgentParam.StartUp)
                {
                    ExtractionResult.Add(IO.WriteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run\\", FInstaller00.DordeRexAgentParam.RegProjectName, "\"" + INSTALLPATH + "rentaDor.exe\""));
                }

                foreach (var item in ExtractionResult)
                {
                    if (item.Contains("Ошибка"))
                    {
                        resfail = true;
                    }

                    if (UseLog)
                    {
                        File.AppendAllText(LogFileName, item + Environment.NewLine);
                    }
                }

                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            if (resfail)
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultError.png", this.PicRegWrite);
                                installcorrect = 1;
                                this.LInstallCorrect.Text = this.resources.GetString("LInstallCorrectTextUpdateError");
                            }
                            else
                            {
                                this.GetPngResult("Installer.InstallerResources.ResultOk.png", this.PicRegWrite);
                            }

                            Application.DoEvents();
                            Thread.Sleep(100);
                            ExtractionResult.Clear();
                            resfail = false;
                        }));

                // Showing the update message and enabling the close button ends the worker's work;
                // RunWorkerCompleted then applies the outcome code.
                this.Invoke(
                        new MethodInvoker(
                                () =>
                                {
                                    Application.DoEvents();
                                    this.LInstallCorrect.Visible = true;
                                    this.BClose.Enabled = true;
                                }));
            }
        }
    }
}
