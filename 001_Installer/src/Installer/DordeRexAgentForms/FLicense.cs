/*
 * Shows a setup wizard page with one of two read-only license texts, chosen by the project name
 * held in FInstaller00.DordeRexAgentParam. It then applies localized resources for
 * FInstaller00.GlobalCulture to the form and every nested control. When the form is shown, it adds
 * a title label and sets the caption. Back and Next move to another form and clear the shared
 * closeapp flag around Close, so only other closes exit the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Xml.Serialization;

namespace Installer.DordeRexAgentForms
{
    public class FLicense : Form
    {
        /// <summary>
        /// Static, so it is shared by every FLicense instance. While it is true, any close of this
        /// form exits the application.
        /// </summary>
        private static bool closeapp = true;
        private IContainer components;
        private PictureBox PBLogo;
        private Button BNext;
        private PictureBox pictureBox2;
        private RichTextBox RTBiTManAgentLicense;
        private Button BBack;
        private Button BCancel;
        private RichTextBox RTBQuanefenClientLicense;
        /// <summary>
        /// Replaced in the constructor once the UI culture is set, so the strings read later in
        /// Shown come from the chosen language.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(FLicense));
        public FLicense()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(239, 239, 239);
            FInstaller00.GetPngResult(FInstaller00.LOGO, PBLogo);
            // If the project name matches neither constant, both boxes keep the visibility the
            // designer gave them.
            if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENT)
            {
                RTBiTManAgentLicense.Visible = true;
                RTBQuanefenClientLicense.Visible = false;
            }
            else
                if (FInstaller00.DordeRexAgentParam.ProjectName == FInstaller00.ITMANAGENTONLINE)
                {
                    RTBiTManAgentLicense.Visible = false;
                    RTBQuanefenClientLicense.Visible = true;
                }
            //Localization
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(FInstaller00.GlobalCulture);
            resources = new ComponentResourceManager(typeof(FLicense)); 
            resources.ApplyResources(this, "$this");
            applyResources(resources, this.Controls);
        }

        /// <summary>
        /// Recurses depth first, keying each control's resources by its Name, so controls nested
        /// inside containers are localized too.
        /// </summary>
        public void applyResources(ComponentResourceManager resources, Control.ControlCollection ctls)
        {
            foreach (Control ctl in ctls)
            {               
                resources.ApplyResources(ctl, ctl.Name);
                applyResources(resources, ctl.Controls);
            }
        }

        /// <summary>
        /// The label is placed at (x, y) with size w by h, and fontsize is given in points.
        /// </summary>
        public void CreateLTransparent(int w, int h, int x, int y, string text, string fontname, int fontsize)
        {

            TransparentLabel textLabel = new TransparentLabel();
            textLabel.Width = w;
            textLabel.Height = h;
            textLabel.Left = x;
            textLabel.Top = y;
            textLabel.Text = text;
            textLabel.Font = new Font(fontname, fontsize);
            this.Controls.Add(textLabel);
            textLabel.Visible = true;
            // Draws the label above the controls already on the form.
            textLabel.BringToFront();
        }

        private void FLicense_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (closeapp)
            {
                Application.Exit();
            }
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            FInstallCancel FIC = new FInstallCancel();
            FIC.ShowDialog();
        }

        private void BNext_Click(object sender, EventArgs e)
        {
            // Clearing the flag stops FormClosed from exiting the application while this page
            // hands over. It is set back to true right after Close returns.
            closeapp = false;
            // The next page opens at this form's position.
            FITManAgentInstall01 form = new FITManAgentInstall01() { Left = Left, Top = Top };
            form.Show();
            Close();
            closeapp = true;
        }

        private void FLicense_Shown(object sender, EventArgs e)
        {
            CreateLTransparent(290, 23, 12, 20, resources.GetString("FormTitle"), "Microsoft Sans Serif", 12);
            
            // The caption is the localized title followed by the project name.
            Text = string.Format("{0} {1}", resources.GetString("FormTitle"), FInstaller00.DordeRexAgentParam.ProjectName);
        }

        private void BBack_Click(object sender, EventArgs e)
        {
            closeapp = false;
            // Shows the form held in RefToMainForm before closing this one; closeapp is false at
            // this point, so the close does not exit.
            FInstaller00.RefToMainForm.Show();
            Close();
            closeapp = true;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FLicense));
            this.PBLogo = new System.Windows.Forms.PictureBox();
            this.BNext = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.RTBiTManAgentLicense = new System.Windows.Forms.RichTextBox();
            this.BBack = new System.Windows.Forms.Button();
            this.BCancel = new System.Windows.Forms.Button();
            this.RTBQuanefenClientLicense = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // PBLogo
            // 
            resources.ApplyResources(this.PBLogo, "PBLogo");
            this.PBLogo.Name = "PBLogo";
            this.PBLogo.TabStop = false;
            // 
            // BNext
            // 
            resources.ApplyResources(this.BNext, "BNext");
            this.BNext.Name = "BNext";
            this.BNext.UseVisualStyleBackColor = true;
            this.BNext.Click += new System.EventHandler(this.BNext_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // RTBiTManAgentLicense
            // 
            resources.ApplyResources(this.RTBiTManAgentLicense, "RTBiTManAgentLicense");
            this.RTBiTManAgentLicense.Name = "RTBiTManAgentLicense";
            this.RTBiTManAgentLicense.ReadOnly = true;
            // 
            // BBack
            // 
            resources.ApplyResources(this.BBack, "BBack");
            this.BBack.Name = "BBack";
            this.BBack.UseVisualStyleBackColor = true;
            this.BBack.Click += new System.EventHandler(this.BBack_Click);
            // 
            // BCancel
            // 
            resources.ApplyResources(this.BCancel, "BCancel");
            this.BCancel.Name = "BCancel";
            this.BCancel.UseVisualStyleBackColor = true;
            this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
            // 
            // RTBQuanefenClientLicense
            // 
            resources.ApplyResources(this.RTBQuanefenClientLicense, "RTBQuanefenClientLicense");
            this.RTBQuanefenClientLicense.Name = "RTBQuanefenClientLicense";
            this.RTBQuanefenClientLicense.ReadOnly = true;
            // 
            // FLicense
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RTBQuanefenClientLicense);
            this.Controls.Add(this.BBack);
            this.Controls.Add(this.BCancel);
            this.Controls.Add(this.RTBiTManAgentLicense);
            this.Controls.Add(this.PBLogo);
            this.Controls.Add(this.BNext);
            this.Controls.Add(this.pictureBox2);
            this.Name = "FLicense";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FLicense_FormClosed);
            this.Shown += new System.EventHandler(this.FLicense_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
