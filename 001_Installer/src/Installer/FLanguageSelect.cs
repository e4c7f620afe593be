/*
 * Asks for the setup language before the first page is localized and stores the choice in
 * FInstaller00.GlobalCulture ("ru-RU" or "en-US"). Closing the window keeps the current culture.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Installer
{
    public class FLanguageSelect : Form
    {
        private IContainer components;
        private Label LInfo;
        private RadioButton RBRussian;
        private RadioButton RBEnglish;
        private Button BOk;

        /// <summary>
        /// Any culture other than "en-US" preselects Russian. For example, "de-DE" checks
        /// RBRussian.
        /// </summary>
        public FLanguageSelect()
        {
            InitializeComponent();
            RBRussian.Checked = FInstaller00.GlobalCulture != "en-US";
            RBEnglish.Checked = FInstaller00.GlobalCulture == "en-US";
        }

        /// <summary>
        /// Stores only "en-US" or "ru-RU", whatever the culture held before.
        /// </summary>
        private void BOk_Click(object sender, EventArgs e)
        {
            FInstaller00.GlobalCulture = RBEnglish.Checked ? "en-US" : "ru-RU";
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
        /// AcceptButton is set to BOk, so pressing Enter confirms the selected language.
        /// </summary>
        private void InitializeComponent()
        {
            var res = new ComponentResourceManager(typeof(FLanguageSelect));
            LInfo = new Label();
            RBRussian = new RadioButton();
            RBEnglish = new RadioButton();
            BOk = new Button();
            SuspendLayout();
            // 
            // LInfo
            // 
            res.ApplyResources(LInfo, "LInfo");
            LInfo.Name = "LInfo";
            // 
            // RBRussian
            // 
            res.ApplyResources(RBRussian, "RBRussian");
            RBRussian.Name = "RBRussian";
            RBRussian.UseVisualStyleBackColor = true;
            // 
            // RBEnglish
            // 
            res.ApplyResources(RBEnglish, "RBEnglish");
            RBEnglish.Name = "RBEnglish";
            RBEnglish.UseVisualStyleBackColor = true;
            // 
            // BOk
            // 
            res.ApplyResources(BOk, "BOk");
            BOk.Name = "BOk";
            BOk.UseVisualStyleBackColor = true;
            BOk.Click += BOk_Click;
            // 
            // FLanguageSelect
            // 
            res.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            AcceptButton = BOk;
            Controls.Add(BOk);
            Controls.Add(RBEnglish);
            Controls.Add(RBRussian);
            Controls.Add(LInfo);
            Name = "FLanguageSelect";
            ResumeLayout(false);
        }
    }
}
