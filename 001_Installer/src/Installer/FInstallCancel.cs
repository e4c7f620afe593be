/*
 * Asks whether to stop the setup. Yes exits the wizard without installing anything; No returns
 * to the page that opened this dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Installer
{
    public class FInstallCancel : Form
    {
        private IContainer components;
        private Label LInfo;
        private Button BYes;
        private Button BNo;
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(FInstallCancel));

        /// <summary>
        /// The question reads "&lt;LInfoText&gt; &lt;ProjectName&gt;?".
        /// </summary>
        public FInstallCancel()
        {
            InitializeComponent();
            LInfo.Text = string.Format("{0} {1}?", resources.GetString("LInfoText"), FInstaller00.DordeRexAgentParam.ProjectName);
        }

        private void BYes_Click(object sender, EventArgs e)
        {
            // Application.Exit from inside a modal dialog ends only the dialog's loop under Mono.
            Environment.Exit(0);
        }

        /// <summary>
        /// Closes only the dialog, so the page that called ShowDialog carries on where it was.
        /// </summary>
        private void BNo_Click(object sender, EventArgs e)
        {
            Close();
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
        /// CancelButton is set to BNo, so pressing Esc answers No.
        /// </summary>
        private void InitializeComponent()
        {
            var res = new ComponentResourceManager(typeof(FInstallCancel));
            LInfo = new Label();
            BYes = new Button();
            BNo = new Button();
            SuspendLayout();
            // 
            // LInfo
            // 
            res.ApplyResources(LInfo, "LInfo");
            LInfo.Name = "LInfo";
            // 
            // BYes
            // 
            res.ApplyResources(BYes, "BYes");
            BYes.Name = "BYes";
            BYes.UseVisualStyleBackColor = true;
            BYes.Click += BYes_Click;
            // 
            // BNo
            // 
            res.ApplyResources(BNo, "BNo");
            BNo.Name = "BNo";
            BNo.UseVisualStyleBackColor = true;
            BNo.Click += BNo_Click;
            // 
            // FInstallCancel
            // 
            res.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BNo;
            Controls.Add(BNo);
            Controls.Add(BYes);
            Controls.Add(LInfo);
            Name = "FInstallCancel";
            ResumeLayout(false);
        }
    }
}
