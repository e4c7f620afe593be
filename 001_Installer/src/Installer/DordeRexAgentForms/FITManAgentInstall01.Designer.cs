namespace Installer.DordeRexAgentForms {

    partial class FITManAgentInstall01 {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FITManAgentInstall01));
            this.TBInstallPath = new System.Windows.Forms.TextBox();
            this.BInstallPathDialog = new System.Windows.Forms.Button();
            this.RBForAll = new System.Windows.Forms.RadioButton();
            this.RBForMe = new System.Windows.Forms.RadioButton();
            this.BCancel = new System.Windows.Forms.Button();
            this.BNext = new System.Windows.Forms.Button();
            this.BBack = new System.Windows.Forms.Button();
            this.CheckStartUp = new System.Windows.Forms.CheckBox();
            this.CheckShortCutDesktop = new System.Windows.Forms.CheckBox();
            this.CheckShortCutStartMenu = new System.Windows.Forms.CheckBox();
            this.PBLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LInfo = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.InstallPathBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RBUpdateHandle = new System.Windows.Forms.RadioButton();
            this.RBUpdateAuto = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBInstallPath
            // 
            this.TBInstallPath.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TBInstallPath, "TBInstallPath");
            this.TBInstallPath.Name = "TBInstallPath";
            this.TBInstallPath.ReadOnly = true;
            // 
            // BInstallPathDialog
            // 
            resources.ApplyResources(this.BInstallPathDialog, "BInstallPathDialog");
            this.BInstallPathDialog.Name = "BInstallPathDialog";
            this.BInstallPathDialog.UseVisualStyleBackColor = true;
            this.BInstallPathDialog.Click += new System.EventHandler(this.BInstallPathDialog_Click);
            // 
            // RBForAll
            // 
            resources.ApplyResources(this.RBForAll, "RBForAll");
            this.RBForAll.Name = "RBForAll";
            this.RBForAll.TabStop = true;
            this.RBForAll.UseVisualStyleBackColor = true;
            // 
            // RBForMe
            // 
            resources.ApplyResources(this.RBForMe, "RBForMe");
            this.RBForMe.Name = "RBForMe";
            this.RBForMe.TabStop = true;
            this.RBForMe.UseVisualStyleBackColor = true;
            // 
            // BCancel
            // 
            resources.ApplyResources(this.BCancel, "BCancel");
            this.BCancel.Name = "BCancel";
            this.BCancel.UseVisualStyleBackColor = true;
            this.BCancel.Click += new System.EventHandler(this.F00BCancel_Click);
            // 
            // BNext
            // 
            resources.ApplyResources(this.BNext, "BNext");
            this.BNext.Name = "BNext";
            this.BNext.UseVisualStyleBackColor = true;
            this.BNext.Click += new System.EventHandler(this.F00BNext_Click);
            // 
            // BBack
            // 
            resources.ApplyResources(this.BBack, "BBack");
            this.BBack.Name = "BBack";
            this.BBack.UseVisualStyleBackColor = true;
            this.BBack.Click += new System.EventHandler(this.BBack_Click);
            // 
            // CheckStartUp
            // 
            resources.ApplyResources(this.CheckStartUp, "CheckStartUp");
            this.CheckStartUp.Name = "CheckStartUp";
            this.CheckStartUp.UseVisualStyleBackColor = true;
            // 
            // CheckShortCutDesktop
            // 
            resources.ApplyResources(this.CheckShortCutDesktop, "CheckShortCutDesktop");
            this.CheckShortCutDesktop.Name = "CheckShortCutDesktop";
            this.CheckShortCutDesktop.UseVisualStyleBackColor = true;
            // 
            // CheckShortCutStartMenu
            // 
            resources.ApplyResources(this.CheckShortCutStartMenu, "CheckShortCutStartMenu");
            this.CheckShortCutStartMenu.Name = "CheckShortCutStartMenu";
            this.CheckShortCutStartMenu.UseVisualStyleBackColor = true;
            // 
            // PBLogo
            // 
            resources.ApplyResources(this.PBLogo, "PBLogo");
            this.PBLogo.Name = "PBLogo";
            this.PBLogo.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RBUpdateHandle);
            this.groupBox1.Controls.Add(this.RBUpdateAuto);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // RBUpdateHandle
            // 
            resources.ApplyResources(this.RBUpdateHandle, "RBUpdateHandle");
            this.RBUpdateHandle.Name = "RBUpdateHandle";
            this.RBUpdateHandle.TabStop = true;
            this.RBUpdateHandle.UseVisualStyleBackColor = true;
            // 
            // RBUpdateAuto
            // 
            resources.ApplyResources(this.RBUpdateAuto, "RBUpdateAuto");
            this.RBUpdateAuto.Name = "RBUpdateAuto";
            this.RBUpdateAuto.TabStop = true;
            this.RBUpdateAuto.UseVisualStyleBackColor = true;
            // 
            // FITManAgentInstall01
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PBLogo);
            this.Controls.Add(this.CheckShortCutStartMenu);
            this.Controls.Add(this.CheckShortCutDesktop);
            this.Controls.Add(this.CheckStartUp);
            this.Controls.Add(this.BBack);
            this.Controls.Add(this.BCancel);
            this.Controls.Add(this.BNext);
            this.Controls.Add(this.RBForMe);
            this.Controls.Add(this.RBForAll);
            this.Controls.Add(this.BInstallPathDialog);
            this.Controls.Add(this.TBInstallPath);
            this.Controls.Add(this.pictureBox2);
            this.Name = "FITManAgentInstall01";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FITManAgentInstall01_FormClosed);
            this.Load += new System.EventHandler(this.FITManAgentInstall01_Load);
            this.Shown += new System.EventHandler(this.FITManAgentInstall01_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TBInstallPath;
        private System.Windows.Forms.Button BInstallPathDialog;
        private System.Windows.Forms.RadioButton RBForAll;
        private System.Windows.Forms.RadioButton RBForMe;
        private System.Windows.Forms.Button BCancel;
        private System.Windows.Forms.Button BNext;
        private System.Windows.Forms.Button BBack;
        private System.Windows.Forms.CheckBox CheckStartUp;
        private System.Windows.Forms.CheckBox CheckShortCutDesktop;
        private System.Windows.Forms.CheckBox CheckShortCutStartMenu;
        private System.Windows.Forms.PictureBox PBLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LInfo;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.FolderBrowserDialog InstallPathBrowserDialog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RBUpdateHandle;
        private System.Windows.Forms.RadioButton RBUpdateAuto;
    }
}
