/*
 * A step of an installer wizard that shows a logo, a heading and an info line naming the project,
 * and moves to other steps. Next opens step 05, Back opens step 03 or step 01 depending on the
 * project name, and Cancel opens a modal cancel dialog. Every move hands the new window this
 * form's position and then closes this form. A static flag decides whether closing this form ends
 * the whole application.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Installer.DordeRexAgentForms
{
    public class FITManAgentInstall04 : Form
    {
        /// <summary>
        /// Shared by all instances. It is true by default, so closing the form by any other route
        /// ends the application.
        /// </summary>
        private static bool closeapp = true;

        private IContainer components;
        private Button button2;
        private Button F00BCancel;
        private Button F00BNext;
        private PictureBox PBLogo;
        private Label LInfo;
        private Label label2;
        private PictureBox pictureBox2;

        public FITManAgentInstall04()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(239, 239, 239);
            FInstaller00.GetPngResult(FInstaller00.LOGO, PBLogo);

            resources.ApplyResources(this, "$this");
            InstallOperations.applyResources(resources, Controls);
        }

        /// <summary>
        ///     Create like Label with transparent background
        /// </summary>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="text"></param>
        /// <param name="fontname"></param>
        /// <param name="fontsize"></param>
        public void CreateLTransparent(int w, int h, int x, int y, string text, string fontname, int fontsize)
        {
            // The heading label is built at runtime rather than in InitializeComponent.
            var TL1 = new TransparentLabel
                          {
                              Width = w,
                              Height = h,
                              Left = x,
                              Top = y,
                              Text = text,
                              Font = new Font(fontname, fontsize)
                          };
            Controls.Add(TL1);
            TL1.Visible = true;
            // BringToFront draws the label above the controls added in InitializeComponent, such
            // as pictureBox2.
            TL1.BringToFront();
        }

        private void FITManAgentInstall04_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (closeapp)
            {
                Application.Exit();
            }
        }

        private void F00BNext_Click(object sender, EventArgs e)
        {
            // The flag is cleared before Close so the FormClosed handler skips Application.Exit.
            // The next form is shown first, and the flag is reset afterwards for whichever form
            // closes next.
            closeapp = false;
            var FA = new FITManAgentInstall05 { Left = Left, Top = Top };
            FA.Show();
            Close();
            closeapp = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            //Назад до онлайн или ввести идентификаторы
            if (FInstaller00.ProjectName == FInstaller00.ITMANAGENT)
            {
                closeapp = false;
                var FA = new FITManAgentInstall03 { Left = Left, Top = Top };
                FA.Show();
                Close();
                closeapp = true;
            }
            //Если Инвентаризация или Агент через браузер
            if (FInstaller00.ProjectName == FInstaller00.RENTADOR || FInstaller00.ProjectName == FInstaller00.ITMANAGENTONLINE)
            {
                closeapp = false;
                var FA = new FITManAgentInstall01 { Left = Left, Top = Top };
                FA.Show();
                Close();
                closeapp = true;
            }
        }

        private void F00BCancel_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the cancel dialog is closed.
            var FO = new FInstallCancel();
            FO.ShowDialog();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the constructor can already use
        /// this manager.
        /// </summary>
        private ComponentResourceManager resources = new
            ComponentResourceManager(typeof(FITManAgentInstall04));
        private void FITManAgentInstall04_Shown(object sender, EventArgs e)
        {
            // This runs on Shown, once the form is displayed. For example, it places a 290×23
            // label at (12, 20) in a 12pt font.
            CreateLTransparent(290, 23, 12, 20, resources.GetString("FormDescription"), "Microsoft Sans Serif", 12);
            LInfo.Text = string.Format("{0} {1} {2}", resources.GetString("LInfoText_01"), FInstaller00.DordeRexAgentParam.ProjectName, resources.GetString("LInfoText_02"));
            this.Text = string.Format("{0} {1}", resources.GetString("FormTitle"), FInstaller00.DordeRexAgentParam.ProjectName);
        }

        /// <summary>
        /// The designer components are released only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold back layout until all properties are set. EndInit and
        /// ResumeLayout then apply the layout in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            var res = new ComponentResourceManager(typeof(FITManAgentInstall04));
            button2 = new Button();
            F00BCancel = new Button();
            F00BNext = new Button();
            PBLogo = new PictureBox();
            LInfo = new Label();
            label2 = new Label();
            pictureBox2 = new PictureBox();
            ((ISupportInitialize)PBLogo).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // button2
            // 
            res.ApplyResources(button2, "button2");
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // F00BCancel
            // 
            res.ApplyResources(F00BCancel, "F00BCancel");
            F00BCancel.Name = "F00BCancel";
            F00BCancel.UseVisualStyleBackColor = true;
            F00BCancel.Click += F00BCancel_Click;
            // 
            // F00BNext
            // 
            res.ApplyResources(F00BNext, "F00BNext");
            F00BNext.Name = "F00BNext";
            F00BNext.UseVisualStyleBackColor = true;
            F00BNext.Click += F00BNext_Click;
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
            // label2
            // 
            res.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // pictureBox2
            // 
            res.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            // 
            // FITManAgentInstall04
            // 
            res.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label2);
            Controls.Add(LInfo);
            Controls.Add(PBLogo);
            Controls.Add(button2);
            Controls.Add(F00BCancel);
            Controls.Add(F00BNext);
            Controls.Add(pictureBox2);
            Name = "FITManAgentInstall04";
            FormClosed += FITManAgentInstall04_FormClosed;
            Shown += FITManAgentInstall04_Shown;
            ((ISupportInitialize)PBLogo).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
