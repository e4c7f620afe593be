/*
 * Agent setup page between FITManAgentInstall02 and the ready page (FITManAgentInstall04): tells
 * where the agent sends what it collects. Back, Next and Cancel work as on the other pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer.DordeRexAgentForms
{
    public class FITManAgentInstall03 : Form
    {
        private static bool closeapp = true;

        private IContainer components;
        private Button button2;
        private Button F00BCancel;
        private Button F00BNext;
        private PictureBox PBLogo;
        private Label LInfo;
        private PictureBox pictureBox2;
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(FITManAgentInstall03));

        public FITManAgentInstall03()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(239, 239, 239);
            FInstaller00.GetPngResult(FInstaller00.LOGO, PBLogo);
        }

        private void FITManAgentInstall03_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (closeapp)
            {
                Application.Exit();
            }
        }

        private void F00BNext_Click(object sender, EventArgs e)
        {
            closeapp = false;
            var FA = new FITManAgentInstall04 { Left = Left, Top = Top };
            FA.Show();
            Close();
            closeapp = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            closeapp = false;
            var FA = new FITManAgentInstall02 { Left = Left, Top = Top };
            FA.Show();
            Close();
            closeapp = true;
        }

        private void F00BCancel_Click(object sender, EventArgs e)
        {
            var FO = new FInstallCancel();
            FO.ShowDialog();
        }

        private void FITManAgentInstall03_Shown(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            var res = new ComponentResourceManager(typeof(FITManAgentInstall03));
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
            Name = "FITManAgentInstall03";
            FormClosed += FITManAgentInstall03_FormClosed;
            Shown += FITManAgentInstall03_Shown;
            ((ISupportInitialize)PBLogo).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }
    }
}
