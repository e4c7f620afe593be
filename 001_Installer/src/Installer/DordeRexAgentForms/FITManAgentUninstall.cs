/*
 * Removes an installed copy: its Uninstall registry key and Run value, the install folder with
 * every file the setup copied there, and the desktop and Start-menu shortcuts. The settings in the
 * program data folder stay. A silent "delete" runs minimized and exits when done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Installer.DordeRexAgentForms
{
    public class FITManAgentUninstall : Form
    {
        private IContainer components;
        private Button BClose;
        private PictureBox PBLogo;
        private Label LInfo;
        private PictureBox pictureBox2;
        /// <summary>
        /// Bound to this type, so the texts below come from this form's own resources.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(FITManAgentUninstall));

        public FITManAgentUninstall()
        {
            // Matched as a lowercased substring, so "delete" and "Delete" both start the form
            // minimized and hidden from the taskbar.
            if (FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("delete"))
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
            }

            InitializeComponent();
            BackColor = Color.FromArgb(239, 239, 239);
            FInstaller00.GetPngResult(FInstaller00.LOGO, PBLogo);
        }

        /// <summary>
        /// BringToFront places the label above the picture boxes and the other controls added
        /// earlier.
        /// </summary>
        public void CreateLTransparent(int w, int h, int x, int y, string text, string fontname, int fontsize)
        {
            var TL1 = new TransparentLabel { Width = w, Height = h, Left = x, Top = y, Text = text, Font = new Font(fontname, fontsize) };
            Controls.Add(TL1);
            TL1.Visible = true;
            TL1.BringToFront();
        }

        /// <summary>
        /// The removal runs in Shown so the window is on screen first. It then blocks the UI thread
        /// until every step is done.
        /// </summary>
        private void FITManAgentUninstall_Shown(object sender, EventArgs e)
        {
            CreateLTransparent(290, 23, 12, 20, resources.GetString("FormDescription"), "Microsoft Sans Serif", 12);
            Text = string.Format("{0} {1}", resources.GetString("FormTitle"), FInstaller00.DordeRexAgentParam.ProjectName);
            // Lets the window paint the description and title before the blocking work starts.
            Application.DoEvents();

            InstallOperations IO = new InstallOperations();
            List<string> result = new List<string>();
            string name = FInstaller00.DordeRexAgentParam.ProjectName;

            // Each registry call returns a message that goes into result, and later only messages
            // containing "Ошибка" count as failures. The Uninstall key path has
            // FITManAgentInstall05.regversion inserted directly after SOFTWARE\\.
            result.Add(IO.DeleteRegistryKey(string.Format("SOFTWARE\\{0}Microsoft\\Windows\\CurrentVersion\\Uninstall\\{1}", FITManAgentInstall05.regversion, FInstaller00.DordeRexAgentParam.RegProjectName)));
            result.Add(IO.DeleteRegistryValue("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run\\", FInstaller00.DordeRexAgentParam.RegProjectName));
            // One try covers the folder, the desktop shortcut and the Start-menu folder. The first
            // exception skips the remaining steps and adds its message under the same marker.
            try
            {
                if (Directory.Exists(FInstaller00.DordeRexAgentParam.InstallPath))
                {
                    Directory.Delete(FInstaller00.DordeRexAgentParam.InstallPath, true);
                }

                // File.Delete raises no error when the shortcut is already gone.
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + name + ".lnk");
                // The all-users Start-menu Programs folder under the common application data path,
                // with a subfolder named after the project.
                string startmenu = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\" + name;
                if (Directory.Exists(startmenu))
                {
                    Directory.Delete(startmenu, true);
                }
            }
            catch (Exception ex)
            {
                result.Add("Ошибка: " + ex.Message);
            }

            // Gathers every failure message, one per line. For example, the results "ok" and
            // "Ошибка: access denied" keep only the second. An empty string means every step
            // passed.
            string errors = string.Join("\n", result.FindAll(item => item.Contains("Ошибка")));
            if (errors == string.Empty)
            {
                LInfo.Text = string.Format("{0} {1}", name, resources.GetString("LInfoTextSuccess"));
            }
            else
            {
                LInfo.Text = string.Format("{0} {1}\n\n{2}", name, resources.GetString("LInfoTextError"), errors);
            }

            // The Close button becomes usable only once removal has finished.
            BClose.Enabled = true;
            // A silent delete ends the application here without waiting for the user.
            if (FInstaller00.autoinstallpar.SilentInstall.ToLower().Contains("delete"))
            {
                Application.Exit();
            }
        }

        private void BClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing this form, by button or window frame, ends the application.
        /// </summary>
        private void FITManAgentUninstall_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var res = new ComponentResourceManager(typeof(FITManAgentUninstall));
            BClose = new Button();
            PBLogo = new PictureBox();
            LInfo = new Label();
            pictureBox2 = new PictureBox();
            ((ISupportInitialize)PBLogo).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // BClose
            // 
            res.ApplyResources(BClose, "BClose");
            BClose.Name = "BClose";
            BClose.UseVisualStyleBackColor = true;
            BClose.Click += BClose_Click;
            // 
            // PBLogo
            // 
            res.ApplyResources(PBLogo, "PBLogo");
            PBLogo.Name = "PBLogo";
            PBLogo.TabStop = false;
            // 
            // LInfo
            // 
            res.ApplyResources(LInfo, "LInfo");
            LInfo.Name = "LInfo";
            // 
            // pictureBox2
            // 
            res.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            // 
            // FITManAgentUninstall
            // 
            res.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(LInfo);
            Controls.Add(PBLogo);
            Controls.Add(BClose);
            Controls.Add(pictureBox2);
            Name = "FITManAgentUninstall";
            FormClosed += FITManAgentUninstall_FormClosed;
            Shown += FITManAgentUninstall_Shown;
            ((ISupportInitialize)PBLogo).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }
    }
}
