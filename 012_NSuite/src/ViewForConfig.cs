/*
 * Builds a settings window with eight pages that share one work area. The toolbar picture buttons
 * and the public Open methods choose a page by bringing its panel to the front and assigning
 * CurrentButton, which makes the chosen button look pressed. Three editors (the general page, the
 * note vocabulary and the business SMS) report edits through ControlContentChange; that event and
 * CurrentButton decide whether Apply and Confirm are enabled. Edits are saved by Apply (current
 * page only), by Confirm (all three editors, then close), or after a prompt while closing. A
 * forced password change disables page navigation and ends the process on close, and the window
 * shows and hides along with the host form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Common.UI;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport;
using TemplateForm;
using NSuite.ProductManage;
using RalreRio;
using System.Diagnostics;
using NSuite.User;

namespace NSuite
{
    /// <summary>
    /// All page panels are docked to fill the same work area, so only the panel at the front of the
    /// z-order is visible. Every page switch is therefore a BringToFront call, paired with setting
    /// CurrentButton.
    /// </summary>
    public class ViewForConfig : ViewForOneStateBase
    {



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is created in InitializeComponent and passed to each
            // PictureButton constructor. It is disposed only when disposing is true, so a
            // finalizer run never touches managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose releases the form's child controls, including every page panel and
            // editor control.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForConfig));
            this.PanelWithFillStyleForClient = new ElraTra.Common.UI.PanelWithFillStyle();
            this.panelWithFillStyle4 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForWorkArea = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelForStep2 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep2 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep2 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupBossPhoneNumber = new NSuite.ControlForSetupBossPhoneNumber();
            this.PanelPrompFortStep2 = new System.Windows.Forms.Panel();
            this.PictureBoxPromptForStep2 = new System.Windows.Forms.PictureBox();
            this.LabelStep2Prompt1 = new System.Windows.Forms.Label();
            this.LabelStep2Prompt2 = new System.Windows.Forms.Label();
            this.PanelForStep5 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep5 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep5 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupHangupSMS1 = new NSuite.ControlForSetupHangupSMS();
            this.ButtonExForOpenHangupSMS = new RalreRio.ButtonEx();
            this.PanelPrompFortStep5 = new System.Windows.Forms.Panel();
            this.PictureBoxStateForStep5 = new System.Windows.Forms.PictureBox();
            this.PictureBoxInfoForStep5 = new System.Windows.Forms.PictureBox();
            this.PictureBoxPromptForStep5 = new System.Windows.Forms.PictureBox();
            this.LabelStep5ForPrompt1 = new System.Windows.Forms.Label();
            this.LabelStep5ForPrompt2 = new System.Windows.Forms.Label();
            this.PanelForNormal = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelWithFillStyle7 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForNormal = new NSuite.ControlForNormal();
            this.PanelForStep1 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep1 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep1 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForModifyPassword = new NSuite.ControlForModifyPassword();
            this.PanelPrompFortStep1 = new System.Windows.Forms.Panel();
            this.PictureBoxPromptForStep1 = new System.Windows.Forms.PictureBox();
            this.LabelStep1Prompt1 = new System.Windows.Forms.Label();
            this.LabelStep1Prompt2 = new System.Windows.Forms.Label();
            this.PanelForNote = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelWithFillStyle3 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.panelWithFillStyle6 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForVacabulary1 = new NSuite.ControlForVacabulary();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PanelForStep4 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep4 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep4 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupManagementSMS1 = new NSuite.ControlForSetupManagementSMS();
            this.PanelPrompFortStep4 = new System.Windows.Forms.Panel();
            this.PictureBoxStateForStep4 = new System.Windows.Forms.PictureBox();
            this.PictureBoxInfoForStep4 = new System.Windows.Forms.PictureBox();
            this.PictureBoxPromptForStep4 = new System.Windows.Forms.PictureBox();
            this.LabelStep4ForPrompt1 = new System.Windows.Forms.Label();
            this.LabelStep4ForPrompt2 = new System.Windows.Forms.Label();
            this.PanelForStep3 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep3 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep3 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupProductInfo1 = new NSuite.ControlForSetupProductInfo();
            this.PanelPrompFortStep3 = new System.Windows.Forms.Panel();
            this.PictureBoxPromptForStep3 = new System.Windows.Forms.PictureBox();
            this.LabelStep3Prompt1 = new System.Windows.Forms.Label();
            this.LabelStep3Prompt2 = new System.Windows.Forms.Label();
            this.PanelForContactGroup = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelWithFillStyle2 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.panelWithFillStyle5 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForLabel1 = new NSuite.ControlForContactGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForBottom = new ElraTra.Common.UI.PanelWithFillStyle();
            this.ButtonExForExit = new RalreRio.ButtonEx();
            this.ButtonExForApplication = new RalreRio.ButtonEx();
            this.ButtonExForConfirm = new RalreRio.ButtonEx();
            this.PanelWithFillStyleForTop = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PictureButtonForSetupBossPhoneNumber = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForSetupHangupSMS = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForSetupManagementSMS = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForSetupProductInfo = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForNote = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForContactGroup = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForModifyPassword = new TemplateForm.PictureButton(this.components);
            this.PictureButtonForNormal = new TemplateForm.PictureButton(this.components);
            this.PanelWithFillStyleForClient.SuspendLayout();
            this.panelWithFillStyle4.SuspendLayout();
            this.PanelWithFillStyleForWorkArea.SuspendLayout();
            this.PanelForStep2.SuspendLayout();
            this.PanelWorkAreaForStep2.SuspendLayout();
            this.PanelWithFillStyleContainerForStep2.SuspendLayout();
            this.PanelPrompFortStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep2)).BeginInit();
            this.PanelForStep5.SuspendLayout();
            this.PanelWorkAreaForStep5.SuspendLayout();
            this.PanelWithFillStyleContainerForStep5.SuspendLayout();
            this.PanelPrompFortStep5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep5)).BeginInit();
            this.PanelForNormal.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelWithFillStyle7.SuspendLayout();
            this.PanelForStep1.SuspendLayout();
            this.PanelWorkAreaForStep1.SuspendLayout();
            this.PanelWithFillStyleContainerForStep1.SuspendLayout();
            this.PanelPrompFortStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep1)).BeginInit();
            this.PanelForNote.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelWithFillStyle3.SuspendLayout();
            this.panelWithFillStyle6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.PanelForStep4.SuspendLayout();
            this.PanelWorkAreaForStep4.SuspendLayout();
            this.PanelWithFillStyleContainerForStep4.SuspendLayout();
            this.PanelPrompFortStep4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep4)).BeginInit();
            this.PanelForStep3.SuspendLayout();
            this.PanelWorkAreaForStep3.SuspendLayout();
            this.PanelWithFillStyleContainerForStep3.SuspendLayout();
            this.PanelPrompFortStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep3)).BeginInit();
            this.PanelForContactGroup.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelWithFillStyle2.SuspendLayout();
            this.panelWithFillStyle5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleForTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupBossPhoneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupHangupSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupManagementSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupProductInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForContactGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForModifyPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForNormal)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForClient.BasePosition = 1F;
            this.PanelWithFillStyleForClient.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleForClient.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleForClient.Controls.Add(this.panelWithFillStyle4);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForTop);
            this.PanelWithFillStyleForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForClient.IsActiveExtProperty = true;
            this.PanelWithFillStyleForClient.Location = new System.Drawing.Point(1, 22);
            this.PanelWithFillStyleForClient.Name = "PanelWithFillStyleForClient";
            this.PanelWithFillStyleForClient.Padding = new System.Windows.Forms.Padding(1, 0, 1, 4);
            this.PanelWithFillStyleForClient.Radius = 0;
            this.PanelWithFillStyleForClient.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(772, 550);
            this.PanelWithFillStyleForClient.TabIndex = 1;
            // 
            // panelWithFillStyle4
            // 
            this.panelWithFillStyle4.BackColor = System.Drawing.Color.Transparent;
            this.panelWithFillStyle4.BasePosition = 1F;
            this.panelWithFillStyle4.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("panelWithFillStyle4.ColorStructFor4LevelLinearGradient")));
            this.panelWithFillStyle4.Controls.Add(this.PanelWithFillStyleForWorkArea);
            this.panelWithFillStyle4.Controls.Add(this.PanelWithFillStyleForBottom);
            this.panelWithFillStyle4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithFillStyle4.IsActiveExtProperty = true;
            this.panelWithFillStyle4.Location = new System.Drawing.Point(1, 71);
            this.panelWithFillStyle4.Name = "panelWithFillStyle4";
            this.panelWithFillStyle4.Padding = new System.Windows.Forms.Padding(6, 0, 5, 0);
            this.panelWithFillStyle4.Radius = 0;
            this.panelWithFillStyle4.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.panelWithFillStyle4.Size = new System.Drawing.Size(770, 475);
            this.panelWithFillStyle4.TabIndex = 9;
            // 
            // PanelWithFillStyleForWorkArea
            // 
            this.PanelWithFillStyleForWorkArea.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForWorkArea.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleForWorkArea.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep5);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep2);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForNormal);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep1);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForNote);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep4);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep3);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForContactGroup);
            this.PanelWithFillStyleForWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForWorkArea.Location = new System.Drawing.Point(6, 0);
            this.PanelWithFillStyleForWorkArea.Name = "PanelWithFillStyleForWorkArea";
            this.PanelWithFillStyleForWorkArea.Radius = 0;
            this.PanelWithFillStyleForWorkArea.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForWorkArea.Size = new System.Drawing.Size(759, 433);
            this.PanelWithFillStyleForWorkArea.TabIndex = 2;
            // 
            // PanelForStep2
            // 
            this.PanelForStep2.Controls.Add(this.PanelWorkAreaForStep2);
            this.PanelForStep2.Controls.Add(this.PanelPrompFortStep2);
            this.PanelForStep2.Location = new System.Drawing.Point(50, 272);
            this.PanelForStep2.Name = "PanelForStep2";
            this.PanelForStep2.Size = new System.Drawing.Size(760, 498);
            this.PanelForStep2.TabIndex = 1;
            // 
            // PanelWorkAreaForStep2
            // 
            this.PanelWorkAreaForStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep2.Controls.Add(this.PanelWithFillStyleContainerForStep2);
            this.PanelWorkAreaForStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep2.Location = new System.Drawing.Point(0, 81);
            this.PanelWorkAreaForStep2.Name = "PanelWorkAreaForStep2";
            this.PanelWorkAreaForStep2.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep2.Size = new System.Drawing.Size(760, 417);
            this.PanelWorkAreaForStep2.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep2
            // 
            this.PanelWithFillStyleContainerForStep2.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep2.BasePosition = 1F;
            this.PanelWithFillStyleContainerForStep2.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleContainerForStep2.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleContainerForStep2.Controls.Add(this.controlForSetupBossPhoneNumber);
            this.PanelWithFillStyleContainerForStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep2.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep2.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep2.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep2.Name = "PanelWithFillStyleContainerForStep2";
            this.PanelWithFillStyleContainerForStep2.Radius = 12;
            this.PanelWithFillStyleContainerForStep2.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.PanelWithFillStyleContainerForStep2.Size = new System.Drawing.Size(750, 407);
            this.PanelWithFillStyleContainerForStep2.TabIndex = 4;
            // 
            // controlForSetupBossPhoneNumber
            // 
            this.controlForSetupBossPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.controlForSetupBossPhoneNumber.BossPhoneNumber = "";
            this.controlForSetupBossPhoneNumber.BossPhoneNumberInitPassword = "";
            this.controlForSetupBossPhoneNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupBossPhoneNumber.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupBossPhoneNumber.Name = "controlForSetupBossPhoneNumber";
            this.controlForSetupBossPhoneNumber.Size = new System.Drawing.Size(750, 407);
            this.controlForSetupBossPhoneNumber.TabIndex = 0;
            // 
            // PanelPrompFortStep2
            // 
            this.PanelPrompFortStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep2.Controls.Add(this.PictureBoxPromptForStep2);
            this.PanelPrompFortStep2.Controls.Add(this.LabelStep2Prompt1);
            this.PanelPrompFortStep2.Controls.Add(this.LabelStep2Prompt2);
            this.PanelPrompFortStep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep2.Location = new System.Drawing.Point(0, 0);
            this.PanelPrompFortStep2.Name = "PanelPrompFortStep2";
            this.PanelPrompFortStep2.Size = new System.Drawing.Size(760, 81);
            this.PanelPrompFortStep2.TabIndex = 1;
            // 
            // PictureBoxPromptForStep2
            // 
            this.PictureBoxPromptForStep2.Image = global::NSuite.Properties.Resources.KD_InformAera_Step2;
            this.PictureBoxPromptForStep2.Location = new System.Drawing.Point(56, 8);
            this.PictureBoxPromptForStep2.Name = "PictureBoxPromptForStep2";
            this.PictureBoxPromptForStep2.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep2.TabIndex = 1;
            this.PictureBoxPromptForStep2.TabStop = false;
            // 
            // LabelStep2Prompt1
            // 
            this.LabelStep2Prompt1.AutoSize = true;
            this.LabelStep2Prompt1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStep2Prompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep2Prompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep2Prompt1.Name = "LabelStep2Prompt1";
            this.LabelStep2Prompt1.Size = new System.Drawing.Size(278, 26);
            this.LabelStep2Prompt1.TabIndex = 4;
            this.LabelStep2Prompt1.Text = "设置老板号码，确保数据安全！";
            // 
            // LabelStep2Prompt2
            // 
            this.LabelStep2Prompt2.AutoSize = true;
            this.LabelStep2Prompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep2Prompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep2Prompt2.Location = new System.Drawing.Point(123, 44);
            this.LabelStep2Prompt2.Name = "LabelStep2Prompt2";
            this.LabelStep2Prompt2.Size = new System.Drawing.Size(514, 26);
            this.LabelStep2Prompt2.TabIndex = 3;
            this.LabelStep2Prompt2.Text = "老板号码可用于找回登录密码、接收密码修改通知、导出联系人时的短信确认。\r\n也可通过将多个旺铺助手帐号（电话）的老板号码设为同一号码，轻松共享多用" +
                "户数据。";
            // 
            // PanelForStep5
            // 
            this.PanelForStep5.Controls.Add(this.PanelWorkAreaForStep5);
            this.PanelForStep5.Controls.Add(this.PanelPrompFortStep5);
            this.PanelForStep5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForStep5.Location = new System.Drawing.Point(0, 0);
            this.PanelForStep5.Name = "PanelForStep5";
            this.PanelForStep5.Size = new System.Drawing.Size(759, 433);
            this.PanelForStep5.TabIndex = 4;
            // 
            // PanelWorkAreaForStep5
            // 
            this.PanelWorkAreaForStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep5.Controls.Add(this.PanelWithFillStyleContainerForStep5);
            this.PanelWorkAreaForStep5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep5.Location = new System.Drawing.Point(0, 81);
            this.PanelWorkAreaForStep5.Name = "PanelWorkAreaForStep5";
            this.PanelWorkAreaForStep5.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep5.Size = new System.Drawing.Size(759, 352);
            this.PanelWorkAreaForStep5.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep5
            // 
            this.PanelWithFillStyleContainerForStep5.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep5.BasePosition = 1F;
            this.PanelWithFillStyleContainerForStep5.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleContainerForStep5.ColorStructFor4LevelLinearGradient")));
            // The portal button goes in front of the fill-docked page, in its free top-right corner.
            this.PanelWithFillStyleContainerForStep5.Controls.Add(this.ButtonExForOpenHangupSMS);
            this.PanelWithFillStyleContainerForStep5.Controls.Add(this.controlForSetupHangupSMS1);
            this.PanelWithFillStyleContainerForStep5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep5.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep5.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep5.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep5.Name = "PanelWithFillStyleContainerForStep5";
            this.PanelWithFillStyleContainerForStep5.Radius = 12;
            this.PanelWithFillStyleContainerForStep5.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.PanelWithFillStyleContainerForStep5.Size = new System.Drawing.Size(749, 342);
            this.PanelWithFillStyleContainerForStep5.TabIndex = 4;
            // 
            // controlForSetupHangupSMS1
            // 
            this.controlForSetupHangupSMS1.BackColor = System.Drawing.Color.Transparent;
            this.controlForSetupHangupSMS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupHangupSMS1.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupHangupSMS1.Name = "controlForSetupHangupSMS1";
            this.controlForSetupHangupSMS1.Size = new System.Drawing.Size(749, 342);
            this.controlForSetupHangupSMS1.TabIndex = 0;
            // 
            // ButtonExForOpenHangupSMS
            // 
            this.ButtonExForOpenHangupSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExForOpenHangupSMS.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForOpenHangupSMS.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(190)))), ((int)(((byte)(241)))));
            this.ButtonExForOpenHangupSMS.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(101)))), ((int)(((byte)(143)))));
            this.ButtonExForOpenHangupSMS.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(174)))), ((int)(((byte)(232)))));
            this.ButtonExForOpenHangupSMS.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(128)))), ((int)(((byte)(219)))));
            this.ButtonExForOpenHangupSMS.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.ButtonExForOpenHangupSMS.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(139)))), ((int)(((byte)(229)))));
            this.ButtonExForOpenHangupSMS.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(155)))), ((int)(((byte)(229)))));
            this.ButtonExForOpenHangupSMS.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(105)))), ((int)(((byte)(124)))));
            this.ButtonExForOpenHangupSMS.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(126)))), ((int)(((byte)(219)))));
            this.ButtonExForOpenHangupSMS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForOpenHangupSMS.ForeColor = System.Drawing.Color.White;
            this.ButtonExForOpenHangupSMS.IsGlassEffect = false;
            this.ButtonExForOpenHangupSMS.Location = new System.Drawing.Point(531, 5);
            this.ButtonExForOpenHangupSMS.Name = "ButtonExForOpenHangupSMS";
            this.ButtonExForOpenHangupSMS.Size = new System.Drawing.Size(208, 27);
            this.ButtonExForOpenHangupSMS.TabIndex = 13;
            this.ButtonExForOpenHangupSMS.Text = "挂机短信管理";
            this.ButtonExForOpenHangupSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForOpenHangupSMS.UseVisualStyleBackColor = true;
            this.ButtonExForOpenHangupSMS.Click += new System.EventHandler(this.ButtonExForOpenHangupSMS_Click);
            // 
            // PanelPrompFortStep5
            // 
            this.PanelPrompFortStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep5.Controls.Add(this.PictureBoxStateForStep5);
            this.PanelPrompFortStep5.Controls.Add(this.PictureBoxInfoForStep5);
            this.PanelPrompFortStep5.Controls.Add(this.PictureBoxPromptForStep5);
            this.PanelPrompFortStep5.Controls.Add(this.LabelStep5ForPrompt1);
            this.PanelPrompFortStep5.Controls.Add(this.LabelStep5ForPrompt2);
            this.PanelPrompFortStep5.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep5.Location = new System.Drawing.Point(0, 0);
            this.PanelPrompFortStep5.Name = "PanelPrompFortStep5";
            this.PanelPrompFortStep5.Size = new System.Drawing.Size(759, 81);
            this.PanelPrompFortStep5.TabIndex = 1;
            // 
            // PictureBoxStateForStep5
            // 
            this.PictureBoxStateForStep5.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Hover;
            this.PictureBoxStateForStep5.Location = new System.Drawing.Point(661, 8);
            this.PictureBoxStateForStep5.Name = "PictureBoxStateForStep5";
            this.PictureBoxStateForStep5.Size = new System.Drawing.Size(84, 26);
            this.PictureBoxStateForStep5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxStateForStep5.TabIndex = 13;
            this.PictureBoxStateForStep5.TabStop = false;
            this.PictureBoxStateForStep5.Visible = false;
            // 
            // PictureBoxInfoForStep5
            // 
            this.PictureBoxInfoForStep5.Image = global::NSuite.Properties.Resources.温馨提示__2_;
            this.PictureBoxInfoForStep5.Location = new System.Drawing.Point(123, 49);
            this.PictureBoxInfoForStep5.Name = "PictureBoxInfoForStep5";
            this.PictureBoxInfoForStep5.Size = new System.Drawing.Size(21, 21);
            this.PictureBoxInfoForStep5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxInfoForStep5.TabIndex = 12;
            this.PictureBoxInfoForStep5.TabStop = false;
            // 
            // PictureBoxPromptForStep5
            // 
            this.PictureBoxPromptForStep5.Image = global::NSuite.Properties.Resources.KD_InformAera_Step5;
            this.PictureBoxPromptForStep5.Location = new System.Drawing.Point(56, 8);
            this.PictureBoxPromptForStep5.Name = "PictureBoxPromptForStep5";
            this.PictureBoxPromptForStep5.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxPromptForStep5.TabIndex = 11;
            this.PictureBoxPromptForStep5.TabStop = false;
            // 
            // LabelStep5ForPrompt1
            // 
            this.LabelStep5ForPrompt1.AutoSize = true;
            this.LabelStep5ForPrompt1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStep5ForPrompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep5ForPrompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep5ForPrompt1.Name = "LabelStep5ForPrompt1";
            this.LabelStep5ForPrompt1.Size = new System.Drawing.Size(316, 26);
            this.LabelStep5ForPrompt1.TabIndex = 9;
            this.LabelStep5ForPrompt1.Text = "设置通话后短信策略，营销精准及时";
            // 
            // LabelStep5ForPrompt2
            // 
            this.LabelStep5ForPrompt2.AutoSize = true;
            this.LabelStep5ForPrompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep5ForPrompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep5ForPrompt2.Location = new System.Drawing.Point(148, 44);
            this.LabelStep5ForPrompt2.Name = "LabelStep5ForPrompt2";
            this.LabelStep5ForPrompt2.Size = new System.Drawing.Size(540, 26);
            this.LabelStep5ForPrompt2.TabIndex = 10;
            this.LabelStep5ForPrompt2.Text = "温馨提示：挂机短信、经营短信、普通短信等的短信合计发送条数，\r\n小于等于产品套餐赠送短信条数时" +
                "免费；超出套餐赠送短信条数后，按照标准资费收取费用。";
            // 
            // PanelForNormal
            // 
            this.PanelForNormal.Controls.Add(this.panel2);
            this.PanelForNormal.Location = new System.Drawing.Point(27, 209);
            this.PanelForNormal.Name = "PanelForNormal";
            this.PanelForNormal.Size = new System.Drawing.Size(759, 433);
            this.PanelForNormal.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel2.Controls.Add(this.panelWithFillStyle7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(759, 433);
            this.panel2.TabIndex = 2;
            // 
            // panelWithFillStyle7
            // 
            this.panelWithFillStyle7.BackColor = System.Drawing.Color.Transparent;
            this.panelWithFillStyle7.BasePosition = 1F;
            this.panelWithFillStyle7.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("panelWithFillStyle7.ColorStructFor4LevelLinearGradient")));
            this.panelWithFillStyle7.Controls.Add(this.controlForNormal);
            this.panelWithFillStyle7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithFillStyle7.IsActiveExtProperty = true;
            this.panelWithFillStyle7.IsDrawBorder = true;
            this.panelWithFillStyle7.Location = new System.Drawing.Point(5, 5);
            this.panelWithFillStyle7.Name = "panelWithFillStyle7";
            this.panelWithFillStyle7.Radius = 12;
            this.panelWithFillStyle7.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.panelWithFillStyle7.Size = new System.Drawing.Size(749, 423);
            this.panelWithFillStyle7.TabIndex = 5;
            // 
            // controlForNormal
            // 
            this.controlForNormal.BackColor = System.Drawing.Color.Transparent;
            this.controlForNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForNormal.Location = new System.Drawing.Point(0, 0);
            this.controlForNormal.Name = "controlForNormal";
            this.controlForNormal.Size = new System.Drawing.Size(749, 423);
            this.controlForNormal.TabIndex = 0;
            // 
            // PanelForStep1
            // 
            this.PanelForStep1.Controls.Add(this.PanelWorkAreaForStep1);
            this.PanelForStep1.Controls.Add(this.PanelPrompFortStep1);
            this.PanelForStep1.Location = new System.Drawing.Point(3, 324);
            this.PanelForStep1.Name = "PanelForStep1";
            this.PanelForStep1.Size = new System.Drawing.Size(760, 498);
            this.PanelForStep1.TabIndex = 0;
            // 
            // PanelWorkAreaForStep1
            // 
            this.PanelWorkAreaForStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep1.Controls.Add(this.PanelWithFillStyleContainerForStep1);
            this.PanelWorkAreaForStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep1.Location = new System.Drawing.Point(0, 81);
            this.PanelWorkAreaForStep1.Name = "PanelWorkAreaForStep1";
            this.PanelWorkAreaForStep1.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep1.Size = new System.Drawing.Size(760, 417);
            this.PanelWorkAreaForStep1.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep1
            // 
            this.PanelWithFillStyleContainerForStep1.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep1.BasePosition = 1F;
            this.PanelWithFillStyleContainerForStep1.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleContainerForStep1.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleContainerForStep1.Controls.Add(this.controlForModifyPassword);
            this.PanelWithFillStyleContainerForStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep1.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep1.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep1.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep1.Name = "PanelWithFillStyleContainerForStep1";
            this.PanelWithFillStyleContainerForStep1.Radius = 12;
            this.PanelWithFillStyleContainerForStep1.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.PanelWithFillStyleContainerForStep1.Size = new System.Drawing.Size(750, 407);
            this.PanelWithFillStyleContainerForStep1.TabIndex = 2;
            // 
            // controlForModifyPassword
            // 
            this.controlForModifyPassword.BackColor = System.Drawing.Color.Transparent;
            this.controlForModifyPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForModifyPassword.Location = new System.Drawing.Point(0, 0);
            this.controlForModifyPassword.Name = "controlForModifyPassword";
            this.controlForModifyPassword.Size = new System.Drawing.Size(750, 407);
            this.controlForModifyPassword.TabIndex = 0;
            // 
            // PanelPrompFortStep1
            // 
            this.PanelPrompFortStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep1.Controls.Add(this.PictureBoxPromptForStep1);
            this.PanelPrompFortStep1.Controls.Add(this.LabelStep1Prompt1);
            this.PanelPrompFortStep1.Controls.Add(this.LabelStep1Prompt2);
            this.PanelPrompFortStep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep1.Location = new System.Drawing.Point(0, 0);
            this.PanelPrompFortStep1.Name = "PanelPrompFortStep1";
            this.PanelPrompFortStep1.Size = new System.Drawing.Size(760, 81);
            this.PanelPrompFortStep1.TabIndex = 1;
            // 
            // PictureBoxPromptForStep1
            // 
            this.PictureBoxPromptForStep1.Image = global::NSuite.Properties.Resources.KD_InformAera_Step1;
            this.PictureBoxPromptForStep1.Location = new System.Drawing.Point(56, 8);
            this.PictureBoxPromptForStep1.Name = "PictureBoxPromptForStep1";
            this.PictureBoxPromptForStep1.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep1.TabIndex = 0;
            this.PictureBoxPromptForStep1.TabStop = false;
            // 
            // LabelStep1Prompt1
            // 
            this.LabelStep1Prompt1.AutoSize = true;
            this.LabelStep1Prompt1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStep1Prompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep1Prompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep1Prompt1.Name = "LabelStep1Prompt1";
            this.LabelStep1Prompt1.Size = new System.Drawing.Size(297, 26);
            this.LabelStep1Prompt1.TabIndex = 1;
            this.LabelStep1Prompt1.Text = "请妥善保管密码，确保数据安全！";
            // 
            // LabelStep1Prompt2
            // 
            this.LabelStep1Prompt2.AutoSize = true;
            this.LabelStep1Prompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep1Prompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep1Prompt2.Location = new System.Drawing.Point(123, 57);
            this.LabelStep1Prompt2.Name = "LabelStep1Prompt2";
            this.LabelStep1Prompt2.Size = new System.Drawing.Size(560, 13);
            this.LabelStep1Prompt2.TabIndex = 2;
            this.LabelStep1Prompt2.Text = "为确保您的业务数据安全，建议您设置既包含英文字母也包含数字、长度不小于6位的登录密码。";
            // 
            // PanelForNote
            // 
            this.PanelForNote.Controls.Add(this.panel4);
            this.PanelForNote.Location = new System.Drawing.Point(328, 36);
            this.PanelForNote.Name = "PanelForNote";
            this.PanelForNote.Size = new System.Drawing.Size(760, 433);
            this.PanelForNote.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel4.Controls.Add(this.panelWithFillStyle3);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(760, 433);
            this.panel4.TabIndex = 2;
            // 
            // panelWithFillStyle3
            // 
            this.panelWithFillStyle3.BackColor = System.Drawing.Color.Transparent;
            this.panelWithFillStyle3.BasePosition = 1F;
            this.panelWithFillStyle3.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("panelWithFillStyle3.ColorStructFor4LevelLinearGradient")));
            this.panelWithFillStyle3.Controls.Add(this.panelWithFillStyle6);
            this.panelWithFillStyle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithFillStyle3.IsActiveExtProperty = true;
            this.panelWithFillStyle3.IsDrawBorder = true;
            this.panelWithFillStyle3.Location = new System.Drawing.Point(0, 81);
            this.panelWithFillStyle3.Name = "panelWithFillStyle3";
            this.panelWithFillStyle3.Padding = new System.Windows.Forms.Padding(5);
            this.panelWithFillStyle3.Radius = 12;
            this.panelWithFillStyle3.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.panelWithFillStyle3.Size = new System.Drawing.Size(760, 352);
            this.panelWithFillStyle3.TabIndex = 2;
            // 
            // panelWithFillStyle6
            // 
            this.panelWithFillStyle6.BackColor = System.Drawing.Color.Transparent;
            this.panelWithFillStyle6.BasePosition = 1F;
            this.panelWithFillStyle6.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("panelWithFillStyle6.ColorStructFor4LevelLinearGradient")));
            this.panelWithFillStyle6.Controls.Add(this.controlForVacabulary1);
            this.panelWithFillStyle6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithFillStyle6.IsActiveExtProperty = true;
            this.panelWithFillStyle6.IsDrawBorder = true;
            this.panelWithFillStyle6.Location = new System.Drawing.Point(5, 5);
            this.panelWithFillStyle6.Name = "panelWithFillStyle6";
            this.panelWithFillStyle6.Radius = 12;
            this.panelWithFillStyle6.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.panelWithFillStyle6.Size = new System.Drawing.Size(750, 342);
            this.panelWithFillStyle6.TabIndex = 5;
            // 
            // controlForVacabulary1
            // 
            this.controlForVacabulary1.BackColor = System.Drawing.Color.Transparent;
            this.controlForVacabulary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForVacabulary1.Location = new System.Drawing.Point(0, 0);
            this.controlForVacabulary1.Name = "controlForVacabulary1";
            this.controlForVacabulary1.Size = new System.Drawing.Size(750, 342);
            this.controlForVacabulary1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.panel5.Controls.Add(this.pictureBox2);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(760, 81);
            this.panel5.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(56, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(62, 62);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(123, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(316, 26);
            this.label3.TabIndex = 10;
            this.label3.Text = "设置便笺常用词，便于提高操作效率";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.label4.Location = new System.Drawing.Point(123, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(631, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "设置合理、最常用的便笺常用词后，您在可在来电弹屏中录入便笺时，直接选择常用词输入，提高操作\r\n效率。";
            // 
            // PanelForStep4
            // 
            this.PanelForStep4.Controls.Add(this.PanelWorkAreaForStep4);
            this.PanelForStep4.Controls.Add(this.PanelPrompFortStep4);
            this.PanelForStep4.Location = new System.Drawing.Point(141, 172);
            this.PanelForStep4.Name = "PanelForStep4";
            this.PanelForStep4.Size = new System.Drawing.Size(759, 433);
            this.PanelForStep4.TabIndex = 3;
            // 
            // PanelWorkAreaForStep4
            // 
            this.PanelWorkAreaForStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep4.Controls.Add(this.PanelWithFillStyleContainerForStep4);
            this.PanelWorkAreaForStep4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep4.Location = new System.Drawing.Point(0, 81);
            this.PanelWorkAreaForStep4.Name = "PanelWorkAreaForStep4";
            this.PanelWorkAreaForStep4.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep4.Size = new System.Drawing.Size(759, 352);
            this.PanelWorkAreaForStep4.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep4
            // 
            this.PanelWithFillStyleContainerForStep4.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep4.BasePosition = 1F;
            this.PanelWithFillStyleContainerForStep4.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleContainerForStep4.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleContainerForStep4.Controls.Add(this.controlForSetupManagementSMS1);
            this.PanelWithFillStyleContainerForStep4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep4.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep4.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep4.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep4.Name = "PanelWithFillStyleContainerForStep4";
            this.PanelWithFillStyleContainerForStep4.Radius = 12;
            this.PanelWithFillStyleContainerForStep4.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.PanelWithFillStyleContainerForStep4.Size = new System.Drawing.Size(749, 342);
            this.PanelWithFillStyleContainerForStep4.TabIndex = 4;
            // 
            // controlForSetupManagementSMS1
            // 
            this.controlForSetupManagementSMS1.BackColor = System.Drawing.Color.Transparent;
            this.controlForSetupManagementSMS1.BossSmsItem = ((NSuite.BossSmsItem)(resources.GetObject("controlForSetupManagementSMS1.BossSmsItem")));
            this.controlForSetupManagementSMS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupManagementSMS1.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupManagementSMS1.ManagementSMSEnabled = false;
            this.controlForSetupManagementSMS1.Name = "controlForSetupManagementSMS1";
            this.controlForSetupManagementSMS1.Size = new System.Drawing.Size(749, 342);
            this.controlForSetupManagementSMS1.TabIndex = 0;
            // 
            // PanelPrompFortStep4
            // 
            this.PanelPrompFortStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep4.Controls.Add(this.PictureBoxStateForStep4);
            this.PanelPrompFortStep4.Controls.Add(this.PictureBoxInfoForStep4);
            this.PanelPrompFortStep4.Controls.Add(this.PictureBoxPromptForStep4);
            this.PanelPrompFortStep4.Controls.Add(this.LabelStep4ForPrompt1);
            this.PanelPrompFortStep4.Controls.Add(this.LabelStep4ForPrompt2);
            this.PanelPrompFortStep4.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep4.Location = new System.Drawing.Point(0, 0);
            this.PanelPrompFortStep4.Name = "PanelPrompFortStep4";
            this.PanelPrompFortStep4.Size = new System.Drawing.Size(759, 81);
            this.PanelPrompFortStep4.TabIndex = 1;
            // 
            // PictureBoxStateForStep4
            // 
            this.PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Hover;
            this.PictureBoxStateForStep4.Location = new System.Drawing.Point(661, 8);
            this.PictureBoxStateForStep4.Name = "PictureBoxStateForStep4";
            this.PictureBoxStateForStep4.Size = new System.Drawing.Size(84, 26);
            this.PictureBoxStateForStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxStateForStep4.TabIndex = 10;
            this.PictureBoxStateForStep4.TabStop = false;
            this.PictureBoxStateForStep4.MouseLeave += new System.EventHandler(this.PictureBoxStateForStep4_MouseLeave);
            this.PictureBoxStateForStep4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBoxStateForStep4_MouseClick);
            this.PictureBoxStateForStep4.MouseEnter += new System.EventHandler(this.PictureBoxStateForStep4_MouseEnter);
            // 
            // PictureBoxInfoForStep4
            // 
            this.PictureBoxInfoForStep4.Image = global::NSuite.Properties.Resources.温馨提示__2_;
            this.PictureBoxInfoForStep4.Location = new System.Drawing.Point(123, 49);
            this.PictureBoxInfoForStep4.Name = "PictureBoxInfoForStep4";
            this.PictureBoxInfoForStep4.Size = new System.Drawing.Size(21, 21);
            this.PictureBoxInfoForStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxInfoForStep4.TabIndex = 9;
            this.PictureBoxInfoForStep4.TabStop = false;
            // 
            // PictureBoxPromptForStep4
            // 
            this.PictureBoxPromptForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Step4;
            this.PictureBoxPromptForStep4.Location = new System.Drawing.Point(56, 8);
            this.PictureBoxPromptForStep4.Name = "PictureBoxPromptForStep4";
            this.PictureBoxPromptForStep4.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep4.TabIndex = 1;
            this.PictureBoxPromptForStep4.TabStop = false;
            // 
            // LabelStep4ForPrompt1
            // 
            this.LabelStep4ForPrompt1.AutoSize = true;
            this.LabelStep4ForPrompt1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStep4ForPrompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep4ForPrompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep4ForPrompt1.Name = "LabelStep4ForPrompt1";
            this.LabelStep4ForPrompt1.Size = new System.Drawing.Size(316, 26);
            this.LabelStep4ForPrompt1.TabIndex = 8;
            this.LabelStep4ForPrompt1.Text = "设置经营短信，业务信息尽在掌控！";
            // 
            // LabelStep4ForPrompt2
            // 
            this.LabelStep4ForPrompt2.AutoSize = true;
            this.LabelStep4ForPrompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep4ForPrompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep4ForPrompt2.Location = new System.Drawing.Point(148, 44);
            this.LabelStep4ForPrompt2.Name = "LabelStep4ForPrompt2";
            this.LabelStep4ForPrompt2.Size = new System.Drawing.Size(540, 26);
            this.LabelStep4ForPrompt2.TabIndex = 7;
            this.LabelStep4ForPrompt2.Text = "温馨提示：经营短信、挂机短信、普通短信等的短信合计发送条数，\r\n小于等于产品套餐赠送短信条数时" +
                "免费；超出套餐赠送短信条数后，按照标准资费收取费用。\r\n";
            // 
            // PanelForStep3
            // 
            this.PanelForStep3.Controls.Add(this.PanelWorkAreaForStep3);
            this.PanelForStep3.Controls.Add(this.PanelPrompFortStep3);
            this.PanelForStep3.Location = new System.Drawing.Point(106, 230);
            this.PanelForStep3.Name = "PanelForStep3";
            this.PanelForStep3.Size = new System.Drawing.Size(843, 514);
            this.PanelForStep3.TabIndex = 2;
            // 
            // PanelWorkAreaForStep3
            // 
            this.PanelWorkAreaForStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep3.Controls.Add(this.PanelWithFillStyleContainerForStep3);
            this.PanelWorkAreaForStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep3.Location = new System.Drawing.Point(0, 81);
            this.PanelWorkAreaForStep3.Name = "PanelWorkAreaForStep3";
            this.PanelWorkAreaForStep3.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep3.Size = new System.Drawing.Size(843, 433);
            this.PanelWorkAreaForStep3.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep3
            // 
            this.PanelWithFillStyleContainerForStep3.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep3.BasePosition = 1F;
            this.PanelWithFillStyleContainerForStep3.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleContainerForStep3.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleContainerForStep3.Controls.Add(this.controlForSetupProductInfo1);
            this.PanelWithFillStyleContainerForStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep3.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep3.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep3.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep3.Name = "PanelWithFillStyleContainerForStep3";
            this.PanelWithFillStyleContainerForStep3.Radius = 12;
            this.PanelWithFillStyleContainerForStep3.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.PanelWithFillStyleContainerForStep3.Size = new System.Drawing.Size(833, 423);
            this.PanelWithFillStyleContainerForStep3.TabIndex = 4;
            // 
            // controlForSetupProductInfo1
            // 
            this.controlForSetupProductInfo1.BackColor = System.Drawing.Color.Transparent;
            this.controlForSetupProductInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupProductInfo1.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupProductInfo1.Name = "controlForSetupProductInfo1";
            this.controlForSetupProductInfo1.Product = ((NSuite.ProductManage.Product)(resources.GetObject("controlForSetupProductInfo1.Product")));
            this.controlForSetupProductInfo1.Size = new System.Drawing.Size(833, 423);
            this.controlForSetupProductInfo1.TabIndex = 0;
            // 
            // PanelPrompFortStep3
            // 
            this.PanelPrompFortStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep3.Controls.Add(this.PictureBoxPromptForStep3);
            this.PanelPrompFortStep3.Controls.Add(this.LabelStep3Prompt1);
            this.PanelPrompFortStep3.Controls.Add(this.LabelStep3Prompt2);
            this.PanelPrompFortStep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep3.Location = new System.Drawing.Point(0, 0);
            this.PanelPrompFortStep3.Name = "PanelPrompFortStep3";
            this.PanelPrompFortStep3.Size = new System.Drawing.Size(843, 81);
            this.PanelPrompFortStep3.TabIndex = 1;
            // 
            // PictureBoxPromptForStep3
            // 
            this.PictureBoxPromptForStep3.Image = global::NSuite.Properties.Resources.KD_InformAera_Step3;
            this.PictureBoxPromptForStep3.Location = new System.Drawing.Point(56, 8);
            this.PictureBoxPromptForStep3.Name = "PictureBoxPromptForStep3";
            this.PictureBoxPromptForStep3.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep3.TabIndex = 1;
            this.PictureBoxPromptForStep3.TabStop = false;
            // 
            // LabelStep3Prompt1
            // 
            this.LabelStep3Prompt1.AutoSize = true;
            this.LabelStep3Prompt1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStep3Prompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep3Prompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep3Prompt1.Name = "LabelStep3Prompt1";
            this.LabelStep3Prompt1.Size = new System.Drawing.Size(335, 26);
            this.LabelStep3Prompt1.TabIndex = 6;
            this.LabelStep3Prompt1.Text = "配置产品信息，便于随时记录客户消费";
            // 
            // LabelStep3Prompt2
            // 
            this.LabelStep3Prompt2.AutoSize = true;
            this.LabelStep3Prompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep3Prompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep3Prompt2.Location = new System.Drawing.Point(123, 44);
            this.LabelStep3Prompt2.Name = "LabelStep3Prompt2";
            this.LabelStep3Prompt2.Size = new System.Drawing.Size(488, 26);
            this.LabelStep3Prompt2.TabIndex = 5;
            this.LabelStep3Prompt2.Text = "详实的产品信息，有助于快速建立客户的消费记录，方便以后分析客户的消费行为。\r\n通过产品的积分信息" +
                "，有利于今后开展积分回报活动，建立和客户之间的纽带。";
            // 
            // PanelForContactGroup
            // 
            this.PanelForContactGroup.Controls.Add(this.panel3);
            this.PanelForContactGroup.Location = new System.Drawing.Point(272, 90);
            this.PanelForContactGroup.Name = "PanelForContactGroup";
            this.PanelForContactGroup.Size = new System.Drawing.Size(760, 433);
            this.PanelForContactGroup.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel3.Controls.Add(this.panelWithFillStyle2);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 433);
            this.panel3.TabIndex = 2;
            // 
            // panelWithFillStyle2
            // 
            this.panelWithFillStyle2.BackColor = System.Drawing.Color.Transparent;
            this.panelWithFillStyle2.BasePosition = 1F;
            this.panelWithFillStyle2.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("panelWithFillStyle2.ColorStructFor4LevelLinearGradient")));
            this.panelWithFillStyle2.Controls.Add(this.panelWithFillStyle5);
            this.panelWithFillStyle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithFillStyle2.IsActiveExtProperty = true;
            this.panelWithFillStyle2.IsDrawBorder = true;
            this.panelWithFillStyle2.Location = new System.Drawing.Point(0, 81);
            this.panelWithFillStyle2.Name = "panelWithFillStyle2";
            this.panelWithFillStyle2.Padding = new System.Windows.Forms.Padding(5);
            this.panelWithFillStyle2.Radius = 12;
            this.panelWithFillStyle2.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.panelWithFillStyle2.Size = new System.Drawing.Size(760, 352);
            this.panelWithFillStyle2.TabIndex = 2;
            // 
            // panelWithFillStyle5
            // 
            this.panelWithFillStyle5.BackColor = System.Drawing.Color.Transparent;
            this.panelWithFillStyle5.BasePosition = 1F;
            this.panelWithFillStyle5.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("panelWithFillStyle5.ColorStructFor4LevelLinearGradient")));
            this.panelWithFillStyle5.Controls.Add(this.controlForLabel1);
            this.panelWithFillStyle5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithFillStyle5.IsActiveExtProperty = true;
            this.panelWithFillStyle5.IsDrawBorder = true;
            this.panelWithFillStyle5.Location = new System.Drawing.Point(5, 5);
            this.panelWithFillStyle5.Name = "panelWithFillStyle5";
            this.panelWithFillStyle5.Radius = 12;
            this.panelWithFillStyle5.RoundStyle = ElraTra.Common.UI.RoundStyleEx.Top;
            this.panelWithFillStyle5.Size = new System.Drawing.Size(750, 342);
            this.panelWithFillStyle5.TabIndex = 5;
            // 
            // controlForLabel1
            // 
            this.controlForLabel1.BackColor = System.Drawing.Color.Transparent;
            this.controlForLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForLabel1.Location = new System.Drawing.Point(0, 0);
            this.controlForLabel1.Name = "controlForLabel1";
            this.controlForLabel1.Size = new System.Drawing.Size(750, 342);
            this.controlForLabel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 81);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::NSuite.Properties.Resources.温馨提示__2_;
            this.pictureBox3.Location = new System.Drawing.Point(123, 49);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 21);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 11;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(56, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 62);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(123, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(316, 26);
            this.label1.TabIndex = 10;
            this.label1.Text = "设置联系人分组，有效管理客户资料";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.label2.Location = new System.Drawing.Point(148, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(501, 26);
            this.label2.TabIndex = 9;
            this.label2.Text = "建议将联系人划归至不同的分组中，便于按组查找和管理，也便于按组进行短信群发。\r\n温馨提示：一" +
                "个联系人可以属于多个联系人组哦。";
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForBottom.BasePosition = 1F;
            this.PanelWithFillStyleForBottom.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleForBottom.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForExit);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForApplication);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForConfirm);
            this.PanelWithFillStyleForBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelWithFillStyleForBottom.IsActiveExtProperty = true;
            this.PanelWithFillStyleForBottom.IsDrawBorder = true;
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(6, 433);
            this.PanelWithFillStyleForBottom.Name = "PanelWithFillStyleForBottom";
            this.PanelWithFillStyleForBottom.Radius = 0;
            this.PanelWithFillStyleForBottom.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(759, 42);
            this.PanelWithFillStyleForBottom.TabIndex = 7;
            // 
            // ButtonExForExit
            // 
            this.ButtonExForExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExForExit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForExit.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(190)))), ((int)(((byte)(241)))));
            this.ButtonExForExit.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(101)))), ((int)(((byte)(143)))));
            this.ButtonExForExit.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(174)))), ((int)(((byte)(232)))));
            this.ButtonExForExit.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(128)))), ((int)(((byte)(219)))));
            this.ButtonExForExit.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.ButtonExForExit.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(139)))), ((int)(((byte)(229)))));
            this.ButtonExForExit.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(155)))), ((int)(((byte)(229)))));
            this.ButtonExForExit.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(105)))), ((int)(((byte)(124)))));
            this.ButtonExForExit.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(126)))), ((int)(((byte)(219)))));
            this.ButtonExForExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForExit.ForeColor = System.Drawing.Color.White;
            this.ButtonExForExit.IsGlassEffect = false;
            this.ButtonExForExit.Location = new System.Drawing.Point(653, 9);
            this.ButtonExForExit.Name = "ButtonExForExit";
            this.ButtonExForExit.Size = new System.Drawing.Size(71, 27);
            this.ButtonExForExit.TabIndex = 12;
            this.ButtonExForExit.Text = "关 闭";
            this.ButtonExForExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForExit.UseVisualStyleBackColor = true;
            this.ButtonExForExit.Click += new System.EventHandler(this.ButtonExForExit_Click);
            // 
            // ButtonExForApplication
            // 
            this.ButtonExForApplication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExForApplication.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForApplication.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(190)))), ((int)(((byte)(241)))));
            this.ButtonExForApplication.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(101)))), ((int)(((byte)(143)))));
            this.ButtonExForApplication.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(174)))), ((int)(((byte)(232)))));
            this.ButtonExForApplication.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(128)))), ((int)(((byte)(219)))));
            this.ButtonExForApplication.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.ButtonExForApplication.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(139)))), ((int)(((byte)(229)))));
            this.ButtonExForApplication.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(155)))), ((int)(((byte)(229)))));
            this.ButtonExForApplication.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(105)))), ((int)(((byte)(124)))));
            this.ButtonExForApplication.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(126)))), ((int)(((byte)(219)))));
            this.ButtonExForApplication.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForApplication.ForeColor = System.Drawing.Color.White;
            this.ButtonExForApplication.IsGlassEffect = false;
            this.ButtonExForApplication.Location = new System.Drawing.Point(574, 9);
            this.ButtonExForApplication.Name = "ButtonExForApplication";
            this.ButtonExForApplication.Size = new System.Drawing.Size(71, 27);
            this.ButtonExForApplication.TabIndex = 11;
            this.ButtonExForApplication.Text = "应 用";
            this.ButtonExForApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForApplication.UseVisualStyleBackColor = true;
            this.ButtonExForApplication.Click += new System.EventHandler(this.ButtonExForApplication_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExForConfirm.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForConfirm.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(190)))), ((int)(((byte)(241)))));
            this.ButtonExForConfirm.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(101)))), ((int)(((byte)(143)))));
            this.ButtonExForConfirm.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(174)))), ((int)(((byte)(232)))));
            this.ButtonExForConfirm.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(128)))), ((int)(((byte)(219)))));
            this.ButtonExForConfirm.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.ButtonExForConfirm.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(139)))), ((int)(((byte)(229)))));
            this.ButtonExForConfirm.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(155)))), ((int)(((byte)(229)))));
            this.ButtonExForConfirm.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(105)))), ((int)(((byte)(124)))));
            this.ButtonExForConfirm.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(126)))), ((int)(((byte)(219)))));
            this.ButtonExForConfirm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForConfirm.ForeColor = System.Drawing.Color.White;
            this.ButtonExForConfirm.IsGlassEffect = false;
            this.ButtonExForConfirm.Location = new System.Drawing.Point(495, 9);
            this.ButtonExForConfirm.Name = "ButtonExForConfirm";
            this.ButtonExForConfirm.Size = new System.Drawing.Size(71, 27);
            this.ButtonExForConfirm.TabIndex = 10;
            this.ButtonExForConfirm.Text = "确 认";
            this.ButtonExForConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForConfirm.UseVisualStyleBackColor = true;
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelWithFillStyleForTop.BackgroundImage")));
            this.PanelWithFillStyleForTop.BasePosition = 1F;
            this.PanelWithFillStyleForTop.ColorStructFor4LevelLinearGradient = ((ElraTra.Common.UI.ColorStructFor4LevelLinearGradient)(resources.GetObject("PanelWithFillStyleForTop.ColorStructFor4LevelLinearGradient")));
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForSetupBossPhoneNumber);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForSetupHangupSMS);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForSetupManagementSMS);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForSetupProductInfo);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForNote);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForContactGroup);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForModifyPassword);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureButtonForNormal);
            this.PanelWithFillStyleForTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelWithFillStyleForTop.IsActiveExtProperty = true;
            this.PanelWithFillStyleForTop.Location = new System.Drawing.Point(1, 0);
            this.PanelWithFillStyleForTop.Name = "PanelWithFillStyleForTop";
            this.PanelWithFillStyleForTop.Radius = 0;
            this.PanelWithFillStyleForTop.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(770, 71);
            this.PanelWithFillStyleForTop.TabIndex = 6;
            // 
            // PictureButtonForSetupBossPhoneNumber
            // 
            this.PictureButtonForSetupBossPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForSetupBossPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForSetupBossPhoneNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForSetupBossPhoneNumber.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupBossPhoneNumber.Image")));
            this.PictureButtonForSetupBossPhoneNumber.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupBossPhoneNumber.ImageForDisable")));
            this.PictureButtonForSetupBossPhoneNumber.Location = new System.Drawing.Point(594, 0);
            this.PictureButtonForSetupBossPhoneNumber.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupBossPhoneNumber.MouseDownImage")));
            this.PictureButtonForSetupBossPhoneNumber.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupBossPhoneNumber.MouseEnterImage")));
            this.PictureButtonForSetupBossPhoneNumber.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupBossPhoneNumber.MouseLeaveImage")));
            this.PictureButtonForSetupBossPhoneNumber.Name = "PictureButtonForSetupBossPhoneNumber";
            this.PictureButtonForSetupBossPhoneNumber.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForSetupBossPhoneNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForSetupBossPhoneNumber.TabIndex = 43;
            this.PictureButtonForSetupBossPhoneNumber.TabStop = false;
            this.PictureButtonForSetupBossPhoneNumber.Click += new System.EventHandler(this.PictureButtonSetupBossPhoneNumber_Click);
            // 
            // PictureButtonForSetupHangupSMS
            // 
            this.PictureButtonForSetupHangupSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForSetupHangupSMS.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForSetupHangupSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForSetupHangupSMS.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupHangupSMS.Image")));
            this.PictureButtonForSetupHangupSMS.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupHangupSMS.ImageForDisable")));
            this.PictureButtonForSetupHangupSMS.Location = new System.Drawing.Point(511, 0);
            this.PictureButtonForSetupHangupSMS.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupHangupSMS.MouseDownImage")));
            this.PictureButtonForSetupHangupSMS.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupHangupSMS.MouseEnterImage")));
            this.PictureButtonForSetupHangupSMS.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupHangupSMS.MouseLeaveImage")));
            this.PictureButtonForSetupHangupSMS.Name = "PictureButtonForSetupHangupSMS";
            this.PictureButtonForSetupHangupSMS.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForSetupHangupSMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForSetupHangupSMS.TabIndex = 42;
            this.PictureButtonForSetupHangupSMS.TabStop = false;
            this.PictureButtonForSetupHangupSMS.Click += new System.EventHandler(this.PictureButtonForSetupHangupSMS_Click);
            // 
            // PictureButtonForSetupManagementSMS
            // 
            this.PictureButtonForSetupManagementSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForSetupManagementSMS.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForSetupManagementSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForSetupManagementSMS.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupManagementSMS.Image")));
            this.PictureButtonForSetupManagementSMS.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupManagementSMS.ImageForDisable")));
            this.PictureButtonForSetupManagementSMS.Location = new System.Drawing.Point(428, 0);
            this.PictureButtonForSetupManagementSMS.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupManagementSMS.MouseDownImage")));
            this.PictureButtonForSetupManagementSMS.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupManagementSMS.MouseEnterImage")));
            this.PictureButtonForSetupManagementSMS.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupManagementSMS.MouseLeaveImage")));
            this.PictureButtonForSetupManagementSMS.Name = "PictureButtonForSetupManagementSMS";
            this.PictureButtonForSetupManagementSMS.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForSetupManagementSMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForSetupManagementSMS.TabIndex = 41;
            this.PictureButtonForSetupManagementSMS.TabStop = false;
            this.PictureButtonForSetupManagementSMS.Click += new System.EventHandler(this.PictureButtonSetupManagementSMS_Click);
            // 
            // PictureButtonForSetupProductInfo
            // 
            this.PictureButtonForSetupProductInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForSetupProductInfo.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForSetupProductInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForSetupProductInfo.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupProductInfo.Image")));
            this.PictureButtonForSetupProductInfo.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupProductInfo.ImageForDisable")));
            this.PictureButtonForSetupProductInfo.Location = new System.Drawing.Point(345, 0);
            this.PictureButtonForSetupProductInfo.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupProductInfo.MouseDownImage")));
            this.PictureButtonForSetupProductInfo.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupProductInfo.MouseEnterImage")));
            this.PictureButtonForSetupProductInfo.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForSetupProductInfo.MouseLeaveImage")));
            this.PictureButtonForSetupProductInfo.Name = "PictureButtonForSetupProductInfo";
            this.PictureButtonForSetupProductInfo.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForSetupProductInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForSetupProductInfo.TabIndex = 40;
            this.PictureButtonForSetupProductInfo.TabStop = false;
            this.PictureButtonForSetupProductInfo.Click += new System.EventHandler(this.PictureButtonForSetupProductInfo_Click);
            // 
            // PictureButtonForNote
            // 
            this.PictureButtonForNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForNote.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForNote.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNote.Image")));
            this.PictureButtonForNote.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNote.ImageForDisable")));
            this.PictureButtonForNote.Location = new System.Drawing.Point(262, 0);
            this.PictureButtonForNote.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNote.MouseDownImage")));
            this.PictureButtonForNote.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNote.MouseEnterImage")));
            this.PictureButtonForNote.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNote.MouseLeaveImage")));
            this.PictureButtonForNote.Name = "PictureButtonForNote";
            this.PictureButtonForNote.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForNote.TabIndex = 39;
            this.PictureButtonForNote.TabStop = false;
            this.PictureButtonForNote.Click += new System.EventHandler(this.PictureButtonForNote_Click);
            // 
            // PictureButtonForContactGroup
            // 
            this.PictureButtonForContactGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForContactGroup.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForContactGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForContactGroup.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForContactGroup.Image")));
            this.PictureButtonForContactGroup.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForContactGroup.ImageForDisable")));
            this.PictureButtonForContactGroup.Location = new System.Drawing.Point(179, 0);
            this.PictureButtonForContactGroup.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForContactGroup.MouseDownImage")));
            this.PictureButtonForContactGroup.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForContactGroup.MouseEnterImage")));
            this.PictureButtonForContactGroup.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForContactGroup.MouseLeaveImage")));
            this.PictureButtonForContactGroup.Name = "PictureButtonForContactGroup";
            this.PictureButtonForContactGroup.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForContactGroup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForContactGroup.TabIndex = 38;
            this.PictureButtonForContactGroup.TabStop = false;
            this.PictureButtonForContactGroup.Click += new System.EventHandler(this.PictureButtonForContactGroup_Click);
            // 
            // PictureButtonForModifyPassword
            // 
            this.PictureButtonForModifyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForModifyPassword.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForModifyPassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForModifyPassword.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForModifyPassword.Image")));
            this.PictureButtonForModifyPassword.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForModifyPassword.ImageForDisable")));
            this.PictureButtonForModifyPassword.Location = new System.Drawing.Point(96, 0);
            this.PictureButtonForModifyPassword.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForModifyPassword.MouseDownImage")));
            this.PictureButtonForModifyPassword.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForModifyPassword.MouseEnterImage")));
            this.PictureButtonForModifyPassword.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForModifyPassword.MouseLeaveImage")));
            this.PictureButtonForModifyPassword.Name = "PictureButtonForModifyPassword";
            this.PictureButtonForModifyPassword.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForModifyPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForModifyPassword.TabIndex = 37;
            this.PictureButtonForModifyPassword.TabStop = false;
            this.PictureButtonForModifyPassword.Click += new System.EventHandler(this.PictureButtonForModifyPassword_Click);
            // 
            // PictureButtonForNormal
            // 
            this.PictureButtonForNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForNormal.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForNormal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForNormal.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNormal.Image")));
            this.PictureButtonForNormal.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNormal.ImageForDisable")));
            this.PictureButtonForNormal.Location = new System.Drawing.Point(13, 0);
            this.PictureButtonForNormal.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNormal.MouseDownImage")));
            this.PictureButtonForNormal.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNormal.MouseEnterImage")));
            this.PictureButtonForNormal.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForNormal.MouseLeaveImage")));
            this.PictureButtonForNormal.Name = "PictureButtonForNormal";
            this.PictureButtonForNormal.Size = new System.Drawing.Size(79, 68);
            this.PictureButtonForNormal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForNormal.TabIndex = 36;
            this.PictureButtonForNormal.TabStop = false;
            this.PictureButtonForNormal.Click += new System.EventHandler(this.PictureButtonForNormal_Click);
            // 
            // ViewForConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 573);
            this.Controls.Add(this.PanelWithFillStyleForClient);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewForConfig";
            this.Padding = new System.Windows.Forms.Padding(-2);
            this.Radius = 12;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.ViewForConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewForConfig_FormClosing);
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.panelWithFillStyle4.ResumeLayout(false);
            this.PanelWithFillStyleForWorkArea.ResumeLayout(false);
            this.PanelForStep2.ResumeLayout(false);
            this.PanelWorkAreaForStep2.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep2.ResumeLayout(false);
            this.PanelPrompFortStep2.ResumeLayout(false);
            this.PanelPrompFortStep2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep2)).EndInit();
            this.PanelForStep5.ResumeLayout(false);
            this.PanelWorkAreaForStep5.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep5.ResumeLayout(false);
            this.PanelPrompFortStep5.ResumeLayout(false);
            this.PanelPrompFortStep5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep5)).EndInit();
            this.PanelForNormal.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelWithFillStyle7.ResumeLayout(false);
            this.PanelForStep1.ResumeLayout(false);
            this.PanelWorkAreaForStep1.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep1.ResumeLayout(false);
            this.PanelPrompFortStep1.ResumeLayout(false);
            this.PanelPrompFortStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep1)).EndInit();
            this.PanelForNote.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelWithFillStyle3.ResumeLayout(false);
            this.panelWithFillStyle6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.PanelForStep4.ResumeLayout(false);
            this.PanelWorkAreaForStep4.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep4.ResumeLayout(false);
            this.PanelPrompFortStep4.ResumeLayout(false);
            this.PanelPrompFortStep4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep4)).EndInit();
            this.PanelForStep3.ResumeLayout(false);
            this.PanelWorkAreaForStep3.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep3.ResumeLayout(false);
            this.PanelPrompFortStep3.ResumeLayout(false);
            this.PanelPrompFortStep3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep3)).EndInit();
            this.PanelForContactGroup.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelWithFillStyle2.ResumeLayout(false);
            this.panelWithFillStyle5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupBossPhoneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupHangupSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupManagementSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSetupProductInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForContactGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForModifyPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForNormal)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForClient;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForWorkArea;
        private System.Windows.Forms.Panel PanelForStep1;
        private System.Windows.Forms.Panel PanelPrompFortStep1;
        private System.Windows.Forms.Panel PanelForStep2;
        private System.Windows.Forms.Panel PanelWorkAreaForStep2;
        private System.Windows.Forms.Panel PanelPrompFortStep2;
        private System.Windows.Forms.Panel PanelWorkAreaForStep1;
        private System.Windows.Forms.Panel PanelForStep5;
        private System.Windows.Forms.Panel PanelWorkAreaForStep5;
        private System.Windows.Forms.Panel PanelPrompFortStep5;
        private System.Windows.Forms.Panel PanelForStep4;
        private System.Windows.Forms.Panel PanelWorkAreaForStep4;
        private System.Windows.Forms.Panel PanelPrompFortStep4;
        private System.Windows.Forms.Panel PanelForStep3;
        private System.Windows.Forms.Panel PanelWorkAreaForStep3;
        private System.Windows.Forms.Panel PanelPrompFortStep3;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleContainerForStep5;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleContainerForStep2;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleContainerForStep3;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleContainerForStep4;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleContainerForStep1;
        private NSuite.ControlForModifyPassword controlForModifyPassword;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep1;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep4;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep3;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep2;
        private System.Windows.Forms.Label LabelStep1Prompt2;
        private System.Windows.Forms.Label LabelStep2Prompt1;
        private System.Windows.Forms.Label LabelStep2Prompt2;
        private System.Windows.Forms.Label LabelStep1Prompt1;
        private System.Windows.Forms.Label LabelStep4ForPrompt1;
        private System.Windows.Forms.Label LabelStep4ForPrompt2;
        private System.Windows.Forms.Label LabelStep3Prompt1;
        private System.Windows.Forms.Label LabelStep3Prompt2;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep5;
        private System.Windows.Forms.Label LabelStep5ForPrompt2;
        private System.Windows.Forms.Label LabelStep5ForPrompt1;
        private System.Windows.Forms.PictureBox PictureBoxInfoForStep5;
        private System.Windows.Forms.PictureBox PictureBoxStateForStep4;
        private System.Windows.Forms.PictureBox PictureBoxInfoForStep4;
        private System.Windows.Forms.PictureBox PictureBoxStateForStep5;
        private NSuite.ControlForSetupBossPhoneNumber controlForSetupBossPhoneNumber;
        private NSuite.ControlForSetupHangupSMS controlForSetupHangupSMS1;
        private NSuite.ControlForSetupManagementSMS controlForSetupManagementSMS1;
        private NSuite.ControlForSetupProductInfo controlForSetupProductInfo1;
        /// <summary>
        /// Toolbar strip that holds the eight page-selecting picture buttons, spaced 83 pixels
        /// apart from X = 13.
        /// </summary>
        public ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForTop;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForBottom;
        private System.Windows.Forms.Panel PanelForNormal;
        private System.Windows.Forms.Panel panel2;
        private NSuite.ControlForNormal controlForNormal;
        private System.Windows.Forms.Panel PanelForNote;
        private System.Windows.Forms.Panel panel4;
        private ElraTra.Common.UI.PanelWithFillStyle panelWithFillStyle3;
        private System.Windows.Forms.Panel PanelForContactGroup;
        private System.Windows.Forms.Panel panel3;
        private ElraTra.Common.UI.PanelWithFillStyle panelWithFillStyle2;
        private ElraTra.Common.UI.PanelWithFillStyle panelWithFillStyle4;
        /// <summary>
        /// Closes the window through the same FormClosing path as any other close, so unsaved edits
        /// are still prompted for.
        /// </summary>
        public RalreRio.ButtonEx ButtonExForExit;
        /// <summary>
        /// Saves only the current page's editor. Its Enabled state is recomputed on every page
        /// switch and every content change.
        /// </summary>
        public RalreRio.ButtonEx ButtonExForApplication;
        /// <summary>
        /// Enabled while any of the three tracked editors reports IsModify; saves all of them and
        /// then closes.
        /// </summary>
        public RalreRio.ButtonEx ButtonExForConfirm;
        private TemplateForm.PictureButton PictureButtonForNormal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private NSuite.ControlForContactGroup controlForLabel1;
        private NSuite.ControlForVacabulary controlForVacabulary1;
        private TemplateForm.PictureButton PictureButtonForContactGroup;
        private TemplateForm.PictureButton PictureButtonForModifyPassword;
        private TemplateForm.PictureButton PictureButtonForNote;
        private TemplateForm.PictureButton PictureButtonForSetupManagementSMS;
        private TemplateForm.PictureButton PictureButtonForSetupProductInfo;
        private TemplateForm.PictureButton PictureButtonForSetupBossPhoneNumber;
        private TemplateForm.PictureButton PictureButtonForSetupHangupSMS;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ElraTra.Common.UI.PanelWithFillStyle panelWithFillStyle5;
        private ElraTra.Common.UI.PanelWithFillStyle panelWithFillStyle6;
        private ElraTra.Common.UI.PanelWithFillStyle panelWithFillStyle7;
        /// <summary>
        /// Placed in front of the hangup SMS page. Its click requests an access key before opening
        /// the SMS service page.
        /// </summary>
        public RalreRio.ButtonEx ButtonExForOpenHangupSMS;

        #region -字段-
        /// <summary>
        /// Set by whichever business SMS entry point runs first, so LoadData and the default-on
        /// rule run once per window.
        /// </summary>
        private bool m_LoadForSetupManagementSMS = false;
        /// <summary>
        /// Keeps the hangup SMS policy and blacklist loads to a single deferred call per window.
        /// </summary>
        private bool m_LoadForSetupHangupSMS = false;
        /// <summary>
        /// Backing field for IsFouseModifyPWD. Write through the property instead, so the toolbar
        /// buttons follow the value.
        /// </summary>
        private bool m_IsFouseModifyPWD = false;

        /// <summary>
        /// The first visit loads data, subscribes to ControlContentChange and disables Apply. Later
        /// visits only set Apply from IsModify, so the subscription is never added twice.
        /// </summary>
        private bool m_IsNormalFirst = true;
        /// <summary>
        /// Guards only the subscription to the password control's event; this page has no data load
        /// here.
        /// </summary>
        private bool m_IsModifyPasswordFirst = true;
        private bool m_IsNoteFirst = true;
        /// <summary>
        /// Shared by OpenManagementSMSConfig and the toolbar click, so whichever runs first does
        /// the one-time subscription.
        /// </summary>
        private bool m_IsSetupManagementSMSFirst = true;
        #endregion
        /// <summary>
        /// InitializeComponent must run before InitStepContent, which reads the panel fields it
        /// creates.
        /// </summary>
        public ViewForConfig()
        {
            InitializeComponent();
            Renderer = new ProfessionalRender(new ColorTableForWizard());
            IniColorTable(BuiltInColorTable.Instance);

            // Replaces the designer's scattered panel positions with fill docking and puts the
            // general page in front.
            InitStepContent();
        }
        /// <summary>
        /// Runs after construction, so a caller can set IsFouseModifyPWD before the window is shown
        /// and choose the opening page.
        /// </summary>
        private void ViewForConfig_Load(object sender, EventArgs e)
        {
            // The handler is attached to a singleton; Clear detaches it on closing, or the host
            // would keep calling into this closed form.
            NSuiteFormEx.GetInstance().VisibleChanged += new EventHandler(Host_VisibleChanged);

            //安徽版：隐藏便笺、产品、营销短信、挂机短信，向下移动老板号码
            if (UserData.Instance.IsAnhui)
            {
                PictureButtonForNote.Visible = false;
                PictureButtonForSetupProductInfo.Visible = false;
                PictureButtonForSetupManagementSMS.Visible = false;
                PictureButtonForSetupHangupSMS.Visible = false;
                // Moves the boss-number button left by 249 + 83 = 332 pixels, from X 594 to X 262.
                // That is the slot of the now hidden note button, next to the contact-group button
                // at 179.
                PictureButtonForSetupBossPhoneNumber.Location = new Point(PictureButtonForSetupBossPhoneNumber.Location.X - 249 - 83, PictureButtonForSetupBossPhoneNumber.Location.Y);
            }
            // The editors are initialised before any page is opened, because the page handlers
            // below call LoadData on them.
            controlForNormal.Ini(UserData.Instance.AdId);
            controlForModifyPassword.Ini(UserData.Instance.IsUDBLogin);
            // Applies the forced-password rule to the toolbar before a page is chosen.
            SetButtonsStatus();
            // Opening a page through its click handler also sets CurrentButton, which the Apply,
            // Confirm and content-change logic compare against.
            if (IsFouseModifyPWD)
            {
                PictureButtonForModifyPassword_Click(PictureButtonForModifyPassword, EventArgs.Empty);
            }
            else
            {
                PictureButtonForNormal_Click(PictureButtonForNormal, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Mirrors the host form's visibility onto this window. The Visible checks avoid calling
        /// Show or Hide when the state already matches.
        /// </summary>
        private void Host_VisibleChanged(object sender, EventArgs e)
        {
            if (NSuiteFormEx.GetInstance().Visible)
            {
                if (!Visible)
                    Show();
            }
            else
            {
                if (Visible)
                    Hide();
            }
        }




        private void Clear()
        {
            // Removing with a new delegate works because delegates compare equal when target and
            // method match.
            NSuiteFormEx.GetInstance().VisibleChanged -= new EventHandler(Host_VisibleChanged);
        }
        /// <summary>
        /// Collects the pages in display priority and docks each one to fill the work area.
        /// </summary>
        private void InitStepContent()
        {
            m_PannelArray = new Panel[]{PanelForNormal,PanelForStep1,PanelForContactGroup, 
                PanelForNote, PanelForStep2,PanelForStep3,PanelForStep4,PanelForStep5};
            // Walks from the last element to the first, calling BringToFront each time, so element
            // 0 ends up in front. Trace: Step5 goes front first, then Step4, and so on, until
            // PanelForNormal goes front last and is the visible page.
            for (int i = m_PannelArray.GetLength(0) - 1; i >= 0; i--)
            {
                m_PannelArray[i].Dock = DockStyle.Fill;
                m_PannelArray[i].BringToFront();
            }
        }
        private void RefreshBtnState()
        {

            if (ControllerForWizard.Instance.CurrentStep == EnumForWizard.ModifyPassword)
            {
            }
            else if (ControllerForWizard.Instance.CurrentStep == EnumForWizard.ImportContact)
            {
                return;
            }
        }
        public void IniColorTable(BuiltInColorTable instance)
        {
        }







        #region 事件
        /// <summary>
        /// Shows the hover image for the current on or off state while the pointer is over the
        /// switch.
        /// </summary>
        private void PictureBoxStateForStep4_MouseEnter(object sender, EventArgs e)
        {
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_ON_Hover;
            else
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Hover;
        }

        /// <summary>
        /// Returns to the normal, non-hover image for the current state.
        /// </summary>
        private void PictureBoxStateForStep4_MouseLeave(object sender, EventArgs e)
        {
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_ON_Normal;
            else
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Normal;
        }

        /// <summary>
        /// Flips the editor's enabled flag and then shows the hover variant, because the pointer is
        /// still over the switch after a click.
        /// </summary>
        private void PictureBoxStateForStep4_MouseClick(object sender, MouseEventArgs e)
        {
            controlForSetupManagementSMS1.ManagementSMSEnabled = !controlForSetupManagementSMS1.ManagementSMSEnabled;
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_ON_Hover;
            else
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Hover;
        }

        #region 新版本番茄设置
        /// <summary>
        /// Null until the first page is opened from the Load handler.
        /// </summary>
        private TemplateForm.PictureButton m_CurrentButton;
        /// <summary>
        /// Marks the selected toolbar button as pressed and restores the previously selected one.
        /// The value must not be null, because its images are read first.
        /// </summary>
        public TemplateForm.PictureButton CurrentButton
        {
            get
            {
                return m_CurrentButton;
            }
            set
            {
                // On the first assignment there is no previous button to restore, so only the new
                // button's three images are saved, in the order leave, enter, down.
                if (m_CurrentButton == null)
                    m_CurrentButtonBitmaps = new Image[3] { value.MouseLeaveImage, value.MouseEnterImage, value.MouseDownImage };
                else
                {
                    // Puts back the images captured when the previous button was selected.
                    // Reselecting the same button restores its images and captures them again, so
                    // the originals survive.
                    m_CurrentButton.MouseLeaveImage = m_CurrentButtonBitmaps[0];
                    m_CurrentButton.MouseEnterImage = m_CurrentButtonBitmaps[1];
                    m_CurrentButton.MouseDownImage = m_CurrentButtonBitmaps[2];
                    m_CurrentButtonBitmaps = new Image[3] { value.MouseLeaveImage, value.MouseEnterImage, value.MouseDownImage };
                }

                // The capture above must happen before these overwrites, or the button's own leave
                // and enter images would be lost.
                m_CurrentButton = value;
                m_CurrentButton.MouseLeaveImage = m_CurrentButton.MouseDownImage;
                m_CurrentButton.MouseEnterImage = m_CurrentButton.MouseDownImage;
                m_CurrentButton.MouseDownImage = m_CurrentButton.MouseDownImage;
                // Only the general, note and business SMS pages can use Apply. For example, when
                // the contact-group button is selected, the last branch disables Apply even if
                // other pages hold edits.
                if (CurrentButton == PictureButtonForNormal)
                {
                    ButtonExForApplication.Enabled = controlForNormal.IsModify;
                }
                else if (CurrentButton == PictureButtonForNote)
                {
                    ButtonExForApplication.Enabled = controlForVacabulary1.IsModify;
                }
                else if (CurrentButton == PictureButtonForSetupManagementSMS)
                {
                    ButtonExForApplication.Enabled = controlForSetupManagementSMS1.IsModify;
                }
                else
                {
                    ButtonExForApplication.Enabled = false;
                }

                // Confirm does not depend on the current page: an unsaved edit on any of the three
                // editors keeps it enabled.
                ButtonExForConfirm.Enabled = controlForNormal.IsModify || controlForVacabulary1.IsModify || controlForSetupManagementSMS1.IsModify;
            }
        }

        /// <summary>
        /// Original images of the selected button, indexed 0 leave, 1 enter, 2 down, used to
        /// restore it when the selection moves on.
        /// </summary>
        private Image[] m_CurrentButtonBitmaps;
        /// <summary>
        /// Filled once by InitStepContent, with the general page at index 0.
        /// </summary>
        private Panel[] m_PannelArray;

        private void PictureButtonForNormal_Click(object sender, EventArgs e)
        {
            // The setter runs first and sets Apply from IsModify; the first-visit branch then
            // overrides it to disabled.
            CurrentButton = PictureButtonForNormal;
            PanelForNormal.BringToFront();
            if (m_IsNormalFirst)
            {
                m_IsNormalFirst = false;
                ButtonExForApplication.Enabled = false;
                controlForNormal.LoadData();
                // The subscription is added after LoadData, so content changes raised while
                // loading reach no handler here.
                controlForNormal.ControlContentChange += new EventHandler(control_ControlContentChange);
            }
            else
            {
                ButtonExForApplication.Enabled = controlForNormal.IsModify;
            }
        }

        /// <summary>
        /// Shared by the three editors. It uses CurrentButton, not sender, so an editor that is not
        /// visible leaves Apply untouched but still counts toward Confirm.
        /// </summary>
        void control_ControlContentChange(object sender, EventArgs e)
        {
            if (CurrentButton == PictureButtonForNormal)
            {
                ButtonExForApplication.Enabled = controlForNormal.IsModify;
            }
            else if (CurrentButton == PictureButtonForNote)
            {
                ButtonExForApplication.Enabled = controlForVacabulary1.IsModify;
            }
            else if (CurrentButton == PictureButtonForSetupManagementSMS)
            {
                ButtonExForApplication.Enabled = controlForSetupManagementSMS1.IsModify;
            }
            ButtonExForConfirm.Enabled = controlForNormal.IsModify || controlForVacabulary1.IsModify || controlForSetupManagementSMS1.IsModify;
        }

        /// <summary>
        /// Re-reads whether the password is still the default. The property setter then re-enables
        /// or keeps disabled the toolbar navigation.
        /// </summary>
        void controlForModifyPassword_ModifyPasswordEventHandler(object sender, EventArgs e)
        {
            this.IsFouseModifyPWD = UserData.Instance.IsDefaultPwd;
        }

        private void PictureButtonForModifyPassword_Click(object sender, EventArgs e)
        {
            // The cast requires the sender to be a PictureButton; the Load handler passes the
            // toolbar button itself.
            CurrentButton = (TemplateForm.PictureButton)sender;
            PanelForStep1.BringToFront();
            // Apply stays disabled on this page, because the Apply and Confirm handlers save only
            // the three tracked editors.
            ButtonExForApplication.Enabled = false;
            if (m_IsModifyPasswordFirst)
            {
                m_IsModifyPasswordFirst = false;
                controlForModifyPassword.ModifyPasswordEventHandler +=
                    controlForModifyPassword_ModifyPasswordEventHandler;
            }
        }


        public void OpenContactGroupManage()
        {
            // Null event args are harmless because the handler never reads e.
            PictureButtonForContactGroup_Click(PictureButtonForContactGroup, null);
        }

        private void PictureButtonForContactGroup_Click(object sender, EventArgs e)
        {
            CurrentButton = (TemplateForm.PictureButton)sender;
            PanelForContactGroup.BringToFront();
            // Reloads the contact groups on every visit, unlike the pages guarded by first-visit
            // flags.
            controlForLabel1.LoadData();
            ButtonExForApplication.Enabled = false;
        }

        public void OpenNoteVacabulary()
        {
            // Passes the real toolbar button so the sender cast in the handler succeeds.
            PictureButtonForNote_Click(PictureButtonForNote, EventArgs.Empty);
        }

        private void PictureButtonForNote_Click(object sender, EventArgs e)
        {
            CurrentButton = (TemplateForm.PictureButton)sender;
            PanelForNote.BringToFront();
            if (m_IsNoteFirst)
            {
                m_IsNoteFirst = false;
                ButtonExForApplication.Enabled = false;
                controlForVacabulary1.LoadData();
                controlForVacabulary1.ControlContentChange += new EventHandler(control_ControlContentChange);
            }
            else
            {
                ButtonExForApplication.Enabled = controlForVacabulary1.IsModify;
            }
        }

        /// <summary>
        /// Does the same work as the product toolbar click, with the button fixed instead of taken
        /// from a sender.
        /// </summary>
        public void OpenProductManage()
        {
            CurrentButton = PictureButtonForSetupProductInfo;
            PanelForStep3.BringToFront();
            controlForSetupProductInfo1.LoadData();
            ButtonExForApplication.Enabled = false;
        }

        private void PictureButtonForSetupProductInfo_Click(object sender, EventArgs e)
        {
            CurrentButton = (TemplateForm.PictureButton)sender;
            PanelForStep3.BringToFront();
            controlForSetupProductInfo1.LoadData();
            // Product edits are not part of the Apply or Confirm saves, so Apply stays disabled
            // here.
            ButtonExForApplication.Enabled = false;
        }
        public void OpenManagementSMSConfig()
        {
            // This entry point loads the business SMS data the same way the button click does,
            // once, under m_LoadForSetupManagementSMS.
            CurrentButton = PictureButtonForSetupManagementSMS;
            PanelForStep4.BringToFront();
            if (!m_LoadForSetupManagementSMS)
            {
                m_LoadForSetupManagementSMS = true;
                controlForSetupManagementSMS1.LoadData();
                // When the first load finds no phone numbers, the business SMS feature defaults to
                // on. Later visits never reapply this, because the load flag is already set.
                if (controlForSetupManagementSMS1.CountForPhoneNumber == 0)
                    controlForSetupManagementSMS1.ManagementSMSEnabled = true;
            }
            // Uses the normal image variant, because the pointer is not over the switch when the
            // page opens.
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image =
                    global::NSuite.Properties.Resources.KD_InformAera_Btn_ON_Normal;
            else
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Normal;
            if (m_IsSetupManagementSMSFirst)
            {
                m_IsSetupManagementSMSFirst = false;
                ButtonExForApplication.Enabled = false;
                controlForSetupManagementSMS1.ControlContentChange += new EventHandler(control_ControlContentChange);
            }
            else
            {
                ButtonExForApplication.Enabled = controlForSetupManagementSMS1.IsModify;
            }
        }

        private void PictureButtonSetupManagementSMS_Click(object sender, EventArgs e)
        {
            // Same steps as OpenManagementSMSConfig; both share the load and subscription flags,
            // so either order works.
            CurrentButton = (TemplateForm.PictureButton)sender;
            PanelForStep4.BringToFront();
            if (!m_LoadForSetupManagementSMS)
            {
                m_LoadForSetupManagementSMS = true;
                controlForSetupManagementSMS1.LoadData();
                if (controlForSetupManagementSMS1.CountForPhoneNumber == 0)
                    controlForSetupManagementSMS1.ManagementSMSEnabled = true;
            }
            // Syncs the switch image with the state the editor loaded or defaulted to.
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_ON_Normal;
            else
                PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_Off_Normal;
            if (m_IsSetupManagementSMSFirst)
            {
                m_IsSetupManagementSMSFirst = false;
                ButtonExForApplication.Enabled = false;
                controlForSetupManagementSMS1.ControlContentChange += new EventHandler(control_ControlContentChange);
            }
            else
            {
                ButtonExForApplication.Enabled = controlForSetupManagementSMS1.IsModify;
            }
        }



        public void OpenHangupSmsConfig()
        {
            // Passes the real toolbar button so the sender cast succeeds; the null event args are
            // never read.
            PictureButtonForSetupHangupSMS_Click(PictureButtonForSetupHangupSMS, null);
        }
        private void PictureButtonForSetupHangupSMS_Click(object sender, EventArgs e)
        {
            CurrentButton = (TemplateForm.PictureButton)sender;
            PanelForStep5.BringToFront();
            // When UserData.Instance.IsAnhui is set, the editor is hidden and nothing is loaded.
            // The toolbar button is also hidden in Load, so this branch is reached only through
            // OpenHangupSmsConfig.
            if (UserData.Instance.IsAnhui)
            {
                this.controlForSetupHangupSMS1.Visible = false;
            }
            else
            {
                if (!m_LoadForSetupHangupSMS)
                {
                    m_LoadForSetupHangupSMS = true;
                    // BeginInvoke posts the loads to the UI message queue, so they run after this
                    // handler returns and the page has been brought to the front.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        controlForSetupHangupSMS1.LoadDataForPolicy();
                        controlForSetupHangupSMS1.LoadDataForBlacklist(false);
                    }));
                }
            }

            // Hangup SMS changes are not saved by Apply or Confirm, so Apply is disabled.
            ButtonExForApplication.Enabled = false;

        }

        private void PictureButtonSetupBossPhoneNumber_Click(object sender, EventArgs e)
        {
            CurrentButton = (TemplateForm.PictureButton)sender;
            // Sets the second prompt label on every visit to this page.
            LabelStep2Prompt2.Text = @"老板号码可用于找回登录密码、接收密码修改通知、导出联系人时的短信确认。
也可通过将多个旺铺助手帐号（电话）的老板号码设为同一号码，轻松共享多用户数据。";


            PanelForStep2.BringToFront();
            ButtonExForApplication.Enabled = false;

        }




        #endregion

        /// <summary>
        /// Saves are deferred through BeginInvoke until the click has finished processing.
        /// </summary>
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    // Saves each modified editor in a fixed order and closes only if none of them
                    // throws. If a save throws, the message is shown and the window stays open
                    // with the later saves skipped.
                    if (controlForNormal.IsModify)
                        controlForNormal.SaveData();
                    if (controlForVacabulary1.IsModify)
                        controlForVacabulary1.SaveData();
                    if (controlForSetupManagementSMS1.IsModify)
                        controlForSetupManagementSMS1.SaveData();
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存过程中出现异常" + ex.Message);
                }

            }));
        }

        /// <summary>
        /// Saves only the page matching CurrentButton, so edits on other pages stay pending and
        /// keep Confirm enabled.
        /// </summary>
        private void ButtonExForApplication_Click(object sender, EventArgs e)
        {
            //存到本地数据库
            this.BeginInvoke((MethodInvoker)(() =>
            {

                try
                {
                    if (CurrentButton == PictureButtonForNormal)
                    {
                        if (controlForNormal.IsModify)
                        {
                            controlForNormal.SaveData();
                            ButtonExForApplication.Enabled = false;
                        }
                    }
                    if (CurrentButton == PictureButtonForNote)
                    {
                        if (controlForVacabulary1.IsModify)
                        {
                            controlForVacabulary1.SaveData();
                            ButtonExForApplication.Enabled = false;
                        }
                    }
                    if (CurrentButton == PictureButtonForSetupManagementSMS)
                    {
                        if (controlForSetupManagementSMS1.IsModify)
                        {
                            // SaveData returns a success flag; on failure Apply stays enabled so
                            // the user can retry.
                            bool result = controlForSetupManagementSMS1.SaveData();
                            ButtonExForApplication.Enabled = !result;
                        }
                    }

                    // Confirm is disabled once none of the three editors reports IsModify.
                    if (!controlForNormal.IsModify && !controlForVacabulary1.IsModify &&
                        !controlForSetupManagementSMS1.IsModify)
                    {
                        ButtonExForConfirm.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存过程中出现异常" + ex.Message);
                }
            }));
        }

        private void ButtonExForExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// In forced password mode, closing ends the whole process, so the application cannot
        /// continue with the weak password. Otherwise the user is offered a save, and the host
        /// handler is detached.
        /// </summary>
        private void ViewForConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (IsFouseModifyPWD)
                {
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    //检测到修改过，则提示保存
                    if (controlForNormal.IsModify || controlForVacabulary1.IsModify || controlForSetupManagementSMS1.IsModify)
                    {

                        // Any result other than Yes skips saving, and the window still closes.
                        var UserSelected = new MessageBoxEx("配置信息已经做了修改,是否保存配置信息？").ShowDialog();
                        //如果保存，则保存，否则直接退出不保存。
                        if (UserSelected == System.Windows.Forms.DialogResult.Yes)
                        {
                            if (controlForNormal.IsModify)
                                controlForNormal.SaveData();
                            if (controlForVacabulary1.IsModify)
                                controlForVacabulary1.SaveData();
                            if (controlForSetupManagementSMS1.IsModify)
                                controlForSetupManagementSMS1.SaveData();
                        }
                    }


                    // Closing always goes ahead. Any exception raised while saving is swallowed by
                    // the catch below, so the close is not blocked.
                    Clear();
                    e.Cancel = false;
                }
            }
            catch
            {
                // Detaches the host visibility handler even when a save throws.
                Clear();
            }
        }
        #endregion

        #region 强制修改密码
        /// <summary>
        /// 是否密码太弱需强修改
        /// </summary>
        public bool IsFouseModifyPWD
        {
            get
            {
                return m_IsFouseModifyPWD;
            }
            // Every assignment refreshes the toolbar, so navigation is locked or unlocked together
            // with the flag.
            set
            {
                m_IsFouseModifyPWD = value;
                SetButtonsStatus();
            }
        }
        /// <summary>
        /// Switches seven of the eight toolbar buttons; the password button is never disabled, so
        /// the password page stays reachable in forced mode.
        /// </summary>
        private void SetButtonsStatus()
        {
            if (IsFouseModifyPWD)
            {
                PictureButtonForNormal.Enabled = false;
                PictureButtonForContactGroup.Enabled = false;
                PictureButtonForNote.Enabled = false;
                PictureButtonForSetupProductInfo.Enabled = false;
                PictureButtonForSetupManagementSMS.Enabled = false;
                PictureButtonForSetupHangupSMS.Enabled = false;
                PictureButtonForSetupBossPhoneNumber.Enabled = false;
            }
            else
            {
                PictureButtonForNormal.Enabled = true;
                PictureButtonForContactGroup.Enabled = true;
                PictureButtonForNote.Enabled = true;
                PictureButtonForSetupProductInfo.Enabled = true;
                PictureButtonForSetupManagementSMS.Enabled = true;
                PictureButtonForSetupHangupSMS.Enabled = true;
                PictureButtonForSetupBossPhoneNumber.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// The work runs deferred on the UI thread.
        /// </summary>
        private void ButtonExForOpenHangupSMS_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {

                try
                {
                    // Navigation happens only when GetAccessKey returns true and it produced a
                    // non-empty key. The two messages distinguish a key that came back empty from
                    // a request that failed.
                    bool result = ControllerForAccessKey.Instance.GetAccessKey();
                    if (result)
                    {
                        // An exception thrown by these calls ends the attempt without showing a
                        // message.
                        if (!string.IsNullOrEmpty(ControllerForAccessKey.Instance.ResultForAccessKey.AccessKey))
                        {
                            ControllerForAccessKey.Instance.Navigation(
                                ConfigManager.Instance.SMSServiceURL);
                        }
                        else
                        {
                            MessageBox.Show(@"请求挂机短信服务失败!");
                        }
                    }
                    else
                    {
                        MessageBox.Show(@"请求挂机短信服务请求失败!");
                    }
                }
                catch (Exception)
                {
                }
            }));
        }
    }
}
