/*
 * Collects installation options for one page of the setup wizard. It keeps them in the shared
 * parameter object `FInstaller00.DordeRexAgentParam`. `Load` fills the controls from that object,
 * and `Shown` then adjusts the title, the labels, the startup box and the update choice for the
 * current project. Next and Back write the controls back to the object and open another wizard
 * form at the same screen position. The static `closeapp` flag tells `FormClosed` whether closing
 * this form should end the whole application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Installer.DordeRexAgentForms {
    public partial class FITManAgentInstall01 : Form {

        public FITManAgentInstall01() {

            this.InitializeComponent();
            // Replaces the ButtonFace background that `InitializeComponent` assigns.
            BackColor = Color.FromArgb(239, 239, 239);
            FInstaller00.GetPngResult(FInstaller00.LOGO, this.PBLogo);
        }

        /// <summary>
        /// Static, so every instance shares it. While it is true, closing the form exits the
        /// application. Navigation handlers clear it around `Close` so that moving to another page
        /// does not end the program.
        /// </summary>
        private static bool closeapp = true;

        /// <summary>
        /// Static, so the default tick on the startup box for the ITMANAGENT project is applied
        /// only the first time this page is shown in the process. Returning to the page later keeps
        /// the value saved in the parameters.
        /// </summary>
        private static bool startUpShown = false;

        /// <summary>
        /// Builds a TransparentLabel from explicit bounds and font, then adds it to the form's
        /// controls. `BringToFront` puts it above controls added earlier. For example, `Shown`
        /// passes 290x23 at (12, 20).
        /// </summary>
        public void CreateLTransparent(int w, int h, int x, int y, string text, string fontname, int fontsize) {

            var LabelEx = new TransparentLabel();

            LabelEx.Width = w;
            LabelEx.Height = h;
            LabelEx.Left = x;
            LabelEx.Top = y;
            LabelEx.Text = text;
            LabelEx.Font = new Font(fontname, fontsize);
            this.Controls.Add(LabelEx);

            LabelEx.Visible = true;
            LabelEx.BringToFront();
        }

        private readonly System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FITManAgentInstall01));

        /// <summary>
        /// Runs after `Load`, so its settings override what `Load` copied into the controls.
        /// </summary>
        private void FITManAgentInstall01_Shown(object sender, EventArgs e) {

            this.CreateLTransparent(290, 23, 12, 20, resources.GetString("FormDescription"), "Microsoft Sans Serif", 12);

            Text = string.Format("{0} {1}", resources.GetString("FormTitle"), FInstaller00.DordeRexAgentParam.ProjectName);

            LInfo.Text = string.Format("{0} {1}", FInstaller00.DordeRexAgentParam.ProjectName, resources.GetString("LInfoText"));

            // For ITMANAGENTONLINE with `IdentStatus` 0, startup is forced on in the parameters
            // and the box is hidden, so the user cannot turn it off.
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE && FInstaller00.DordeRexAgentParam.IdentStatus == 0) {
                FInstaller00.DordeRexAgentParam.StartUp = true;
                CheckStartUp.Visible = false;
                CheckStartUp.Checked = true;
            } else if (FInstaller00.ProjectName == FInstaller00.ITMANAGENT) {
                CheckStartUp.Visible = true;
                if (!startUpShown) {
                    CheckStartUp.Checked = true;
                    startUpShown = true;
                }
            }

            if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE) {
                RBUpdateAuto.Visible = true;
                RBUpdateHandle.Visible = true;
                // `UpdateType` is a string flag: "1" selects automatic and "0" selects the other
                // button. Any other value leaves both buttons unchecked.
                if (FInstaller00.DordeRexAgentParam.UpdateType == "1") {
                    RBUpdateAuto.Checked = true;
                } else if (FInstaller00.DordeRexAgentParam.UpdateType == "0") {
                    RBUpdateHandle.Checked = true;
                }

            } else {
                RBUpdateAuto.Visible = false;
                RBUpdateHandle.Visible = false;
            }

        }

        private void F00BCancel_Click(object sender, EventArgs e) {

            var finstallCancel = new FInstallCancel();
            finstallCancel.ShowDialog();
        }

        private void FITManAgentInstall01_Load(object sender, EventArgs e) {

            // Restores earlier choices, for example after the user comes back from a later page.
            TBInstallPath.Text = FInstaller00.DordeRexAgentParam.InstallPath;
            TBInstallPath.BackColor = Color.White;
            CheckStartUp.Checked = FInstaller00.DordeRexAgentParam.StartUp;
            CheckShortCutDesktop.Checked = FInstaller00.DordeRexAgentParam.ShortCutDesktop;
            CheckShortCutStartMenu.Checked = FInstaller00.DordeRexAgentParam.ShortCutStartMenu;

            if (FInstaller00.DordeRexAgentParam.ForAllUsers) {
                RBForAll.Checked = true;

            } else {
                RBForMe.Checked = true;
            }

        }

        /// <summary>
        /// Saves every option before leaving.
        /// </summary>
        private void F00BNext_Click(object sender, EventArgs e) {

            FInstaller00.DordeRexAgentParam.InstallPath = TBInstallPath.Text;
            FInstaller00.DordeRexAgentParam.StartUp = CheckStartUp.Checked;
            FInstaller00.DordeRexAgentParam.ShortCutDesktop = CheckShortCutDesktop.Checked;
            FInstaller00.DordeRexAgentParam.ShortCutStartMenu = CheckShortCutStartMenu.Checked;

            if (RBForAll.Checked) {
                FInstaller00.DordeRexAgentParam.ForAllUsers = true;
            } else {
                FInstaller00.DordeRexAgentParam.ForAllUsers = false;
            }

            if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE) {
                // If neither button is checked, the previous `UpdateType` is kept.
                if (RBUpdateAuto.Checked) {
                    FInstaller00.DordeRexAgentParam.UpdateType = "1";
                } else if (RBUpdateHandle.Checked) {
                    FInstaller00.DordeRexAgentParam.UpdateType = "0";
                }
            }

            // Cleared before `Close` so `FormClosed` does not call `Application.Exit`. It is set
            // back afterwards so the next form's close behaves normally.
            closeapp = false;

            // Navigation here tests `FInstaller00.ProjectName`, while the update choice above
            // tests the parameter object's `ProjectName`.
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENT) {

                var frm = new FITManAgentInstall02();
                frm.Left = this.Left;
                frm.Top = this.Top;
                frm.Show();
                this.Close();

                closeapp = true;
            }

            if (FInstaller00.ProjectName == FInstaller00.RENTADOR || FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE) {

                var frm = new FITManAgentInstall04();
                frm.Left = this.Left;
                frm.Top = this.Top;
                frm.Show();
                this.Close();

                closeapp = true;
            }
        }

        private void FITManAgentInstall01_FormClosed(object sender, FormClosedEventArgs e) {

            if (closeapp) {
                Application.Exit();
            }
        }

        /// <summary>
        /// Saves the same fields as Next except `UpdateType`, then returns to the license form.
        /// </summary>
        private void BBack_Click(object sender, EventArgs e) {

            FInstaller00.DordeRexAgentParam.InstallPath = TBInstallPath.Text;
            FInstaller00.DordeRexAgentParam.StartUp = CheckStartUp.Checked;
            FInstaller00.DordeRexAgentParam.ShortCutDesktop = CheckShortCutDesktop.Checked;
            FInstaller00.DordeRexAgentParam.ShortCutStartMenu = CheckShortCutStartMenu.Checked;

            if (RBForAll.Checked) {
                FInstaller00.DordeRexAgentParam.ForAllUsers = true;
            } else {
                FInstaller00.DordeRexAgentParam.ForAllUsers = false;
            }

            closeapp = false;

            var frm = new FLicense();
            frm.Left = this.Left;
            frm.Top = this.Top;
            frm.Show();
            this.Close();

            closeapp = true;
        }

        private void BInstallPathDialog_Click(object sender, EventArgs e) {

            if (InstallPathBrowserDialog.ShowDialog() == DialogResult.OK) {

                TBInstallPath.Text = InstallPathBrowserDialog.SelectedPath;

                // Adds a separator only when one is missing. For example, "C:\Apps" becomes
                // "C:\Apps\" and then "C:\Apps\<ProjectName>\", while a drive root like "C:\"
                // skips the extra backslash.
                if (TBInstallPath.Text[TBInstallPath.Text.Length - 1] != '\\') {
                    TBInstallPath.Text += "\\";
                }

                TBInstallPath.Text += FInstaller00.DordeRexAgentParam.ProjectName + "\\";
            }
        }
    }
}
