/*
 * Agent setup page between the options page (FITManAgentInstall01) and FITManAgentInstall03: tells
 * what the agent collects on this computer. Back, Next and Cancel work as on the other pages.
 * FITManAgentInstall03 is the same page with its own texts and neighbours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer.DordeRexAgentForms
{
    public class FITManAgentInstall02 : Form
    {
        /// <summary>
        /// Shared by every page of this class and of FITManAgentInstall03, which derives from it.
        /// While it is true, closing a page ends the whole application.
        /// </summary>
        private static bool closeapp = true;

        private IContainer components;
        private Button button2;
        private Button F00BCancel;
        private Button F00BNext;
        private PictureBox PBLogo;
        private Label LInfo;
        private PictureBox pictureBox2;
        private ComponentResourceManager resources;

        public FITManAgentInstall02()
        {
            // Built from the runtime type before InitializeComponent uses it, so a derived page
            // such as FITManAgentInstall03 applies its own resource texts and layout.
            resources = new ComponentResourceManager(GetType());
            InitializeComponent();
            BackColor = Color.FromArgb(239, 239, 239);
            FInstaller00.GetPngResult(FInstaller00.LOGO, PBLogo);
        }

        /// <summary>
        /// Runs for every close. A page closed while switching to another finds closeapp false, so
        /// the application keeps running.
        /// </summary>
        private void FITManAgentInstall02_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (closeapp)
            {
                Application.Exit();
            }
        }

        private void F00BNext_Click(object sender, EventArgs e)
        {
            // Cleared before Close because Close raises FormClosed at once, and without it the
            // page switch would exit the application. It is set back afterwards so that closing
            // the next page still exits.
            closeapp = false;
            var FA = NextPage();
            // The new page opens exactly where this one stands.
            FA.Left = Left;
            FA.Top = Top;
            FA.Show();
            Close();
            closeapp = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            closeapp = false;
            var FA = BackPage();
            FA.Left = Left;
            FA.Top = Top;
            FA.Show();
            Close();
            closeapp = true;
        }

        /// <summary>
        /// FITManAgentInstall03 overrides this to go on to FITManAgentInstall04, and overrides
        /// BackPage to return to this page.
        /// </summary>
        protected virtual Form NextPage()
        {
            return new FITManAgentInstall03();
        }

        protected virtual Form BackPage()
        {
            return new FITManAgentInstall01();
        }

        /// <summary>
        /// The dialog is modal, so this page stays open and unchanged when the dialog closes.
        /// </summary>
        private void F00BCancel_Click(object sender, EventArgs e)
        {
            var FO = new FInstallCancel();
            FO.ShowDialog();
        }

        private void FITManAgentInstall02_Shown(object sender, EventArgs e)
        {
            // The label reads "<ProjectName> <LInfoText>", while the title puts the project name
            // after FormTitle.
            LInfo.Text = string.Format("{0} {1}", FInstaller00.DordeRexAgentParam.ProjectName, resources.GetString("LInfoText"));
            Text = string.Format("{0} {1}", resources.GetString("FormTitle"), FInstaller00.DordeRexAgentParam.ProjectName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Name takes the runtime type's name, so a derived page is named after itself.
        /// </summary>
        private void InitializeComponent()
        {
            var res = resources;
            button2 = new Button();
            F00BCancel = new Button();
            F00BNext = new Button();
            PBLogo = new PictureBox();
            LInfo = new Label();
            pictureBox2 = new PictureBox();
            ((ISupportInitialize)PBLogo).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            res.ApplyResources(button2, "button2");
            button2.Name = "button2";
            button2.Click += button2_Click;
            res.ApplyResources(F00BCancel, "F00BCancel");
            F00BCancel.Name = "F00BCancel";
            F00BCancel.Click += F00BCancel_Click;
            res.ApplyResources(F00BNext, "F00BNext");
            F00BNext.Name = "F00BNext";
            F00BNext.Click += F00BNext_Click;
            res.ApplyResources(PBLogo, "PBLogo");
            PBLogo.Name = "PBLogo";
            res.ApplyResources(LInfo, "LInfo");
            LInfo.Name = "LInfo";
            res.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            res.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(LInfo);
            Controls.Add(PBLogo);
            Controls.Add(button2);
            Controls.Add(F00BCancel);
            Controls.Add(F00BNext);
            Controls.Add(pictureBox2);
            Name = GetType().Name;
            FormClosed += FITManAgentInstall02_FormClosed;
            Shown += FITManAgentInstall02_Shown;
            ((ISupportInitialize)PBLogo).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }
    }
}
