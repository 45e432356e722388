/*
 * Runs a six-step shop setup wizard. Each step has its own panel with a title picture, a prompt
 * strip and a work area, and all six panels are stacked in one work area so that only the front
 * one shows. The current step lives in the singleton ControllerForWizard. The Previous and Next
 * buttons ask it to move, and its StepChanged event comes back to Instance_StepChanged, which
 * brings the matching panel forward and updates the buttons. The form shows and hides with the
 * main NSuiteFormEx window. Closing asks for confirmation, unhooks the events, resets the
 * controller, and then either records that the wizard was opened or ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Common.UI;
using ElraTra.Common.Tools;
using RalreRio;
using NSuite.Properties;
using NSuite.User;
using System.Diagnostics;

namespace NSuite
{
    /// <summary>
    /// Wizard form whose steps are shown by z-order: every step panel is docked Fill in the same
    /// parent, and the panel brought to front is the visible step.
    /// </summary>
    public class ViewForWizard : ViewForOneStateBase
    {
        #region 标准配置窗口内三区域层叠布置
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForClient;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForWorkArea;
        /// <summary>
        /// Each PanelForStepN holds the same three children: a title picture docked Top, a prompt
        /// panel docked Top, and a work area docked Fill that hosts the step's user control.
        /// </summary>
        private System.Windows.Forms.Panel PanelForStep1;
        private System.Windows.Forms.Panel PanelPrompFortStep1;
        private System.Windows.Forms.PictureBox PictureBoxTitleForStep1;
        private System.Windows.Forms.Panel PanelForStep2;
        private System.Windows.Forms.Panel PanelWorkAreaForStep2;
        private System.Windows.Forms.Panel PanelPrompFortStep2;
        private System.Windows.Forms.PictureBox PictureBoxTitleForStep2;
        private System.Windows.Forms.Panel PanelWorkAreaForStep1;
        private System.Windows.Forms.Panel PanelForStep6;
        private System.Windows.Forms.Panel PanelWorkAreaForStep6;
        private System.Windows.Forms.Panel PanelForPromptStep6;
        private System.Windows.Forms.PictureBox PictureBoxTitleForStep6;
        private System.Windows.Forms.Panel PanelForStep5;
        private System.Windows.Forms.Panel PanelWorkAreaForStep5;
        private System.Windows.Forms.Panel PanelPrompFortStep5;
        private System.Windows.Forms.PictureBox PictureBoxTitleForStep5;
        private System.Windows.Forms.Panel PanelForStep4;
        private System.Windows.Forms.Panel PanelWorkAreaForStep4;
        private System.Windows.Forms.Panel PanelPrompFortStep4;
        private System.Windows.Forms.PictureBox PictureBoxTitleForStep4;
        private System.Windows.Forms.Panel PanelForStep3;
        private System.Windows.Forms.Panel PanelWorkAreaForStep3;
        private System.Windows.Forms.Panel PanelPrompFortStep3;
        private System.Windows.Forms.PictureBox PictureBoxTitleForStep3;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForBottom;
        private ButtonEx ButtonExForPrevious;
        private ControlForImportContact controlForImportContact;        
        private PanelWithFillStyle PanelWithFillStyleContainerForStep6;
        private PanelWithFillStyle PanelWithFillStyleContainerForStep5;
        private PanelWithFillStyle PanelWithFillStyleContainerForStep2;
        private PanelWithFillStyle PanelWithFillStyleContainerForStep3;
        private PanelWithFillStyle PanelWithFillStyleContainerForStep4;
        private PanelWithFillStyle PanelWithFillStyleContainerForStep1;
        private ControlForModifyPassword controlForModifyPassword;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep1;
        private System.Windows.Forms.PictureBox PictureBoxPromptForStep6;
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
        private System.Windows.Forms.Label LabelStep6ForPrompt1;
        private System.Windows.Forms.Label LabelStep6ForPrompt2;
        private PictureBox PictureBoxInfoForStep5;
        /// <summary>
        /// Clickable on/off switch for the management SMS step. Its image comes from
        /// controlForSetupManagementSMS1.ManagementSMSEnabled and changes with the mouse hover
        /// state.
        /// </summary>
        private PictureBox PictureBoxStateForStep4;
        private PictureBox PictureBoxInfoForStep4;
        /// <summary>
        /// Created hidden and has no handlers, so step 5 shows no switch.
        /// </summary>
        private PictureBox PictureBoxStateForStep5;
        private ControlForSetupBossPhoneNumber controlForSetupBossPhoneNumber;
        private ControlForSetupHangupSMS controlForSetupHangupSMS1;
        private ControlForSetupManagementSMS controlForSetupManagementSMS1;
        private ControlForSetupProductInfo controlForSetupProductInfo1;
        /// <summary>
        /// The caption also works as state: when it reads "完成" (set by RefreshBtnState on the last
        /// step), a click closes the form instead of advancing.
        /// </summary>
        private ButtonEx ButtonExForNext;
        /// <summary>
        /// Visible only on the management SMS step: Instance_StepChanged hides it on every step
        /// change, and ShowSetupManagementSMSControl shows it again.
        /// </summary>
        private ButtonEx ButtonExForSaveManagementSMS;
        private PictureBox pictureBox2;

        /// <summary>
        /// The six step panels in step order. InitStepContent walks it to dock and stack them.
        /// </summary>
        private Panel[] LEFTINFO_PANNEL;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container. Nothing in the shown code adds to it, so Dispose only releases it if
        /// it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient1 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient2 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient3 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            NSuite.BossSmsItem bossSmsItem1 = new NSuite.BossSmsItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForWizard));
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient4 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient5 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient6 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            NSuite.ProductManage.Product product1 = new NSuite.ProductManage.Product();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient7 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient8 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient9 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            this.PanelWithFillStyleForClient = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForWorkArea = new ElraTra.Common.UI.PanelWithFillStyle();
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
            this.PictureBoxTitleForStep4 = new System.Windows.Forms.PictureBox();
            this.PanelForStep6 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep6 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep6 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForImportContact = new NSuite.ControlForImportContact();
            this.PanelForPromptStep6 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxPromptForStep6 = new System.Windows.Forms.PictureBox();
            this.LabelStep6ForPrompt1 = new System.Windows.Forms.Label();
            this.LabelStep6ForPrompt2 = new System.Windows.Forms.Label();
            this.PictureBoxTitleForStep6 = new System.Windows.Forms.PictureBox();
            this.PanelForStep5 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep5 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep5 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupHangupSMS1 = new NSuite.ControlForSetupHangupSMS();
            this.PanelPrompFortStep5 = new System.Windows.Forms.Panel();
            this.PictureBoxStateForStep5 = new System.Windows.Forms.PictureBox();
            this.PictureBoxInfoForStep5 = new System.Windows.Forms.PictureBox();
            this.PictureBoxPromptForStep5 = new System.Windows.Forms.PictureBox();
            this.LabelStep5ForPrompt1 = new System.Windows.Forms.Label();
            this.LabelStep5ForPrompt2 = new System.Windows.Forms.Label();
            this.PictureBoxTitleForStep5 = new System.Windows.Forms.PictureBox();
            this.PanelForStep3 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep3 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep3 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupProductInfo1 = new NSuite.ControlForSetupProductInfo();
            this.PanelPrompFortStep3 = new System.Windows.Forms.Panel();
            this.PictureBoxPromptForStep3 = new System.Windows.Forms.PictureBox();
            this.LabelStep3Prompt1 = new System.Windows.Forms.Label();
            this.LabelStep3Prompt2 = new System.Windows.Forms.Label();
            this.PictureBoxTitleForStep3 = new System.Windows.Forms.PictureBox();
            this.PanelForStep2 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep2 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep2 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForSetupBossPhoneNumber = new NSuite.ControlForSetupBossPhoneNumber();
            this.PanelPrompFortStep2 = new System.Windows.Forms.Panel();
            this.PictureBoxPromptForStep2 = new System.Windows.Forms.PictureBox();
            this.LabelStep2Prompt1 = new System.Windows.Forms.Label();
            this.LabelStep2Prompt2 = new System.Windows.Forms.Label();
            this.PictureBoxTitleForStep2 = new System.Windows.Forms.PictureBox();
            this.PanelForStep1 = new System.Windows.Forms.Panel();
            this.PanelWorkAreaForStep1 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleContainerForStep1 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.controlForModifyPassword = new NSuite.ControlForModifyPassword();
            this.PanelPrompFortStep1 = new System.Windows.Forms.Panel();
            this.PictureBoxPromptForStep1 = new System.Windows.Forms.PictureBox();
            this.LabelStep1Prompt1 = new System.Windows.Forms.Label();
            this.LabelStep1Prompt2 = new System.Windows.Forms.Label();
            this.PictureBoxTitleForStep1 = new System.Windows.Forms.PictureBox();
            this.PanelWithFillStyleForBottom = new ElraTra.Common.UI.PanelWithFillStyle();
            this.ButtonExForSaveManagementSMS = new RalreRio.ButtonEx();
            this.ButtonExForNext = new RalreRio.ButtonEx();
            this.ButtonExForPrevious = new RalreRio.ButtonEx();
            this.PanelWithFillStyleForClient.SuspendLayout();
            this.PanelWithFillStyleForWorkArea.SuspendLayout();
            this.PanelForStep4.SuspendLayout();
            this.PanelWorkAreaForStep4.SuspendLayout();
            this.PanelWithFillStyleContainerForStep4.SuspendLayout();
            this.PanelPrompFortStep4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep4)).BeginInit();
            this.PanelForStep6.SuspendLayout();
            this.PanelWorkAreaForStep6.SuspendLayout();
            this.PanelWithFillStyleContainerForStep6.SuspendLayout();
            this.PanelForPromptStep6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep6)).BeginInit();
            this.PanelForStep5.SuspendLayout();
            this.PanelWorkAreaForStep5.SuspendLayout();
            this.PanelWithFillStyleContainerForStep5.SuspendLayout();
            this.PanelPrompFortStep5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep5)).BeginInit();
            this.PanelForStep3.SuspendLayout();
            this.PanelWorkAreaForStep3.SuspendLayout();
            this.PanelWithFillStyleContainerForStep3.SuspendLayout();
            this.PanelPrompFortStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep3)).BeginInit();
            this.PanelForStep2.SuspendLayout();
            this.PanelWorkAreaForStep2.SuspendLayout();
            this.PanelWithFillStyleContainerForStep2.SuspendLayout();
            this.PanelPrompFortStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep2)).BeginInit();
            this.PanelForStep1.SuspendLayout();
            this.PanelWorkAreaForStep1.SuspendLayout();
            this.PanelWithFillStyleContainerForStep1.SuspendLayout();
            this.PanelPrompFortStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep1)).BeginInit();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForClient.BasePosition = 1F;
            colorStructFor4LevelLinearGradient1.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(229)))));
            colorStructFor4LevelLinearGradient1.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            colorStructFor4LevelLinearGradient1.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(229)))));
            colorStructFor4LevelLinearGradient1.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.PanelWithFillStyleForClient.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient1;
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForWorkArea);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForBottom);
            this.PanelWithFillStyleForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForClient.IsActiveExtProperty = true;
            this.PanelWithFillStyleForClient.Location = new System.Drawing.Point(1, 22);
            this.PanelWithFillStyleForClient.Name = "PanelWithFillStyleForClient";
            this.PanelWithFillStyleForClient.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.PanelWithFillStyleForClient.Radius = 0;
            this.PanelWithFillStyleForClient.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(772, 550);
            this.PanelWithFillStyleForClient.TabIndex = 1;
            // 
            // PanelWithFillStyleForWorkArea
            // 
            this.PanelWithFillStyleForWorkArea.BackColor = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(186)))), ((int)(((byte)(0)))));
            colorStructFor4LevelLinearGradient2.ColorForBottomEnd = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForTopBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForTopEnd = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForWorkArea.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient2;
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep4);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep6);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep5);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep3);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep2);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.PanelForStep1);
            this.PanelWithFillStyleForWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForWorkArea.Location = new System.Drawing.Point(6, 4);
            this.PanelWithFillStyleForWorkArea.Name = "PanelWithFillStyleForWorkArea";
            this.PanelWithFillStyleForWorkArea.Radius = 0;
            this.PanelWithFillStyleForWorkArea.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForWorkArea.Size = new System.Drawing.Size(760, 500);
            this.PanelWithFillStyleForWorkArea.TabIndex = 2;
            // 
            // PanelForStep4
            // 
            this.PanelForStep4.Controls.Add(this.PanelWorkAreaForStep4);
            this.PanelForStep4.Controls.Add(this.PanelPrompFortStep4);
            this.PanelForStep4.Controls.Add(this.PictureBoxTitleForStep4);
            this.PanelForStep4.Location = new System.Drawing.Point(93, 17);
            this.PanelForStep4.Name = "PanelForStep4";
            this.PanelForStep4.Size = new System.Drawing.Size(760, 500);
            this.PanelForStep4.TabIndex = 3;
            // 
            // PanelWorkAreaForStep4
            // 
            this.PanelWorkAreaForStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep4.Controls.Add(this.PanelWithFillStyleContainerForStep4);
            this.PanelWorkAreaForStep4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep4.Location = new System.Drawing.Point(0, 125);
            this.PanelWorkAreaForStep4.Name = "PanelWorkAreaForStep4";
            this.PanelWorkAreaForStep4.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep4.Size = new System.Drawing.Size(760, 375);
            this.PanelWorkAreaForStep4.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep4
            // 
            this.PanelWithFillStyleContainerForStep4.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep4.BasePosition = 1F;
            colorStructFor4LevelLinearGradient3.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient3.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient3.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient3.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient3.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient3.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContainerForStep4.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient3;
            this.PanelWithFillStyleContainerForStep4.Controls.Add(this.controlForSetupManagementSMS1);
            this.PanelWithFillStyleContainerForStep4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep4.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep4.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep4.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep4.Name = "PanelWithFillStyleContainerForStep4";
            this.PanelWithFillStyleContainerForStep4.Radius = 12;
            this.PanelWithFillStyleContainerForStep4.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleContainerForStep4.Size = new System.Drawing.Size(750, 365);
            this.PanelWithFillStyleContainerForStep4.TabIndex = 4;
            // 
            // controlForSetupManagementSMS1
            // 
            this.controlForSetupManagementSMS1.BackColor = System.Drawing.Color.Transparent;
            bossSmsItem1.Content = null;
            bossSmsItem1.Day = null;
            bossSmsItem1.Enable = false;
            bossSmsItem1.Tel = null;
            bossSmsItem1.TriggerClock = null;
            bossSmsItem1.Type = null;
            this.controlForSetupManagementSMS1.BossSmsItem = bossSmsItem1;
            this.controlForSetupManagementSMS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupManagementSMS1.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupManagementSMS1.ManagementSMSEnabled = false;
            this.controlForSetupManagementSMS1.Name = "controlForSetupManagementSMS1";
            this.controlForSetupManagementSMS1.Size = new System.Drawing.Size(750, 365);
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
            this.PanelPrompFortStep4.Location = new System.Drawing.Point(0, 44);
            this.PanelPrompFortStep4.Name = "PanelPrompFortStep4";
            this.PanelPrompFortStep4.Size = new System.Drawing.Size(760, 81);
            this.PanelPrompFortStep4.TabIndex = 1;
            // 
            // PictureBoxStateForStep4
            // 
            this.PictureBoxStateForStep4.Image = global::NSuite.Properties.Resources.KD_InformAera_Btn_ON_Normal;
            this.PictureBoxStateForStep4.Location = new System.Drawing.Point(562, 8);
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
            this.LabelStep4ForPrompt1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.LabelStep4ForPrompt2.Text = "温馨提示：经营短信、挂机短信、普通短信等的短信合计发送条数，\r\n小于等于产品套餐赠送短信条数时免费；超出套餐赠送短信条数后，按照标准资费收取费用。\r\n";
            // 
            // PictureBoxTitleForStep4
            // 
            this.PictureBoxTitleForStep4.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoxTitleForStep4.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTitleForStep4.Image")));
            this.PictureBoxTitleForStep4.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxTitleForStep4.Name = "PictureBoxTitleForStep4";
            this.PictureBoxTitleForStep4.Size = new System.Drawing.Size(760, 44);
            this.PictureBoxTitleForStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTitleForStep4.TabIndex = 0;
            this.PictureBoxTitleForStep4.TabStop = false;
            // 
            // PanelForStep6
            // 
            this.PanelForStep6.Controls.Add(this.PanelWorkAreaForStep6);
            this.PanelForStep6.Controls.Add(this.PanelForPromptStep6);
            this.PanelForStep6.Controls.Add(this.PictureBoxTitleForStep6);
            this.PanelForStep6.Location = new System.Drawing.Point(286, 101);
            this.PanelForStep6.Name = "PanelForStep6";
            this.PanelForStep6.Size = new System.Drawing.Size(760, 502);
            this.PanelForStep6.TabIndex = 5;
            // 
            // PanelWorkAreaForStep6
            // 
            this.PanelWorkAreaForStep6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep6.Controls.Add(this.PanelWithFillStyleContainerForStep6);
            this.PanelWorkAreaForStep6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep6.Location = new System.Drawing.Point(0, 125);
            this.PanelWorkAreaForStep6.Name = "PanelWorkAreaForStep6";
            this.PanelWorkAreaForStep6.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep6.Size = new System.Drawing.Size(760, 377);
            this.PanelWorkAreaForStep6.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep6
            // 
            this.PanelWithFillStyleContainerForStep6.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep6.BackgroundImage = global::NSuite.Properties.Resources.KD_BG;
            this.PanelWithFillStyleContainerForStep6.BasePosition = 1F;
            colorStructFor4LevelLinearGradient4.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient4.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient4.ColorForBottomBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForBottomEnd = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForTopBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForTopEnd = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep6.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient4;
            this.PanelWithFillStyleContainerForStep6.Controls.Add(this.controlForImportContact);
            this.PanelWithFillStyleContainerForStep6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep6.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep6.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep6.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep6.Name = "PanelWithFillStyleContainerForStep6";
            this.PanelWithFillStyleContainerForStep6.Radius = 12;
            this.PanelWithFillStyleContainerForStep6.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleContainerForStep6.Size = new System.Drawing.Size(750, 367);
            this.PanelWithFillStyleContainerForStep6.TabIndex = 3;
            // 
            // controlForImportContact
            // 
            this.controlForImportContact.BackColor = System.Drawing.Color.Transparent;
            this.controlForImportContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForImportContact.Location = new System.Drawing.Point(0, 0);
            this.controlForImportContact.Name = "controlForImportContact";
            this.controlForImportContact.Size = new System.Drawing.Size(750, 367);
            this.controlForImportContact.TabIndex = 0;
            // 
            // PanelForPromptStep6
            // 
            this.PanelForPromptStep6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelForPromptStep6.Controls.Add(this.pictureBox2);
            this.PanelForPromptStep6.Controls.Add(this.PictureBoxPromptForStep6);
            this.PanelForPromptStep6.Controls.Add(this.LabelStep6ForPrompt1);
            this.PanelForPromptStep6.Controls.Add(this.LabelStep6ForPrompt2);
            this.PanelForPromptStep6.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelForPromptStep6.Location = new System.Drawing.Point(0, 44);
            this.PanelForPromptStep6.Name = "PanelForPromptStep6";
            this.PanelForPromptStep6.Size = new System.Drawing.Size(760, 81);
            this.PanelForPromptStep6.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NSuite.Properties.Resources.温馨提示__2_;
            this.pictureBox2.Location = new System.Drawing.Point(123, 49);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 21);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // PictureBoxPromptForStep6
            // 
            this.PictureBoxPromptForStep6.Image = global::NSuite.Properties.Resources.KD_InformAera_Step6;
            this.PictureBoxPromptForStep6.Location = new System.Drawing.Point(56, 8);
            this.PictureBoxPromptForStep6.Name = "PictureBoxPromptForStep6";
            this.PictureBoxPromptForStep6.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep6.TabIndex = 1;
            this.PictureBoxPromptForStep6.TabStop = false;
            // 
            // LabelStep6ForPrompt1
            // 
            this.LabelStep6ForPrompt1.AutoSize = true;
            this.LabelStep6ForPrompt1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStep6ForPrompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep6ForPrompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep6ForPrompt1.Name = "LabelStep6ForPrompt1";
            this.LabelStep6ForPrompt1.Size = new System.Drawing.Size(183, 26);
            this.LabelStep6ForPrompt1.TabIndex = 10;
            this.LabelStep6ForPrompt1.Text = "批量导入已有联系人";
            // 
            // LabelStep6ForPrompt2
            // 
            this.LabelStep6ForPrompt2.AutoSize = true;
            this.LabelStep6ForPrompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep6ForPrompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep6ForPrompt2.Location = new System.Drawing.Point(148, 44);
            this.LabelStep6ForPrompt2.Name = "LabelStep6ForPrompt2";
            this.LabelStep6ForPrompt2.Size = new System.Drawing.Size(462, 26);
            this.LabelStep6ForPrompt2.TabIndex = 9;
            this.LabelStep6ForPrompt2.Text = "现在导入请按“开始导入联系人名单”按钮，暂不导入请直接按“完成”按钮。\r\n温馨提示：导入文件类型必须为Excel文件";
            // 
            // PictureBoxTitleForStep6
            // 
            this.PictureBoxTitleForStep6.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoxTitleForStep6.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTitleForStep6.Image")));
            this.PictureBoxTitleForStep6.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxTitleForStep6.Name = "PictureBoxTitleForStep6";
            this.PictureBoxTitleForStep6.Size = new System.Drawing.Size(760, 44);
            this.PictureBoxTitleForStep6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTitleForStep6.TabIndex = 0;
            this.PictureBoxTitleForStep6.TabStop = false;
            // 
            // PanelForStep5
            // 
            this.PanelForStep5.Controls.Add(this.PanelWorkAreaForStep5);
            this.PanelForStep5.Controls.Add(this.PanelPrompFortStep5);
            this.PanelForStep5.Controls.Add(this.PictureBoxTitleForStep5);
            this.PanelForStep5.Location = new System.Drawing.Point(230, 145);
            this.PanelForStep5.Name = "PanelForStep5";
            this.PanelForStep5.Size = new System.Drawing.Size(760, 500);
            this.PanelForStep5.TabIndex = 4;
            // 
            // PanelWorkAreaForStep5
            // 
            this.PanelWorkAreaForStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep5.Controls.Add(this.PanelWithFillStyleContainerForStep5);
            this.PanelWorkAreaForStep5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep5.Location = new System.Drawing.Point(0, 125);
            this.PanelWorkAreaForStep5.Name = "PanelWorkAreaForStep5";
            this.PanelWorkAreaForStep5.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep5.Size = new System.Drawing.Size(760, 375);
            this.PanelWorkAreaForStep5.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep5
            // 
            this.PanelWithFillStyleContainerForStep5.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep5.BasePosition = 1F;
            colorStructFor4LevelLinearGradient5.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient5.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient5.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient5.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient5.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient5.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContainerForStep5.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient5;
            this.PanelWithFillStyleContainerForStep5.Controls.Add(this.controlForSetupHangupSMS1);
            this.PanelWithFillStyleContainerForStep5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep5.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep5.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep5.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep5.Name = "PanelWithFillStyleContainerForStep5";
            this.PanelWithFillStyleContainerForStep5.Radius = 12;
            this.PanelWithFillStyleContainerForStep5.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleContainerForStep5.Size = new System.Drawing.Size(750, 365);
            this.PanelWithFillStyleContainerForStep5.TabIndex = 4;
            // 
            // controlForSetupHangupSMS1
            // 
            this.controlForSetupHangupSMS1.BackColor = System.Drawing.Color.Transparent;
            this.controlForSetupHangupSMS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupHangupSMS1.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupHangupSMS1.Name = "controlForSetupHangupSMS1";
            this.controlForSetupHangupSMS1.Size = new System.Drawing.Size(750, 365);
            this.controlForSetupHangupSMS1.TabIndex = 0;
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
            this.PanelPrompFortStep5.Location = new System.Drawing.Point(0, 44);
            this.PanelPrompFortStep5.Name = "PanelPrompFortStep5";
            this.PanelPrompFortStep5.Size = new System.Drawing.Size(760, 81);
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
            this.LabelStep5ForPrompt1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.LabelStep5ForPrompt2.Text = "温馨提示：挂机短信、经营短信、普通短信等的短信合计发送条数，\r\n小于等于产品套餐赠送短信条数时免费；超出套餐赠送短信条数后，按照标准资费收取费用。";
            // 
            // PictureBoxTitleForStep5
            // 
            this.PictureBoxTitleForStep5.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoxTitleForStep5.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTitleForStep5.Image")));
            this.PictureBoxTitleForStep5.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxTitleForStep5.Name = "PictureBoxTitleForStep5";
            this.PictureBoxTitleForStep5.Size = new System.Drawing.Size(760, 44);
            this.PictureBoxTitleForStep5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTitleForStep5.TabIndex = 0;
            this.PictureBoxTitleForStep5.TabStop = false;
            // 
            // PanelForStep3
            // 
            this.PanelForStep3.Controls.Add(this.PanelWorkAreaForStep3);
            this.PanelForStep3.Controls.Add(this.PanelPrompFortStep3);
            this.PanelForStep3.Controls.Add(this.PictureBoxTitleForStep3);
            this.PanelForStep3.Location = new System.Drawing.Point(125, 232);
            this.PanelForStep3.Name = "PanelForStep3";
            this.PanelForStep3.Size = new System.Drawing.Size(760, 500);
            this.PanelForStep3.TabIndex = 2;
            // 
            // PanelWorkAreaForStep3
            // 
            this.PanelWorkAreaForStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep3.Controls.Add(this.PanelWithFillStyleContainerForStep3);
            this.PanelWorkAreaForStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep3.Location = new System.Drawing.Point(0, 125);
            this.PanelWorkAreaForStep3.Name = "PanelWorkAreaForStep3";
            this.PanelWorkAreaForStep3.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep3.Size = new System.Drawing.Size(760, 375);
            this.PanelWorkAreaForStep3.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep3
            // 
            this.PanelWithFillStyleContainerForStep3.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep3.BasePosition = 1F;
            colorStructFor4LevelLinearGradient6.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient6.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient6.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient6.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient6.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient6.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContainerForStep3.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient6;
            this.PanelWithFillStyleContainerForStep3.Controls.Add(this.controlForSetupProductInfo1);
            this.PanelWithFillStyleContainerForStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep3.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep3.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep3.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep3.Name = "PanelWithFillStyleContainerForStep3";
            this.PanelWithFillStyleContainerForStep3.Radius = 12;
            this.PanelWithFillStyleContainerForStep3.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleContainerForStep3.Size = new System.Drawing.Size(750, 365);
            this.PanelWithFillStyleContainerForStep3.TabIndex = 4;
            // 
            // controlForSetupProductInfo1
            // 
            this.controlForSetupProductInfo1.BackColor = System.Drawing.Color.Transparent;
            this.controlForSetupProductInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForSetupProductInfo1.Location = new System.Drawing.Point(0, 0);
            this.controlForSetupProductInfo1.Name = "controlForSetupProductInfo1";
            product1.CreatorID = "";
            product1.Credits = 0;
            product1.Description = "";
            product1.ID = "";
            product1.Name = "";
            product1.Price = 0M;
            this.controlForSetupProductInfo1.Product = product1;
            this.controlForSetupProductInfo1.Size = new System.Drawing.Size(750, 365);
            this.controlForSetupProductInfo1.TabIndex = 0;
            // 
            // PanelPrompFortStep3
            // 
            this.PanelPrompFortStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep3.Controls.Add(this.PictureBoxPromptForStep3);
            this.PanelPrompFortStep3.Controls.Add(this.LabelStep3Prompt1);
            this.PanelPrompFortStep3.Controls.Add(this.LabelStep3Prompt2);
            this.PanelPrompFortStep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep3.Location = new System.Drawing.Point(0, 44);
            this.PanelPrompFortStep3.Name = "PanelPrompFortStep3";
            this.PanelPrompFortStep3.Size = new System.Drawing.Size(760, 81);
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
            this.LabelStep3Prompt1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.LabelStep3Prompt2.Text = "详实的产品信息，有助于快速建立客户的消费记录，方便以后分析客户的消费行为。\r\n通过产品的积分信息，有利于今后开展积分回报活动，建立和客户之间的纽带。";
            // 
            // PictureBoxTitleForStep3
            // 
            this.PictureBoxTitleForStep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoxTitleForStep3.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTitleForStep3.Image")));
            this.PictureBoxTitleForStep3.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxTitleForStep3.Name = "PictureBoxTitleForStep3";
            this.PictureBoxTitleForStep3.Size = new System.Drawing.Size(760, 44);
            this.PictureBoxTitleForStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTitleForStep3.TabIndex = 0;
            this.PictureBoxTitleForStep3.TabStop = false;
            // 
            // PanelForStep2
            // 
            this.PanelForStep2.Controls.Add(this.PanelWorkAreaForStep2);
            this.PanelForStep2.Controls.Add(this.PanelPrompFortStep2);
            this.PanelForStep2.Controls.Add(this.PictureBoxTitleForStep2);
            this.PanelForStep2.Location = new System.Drawing.Point(62, 273);
            this.PanelForStep2.Name = "PanelForStep2";
            this.PanelForStep2.Size = new System.Drawing.Size(760, 498);
            this.PanelForStep2.TabIndex = 1;
            // 
            // PanelWorkAreaForStep2
            // 
            this.PanelWorkAreaForStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep2.Controls.Add(this.PanelWithFillStyleContainerForStep2);
            this.PanelWorkAreaForStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep2.Location = new System.Drawing.Point(0, 125);
            this.PanelWorkAreaForStep2.Name = "PanelWorkAreaForStep2";
            this.PanelWorkAreaForStep2.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep2.Size = new System.Drawing.Size(760, 373);
            this.PanelWorkAreaForStep2.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep2
            // 
            this.PanelWithFillStyleContainerForStep2.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep2.BasePosition = 1F;
            colorStructFor4LevelLinearGradient7.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient7.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient7.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient7.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient7.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient7.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContainerForStep2.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient7;
            this.PanelWithFillStyleContainerForStep2.Controls.Add(this.controlForSetupBossPhoneNumber);
            this.PanelWithFillStyleContainerForStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep2.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep2.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep2.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep2.Name = "PanelWithFillStyleContainerForStep2";
            this.PanelWithFillStyleContainerForStep2.Radius = 12;
            this.PanelWithFillStyleContainerForStep2.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleContainerForStep2.Size = new System.Drawing.Size(750, 363);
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
            this.controlForSetupBossPhoneNumber.Size = new System.Drawing.Size(750, 363);
            this.controlForSetupBossPhoneNumber.TabIndex = 0;
            // 
            // PanelPrompFortStep2
            // 
            this.PanelPrompFortStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep2.Controls.Add(this.PictureBoxPromptForStep2);
            this.PanelPrompFortStep2.Controls.Add(this.LabelStep2Prompt1);
            this.PanelPrompFortStep2.Controls.Add(this.LabelStep2Prompt2);
            this.PanelPrompFortStep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep2.Location = new System.Drawing.Point(0, 44);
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
            this.LabelStep2Prompt1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.LabelStep2Prompt2.Text = "老板号码可用于找回登录密码、接收密码修改通知、导出联系人时的短信确认。\r\n也可通过将多个旺铺助手帐号（电话）的老板号码设为同一号码，轻松共享多用户数据。";
            // 
            // PictureBoxTitleForStep2
            // 
            this.PictureBoxTitleForStep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoxTitleForStep2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTitleForStep2.Image")));
            this.PictureBoxTitleForStep2.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxTitleForStep2.Name = "PictureBoxTitleForStep2";
            this.PictureBoxTitleForStep2.Size = new System.Drawing.Size(760, 44);
            this.PictureBoxTitleForStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTitleForStep2.TabIndex = 0;
            this.PictureBoxTitleForStep2.TabStop = false;
            // 
            // PanelForStep1
            // 
            this.PanelForStep1.Controls.Add(this.PanelWorkAreaForStep1);
            this.PanelForStep1.Controls.Add(this.PanelPrompFortStep1);
            this.PanelForStep1.Controls.Add(this.PictureBoxTitleForStep1);
            this.PanelForStep1.Cursor = System.Windows.Forms.Cursors.Default;
            this.PanelForStep1.Location = new System.Drawing.Point(8, 317);
            this.PanelForStep1.Name = "PanelForStep1";
            this.PanelForStep1.Size = new System.Drawing.Size(760, 500);
            this.PanelForStep1.TabIndex = 0;
            // 
            // PanelWorkAreaForStep1
            // 
            this.PanelWorkAreaForStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.PanelWorkAreaForStep1.Controls.Add(this.PanelWithFillStyleContainerForStep1);
            this.PanelWorkAreaForStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkAreaForStep1.Location = new System.Drawing.Point(0, 125);
            this.PanelWorkAreaForStep1.Name = "PanelWorkAreaForStep1";
            this.PanelWorkAreaForStep1.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkAreaForStep1.Size = new System.Drawing.Size(760, 375);
            this.PanelWorkAreaForStep1.TabIndex = 2;
            // 
            // PanelWithFillStyleContainerForStep1
            // 
            this.PanelWithFillStyleContainerForStep1.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep1.BasePosition = 1F;
            colorStructFor4LevelLinearGradient8.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient8.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient8.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient8.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient8.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient8.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContainerForStep1.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient8;
            this.PanelWithFillStyleContainerForStep1.Controls.Add(this.controlForModifyPassword);
            this.PanelWithFillStyleContainerForStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContainerForStep1.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep1.IsDrawBorder = true;
            this.PanelWithFillStyleContainerForStep1.Location = new System.Drawing.Point(5, 5);
            this.PanelWithFillStyleContainerForStep1.Name = "PanelWithFillStyleContainerForStep1";
            this.PanelWithFillStyleContainerForStep1.Radius = 12;
            this.PanelWithFillStyleContainerForStep1.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleContainerForStep1.Size = new System.Drawing.Size(750, 365);
            this.PanelWithFillStyleContainerForStep1.TabIndex = 2;
            // 
            // controlForModifyPassword
            // 
            this.controlForModifyPassword.BackColor = System.Drawing.Color.Transparent;
            this.controlForModifyPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlForModifyPassword.Location = new System.Drawing.Point(0, 0);
            this.controlForModifyPassword.Name = "controlForModifyPassword";
            this.controlForModifyPassword.Size = new System.Drawing.Size(750, 365);
            this.controlForModifyPassword.TabIndex = 0;
            // 
            // PanelPrompFortStep1
            // 
            this.PanelPrompFortStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(219)))));
            this.PanelPrompFortStep1.Controls.Add(this.PictureBoxPromptForStep1);
            this.PanelPrompFortStep1.Controls.Add(this.LabelStep1Prompt1);
            this.PanelPrompFortStep1.Controls.Add(this.LabelStep1Prompt2);
            this.PanelPrompFortStep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPrompFortStep1.Location = new System.Drawing.Point(0, 44);
            this.PanelPrompFortStep1.Name = "PanelPrompFortStep1";
            this.PanelPrompFortStep1.Size = new System.Drawing.Size(760, 81);
            this.PanelPrompFortStep1.TabIndex = 1;
            // 
            // PictureBoxPromptForStep1
            // 
            this.PictureBoxPromptForStep1.Image = global::NSuite.Properties.Resources.KD_InformAera_Step1;
            this.PictureBoxPromptForStep1.Location = new System.Drawing.Point(49, 8);
            this.PictureBoxPromptForStep1.Name = "PictureBoxPromptForStep1";
            this.PictureBoxPromptForStep1.Size = new System.Drawing.Size(62, 62);
            this.PictureBoxPromptForStep1.TabIndex = 0;
            this.PictureBoxPromptForStep1.TabStop = false;
            // 
            // LabelStep1Prompt1
            // 
            this.LabelStep1Prompt1.AutoSize = true;
            this.LabelStep1Prompt1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.LabelStep1Prompt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.LabelStep1Prompt1.Location = new System.Drawing.Point(123, 8);
            this.LabelStep1Prompt1.Name = "LabelStep1Prompt1";
            this.LabelStep1Prompt1.Size = new System.Drawing.Size(354, 26);
            this.LabelStep1Prompt1.TabIndex = 1;
            this.LabelStep1Prompt1.Text = "为确保您的业务数据安全，请修改密码！";
            // 
            // LabelStep1Prompt2
            // 
            this.LabelStep1Prompt2.AutoSize = true;
            this.LabelStep1Prompt2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelStep1Prompt2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(76)))), ((int)(((byte)(106)))));
            this.LabelStep1Prompt2.Location = new System.Drawing.Point(123, 44);
            this.LabelStep1Prompt2.Name = "LabelStep1Prompt2";
            this.LabelStep1Prompt2.Size = new System.Drawing.Size(560, 26);
            this.LabelStep1Prompt2.TabIndex = 2;
            this.LabelStep1Prompt2.Text = "为确保您的业务数据安全，建议您设置既包含英文字母也包含数字、长度不小于6位的登录密码。\r\n此后也可通过“系统设置/密码修改”随时进行更改密码。";
            // 
            // PictureBoxTitleForStep1
            // 
            this.PictureBoxTitleForStep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoxTitleForStep1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTitleForStep1.Image")));
            this.PictureBoxTitleForStep1.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxTitleForStep1.Name = "PictureBoxTitleForStep1";
            this.PictureBoxTitleForStep1.Size = new System.Drawing.Size(760, 44);
            this.PictureBoxTitleForStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTitleForStep1.TabIndex = 0;
            this.PictureBoxTitleForStep1.TabStop = false;
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForBottom.BasePosition = 1F;
            colorStructFor4LevelLinearGradient9.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient9.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient9.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient9.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient9.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient9.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleForBottom.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient9;
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForSaveManagementSMS);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForNext);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForPrevious);
            this.PanelWithFillStyleForBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelWithFillStyleForBottom.IsActiveExtProperty = true;
            this.PanelWithFillStyleForBottom.IsDrawBorder = true;
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(6, 504);
            this.PanelWithFillStyleForBottom.Name = "PanelWithFillStyleForBottom";
            this.PanelWithFillStyleForBottom.Radius = 0;
            this.PanelWithFillStyleForBottom.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(760, 42);
            this.PanelWithFillStyleForBottom.TabIndex = 1;
            // 
            // ButtonExForSaveManagementSMS
            // 
            this.ButtonExForSaveManagementSMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ButtonExForSaveManagementSMS.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForSaveManagementSMS.ColorForDisableBegin = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.ButtonExForSaveManagementSMS.ColorForDisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForSaveManagementSMS.ColorForDisableEnd = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.ButtonExForSaveManagementSMS.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(200)))));
            this.ButtonExForSaveManagementSMS.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(164)))), ((int)(((byte)(6)))));
            this.ButtonExForSaveManagementSMS.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(129)))), ((int)(((byte)(48)))));
            this.ButtonExForSaveManagementSMS.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(90)))));
            this.ButtonExForSaveManagementSMS.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForSaveManagementSMS.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(4)))));
            this.ButtonExForSaveManagementSMS.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(107)))), ((int)(((byte)(1)))));
            this.ButtonExForSaveManagementSMS.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForSaveManagementSMS.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(155)))), ((int)(((byte)(69)))));
            this.ButtonExForSaveManagementSMS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForSaveManagementSMS.ForeColor = System.Drawing.Color.White;
            this.ButtonExForSaveManagementSMS.IsFocusEffect = false;
            this.ButtonExForSaveManagementSMS.IsGlassEffect = false;
            this.ButtonExForSaveManagementSMS.Location = new System.Drawing.Point(500, 9);
            this.ButtonExForSaveManagementSMS.Name = "ButtonExForSaveManagementSMS";
            this.ButtonExForSaveManagementSMS.Size = new System.Drawing.Size(71, 27);
            this.ButtonExForSaveManagementSMS.TabIndex = 9;
            this.ButtonExForSaveManagementSMS.Text = "保存";
            this.ButtonExForSaveManagementSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForSaveManagementSMS.UseVisualStyleBackColor = true;
            this.ButtonExForSaveManagementSMS.Visible = false;
            this.ButtonExForSaveManagementSMS.Click += new System.EventHandler(this.ButtonExForSaveManagementSMS_Click);
            // 
            // ButtonExForNext
            // 
            this.ButtonExForNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ButtonExForNext.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForNext.ColorForDisableBegin = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.ButtonExForNext.ColorForDisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForNext.ColorForDisableEnd = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.ButtonExForNext.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(200)))));
            this.ButtonExForNext.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(164)))), ((int)(((byte)(6)))));
            this.ButtonExForNext.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(129)))), ((int)(((byte)(48)))));
            this.ButtonExForNext.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(90)))));
            this.ButtonExForNext.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForNext.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(4)))));
            this.ButtonExForNext.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(107)))), ((int)(((byte)(1)))));
            this.ButtonExForNext.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForNext.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(155)))), ((int)(((byte)(69)))));
            this.ButtonExForNext.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForNext.ForeColor = System.Drawing.Color.White;
            this.ButtonExForNext.IsFocusEffect = false;
            this.ButtonExForNext.IsGlassEffect = false;
            this.ButtonExForNext.Location = new System.Drawing.Point(678, 9);
            this.ButtonExForNext.Name = "ButtonExForNext";
            this.ButtonExForNext.Size = new System.Drawing.Size(71, 27);
            this.ButtonExForNext.TabIndex = 8;
            this.ButtonExForNext.Text = "下一步";
            this.ButtonExForNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForNext.UseVisualStyleBackColor = true;
            this.ButtonExForNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ButtonExForPrevious
            // 
            this.ButtonExForPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ButtonExForPrevious.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForPrevious.ColorForDisableBegin = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.ButtonExForPrevious.ColorForDisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForPrevious.ColorForDisableEnd = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.ButtonExForPrevious.ColorForHoverBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(200)))));
            this.ButtonExForPrevious.ColorForHoverBorder = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(164)))), ((int)(((byte)(6)))));
            this.ButtonExForPrevious.ColorForHoverEnd = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(129)))), ((int)(((byte)(48)))));
            this.ButtonExForPrevious.ColorForNormalBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(90)))));
            this.ButtonExForPrevious.ColorForNormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForPrevious.ColorForNormalEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(4)))));
            this.ButtonExForPrevious.ColorForPressedBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(107)))), ((int)(((byte)(1)))));
            this.ButtonExForPrevious.ColorForPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(80)))), ((int)(((byte)(37)))));
            this.ButtonExForPrevious.ColorForPressedEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(155)))), ((int)(((byte)(69)))));
            this.ButtonExForPrevious.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExForPrevious.ForeColor = System.Drawing.Color.White;
            this.ButtonExForPrevious.IsFocusEffect = false;
            this.ButtonExForPrevious.IsGlassEffect = false;
            this.ButtonExForPrevious.Location = new System.Drawing.Point(598, 9);
            this.ButtonExForPrevious.Name = "ButtonExForPrevious";
            this.ButtonExForPrevious.Size = new System.Drawing.Size(71, 27);
            this.ButtonExForPrevious.TabIndex = 6;
            this.ButtonExForPrevious.Text = "上一步";
            this.ButtonExForPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExForPrevious.UseVisualStyleBackColor = true;
            this.ButtonExForPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // ViewForWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 573);
            this.Controls.Add(this.PanelWithFillStyleForClient);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewForWizard";
            this.Padding = new System.Windows.Forms.Padding(-2);
            this.Radius = 12;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开店向导";
            this.Load += new System.EventHandler(this.WizardMainForm_Load);
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelWithFillStyleForWorkArea.ResumeLayout(false);
            this.PanelForStep4.ResumeLayout(false);
            this.PanelForStep4.PerformLayout();
            this.PanelWorkAreaForStep4.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep4.ResumeLayout(false);
            this.PanelPrompFortStep4.ResumeLayout(false);
            this.PanelPrompFortStep4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep4)).EndInit();
            this.PanelForStep6.ResumeLayout(false);
            this.PanelForStep6.PerformLayout();
            this.PanelWorkAreaForStep6.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep6.ResumeLayout(false);
            this.PanelForPromptStep6.ResumeLayout(false);
            this.PanelForPromptStep6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep6)).EndInit();
            this.PanelForStep5.ResumeLayout(false);
            this.PanelForStep5.PerformLayout();
            this.PanelWorkAreaForStep5.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep5.ResumeLayout(false);
            this.PanelPrompFortStep5.ResumeLayout(false);
            this.PanelPrompFortStep5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStateForStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfoForStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep5)).EndInit();
            this.PanelForStep3.ResumeLayout(false);
            this.PanelForStep3.PerformLayout();
            this.PanelWorkAreaForStep3.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep3.ResumeLayout(false);
            this.PanelPrompFortStep3.ResumeLayout(false);
            this.PanelPrompFortStep3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep3)).EndInit();
            this.PanelForStep2.ResumeLayout(false);
            this.PanelForStep2.PerformLayout();
            this.PanelWorkAreaForStep2.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep2.ResumeLayout(false);
            this.PanelPrompFortStep2.ResumeLayout(false);
            this.PanelPrompFortStep2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep2)).EndInit();
            this.PanelForStep1.ResumeLayout(false);
            this.PanelForStep1.PerformLayout();
            this.PanelWorkAreaForStep1.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep1.ResumeLayout(false);
            this.PanelPrompFortStep1.ResumeLayout(false);
            this.PanelPrompFortStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPromptForStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitleForStep1)).EndInit();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region wizard属性
        /// <summary>
        /// Step entries indexed by the integer value of EnumForWizard, as RefreshStepContent reads
        /// them. Clear empties the list when the form closes.
        /// </summary>
        public List<WizardControlObject> StepList
        {
            get { return m_StepList; }
            set { m_StepList = value; }
        }        
        /// <summary>
        /// Set on the first visit to the management SMS step, so its data loads only once and later
        /// visits keep the user's edits.
        /// </summary>
        private bool m_LoadForSetupManagementSMS = false;

        /// <summary>
        /// Same one-shot guard for the hangup SMS step's policy and blacklist loads.
        /// </summary>
        private bool m_LoadForSetupHangupSMS = false;
        private List<WizardControlObject> m_StepList = new List<WizardControlObject>();
        #endregion


        /// <summary>
        /// CTOR
        /// </summary>
        public ViewForWizard()
        {
            // Must run first, because the panel array and the step display below use the controls
            // it creates.
            InitializeComponent();

            this.Renderer = new ProfessionalRender(new ColorTableForWizard());

            this.LEFTINFO_PANNEL = new Panel[] { PanelForStep1, PanelForStep2, PanelForStep3, PanelForStep4, PanelForStep5, PanelForStep6 };

            //载入配色方案
            IniColorTable(BuiltInColorTable.Instance);

            // Shows the controller's current step and sets the buttons before Load subscribes to
            // StepChanged.
            this.Instance_StepChanged();

            // Runs after the step display, and its loop leaves PanelForStep1 frontmost.
            this.InitStepContent();
        }

        private void WizardMainForm_Load(object sender, EventArgs e)
        {
            NSuiteFormEx.GetInstance().VisibleChanged += new EventHandler(WizardMainForm_VisibleChanged);
            ControllerForWizard.Instance.StepChanged += new ControllerForWizard.ChangeStepEventHandler(Instance_StepChanged);
            // For UDB logins the password control gets the flag, and the Next click below then
            // moves straight past the password step.
            controlForModifyPassword.Ini(UserData.Instance.IsUDBLogin);

            if (UserData.Instance.IsUDBLogin)
            {
                // Simulated click. It passes the default-password check because that check exempts
                // UDB logins.
                this.btnNext_Click(this.ButtonExForNext, EventArgs.Empty);
            }

            LabelStep2Prompt2.Text = "老板号码可用于找回登录密码、接收密码修改通知、导出联系人时的短信确认。\r\n也可通过将多个旺铺助手帐号（电话）的老板号码设为同一号码，轻松共享多用户数据。";
        }

        /// <summary>
        /// Keeps this window in step with the main window's visibility. The Visible checks skip
        /// calls that would change nothing.
        /// </summary>
        private void WizardMainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (NSuiteFormEx.GetInstance().Visible)
            {
                if (!this.Visible)
                    this.Show();
            }
            else
            {
                if (this.Visible)
                    this.Hide();
            }
        }

        private void Instance_AdminNoGetSuccess()
        {
            this.ButtonExForNext.Enabled = true;
        }

        private void Instance_AdminNoGetFailed()
        {
            this.ButtonExForNext.Enabled = false;
        }

        private void Instance_ManageNoEmpty()
        {
        }

        private void Instance_OnCompleted(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Instance_StepChangeFailed(string info)
        {
            MessageBox.Show(info);
        }

        /// <summary>
        /// The save button is hidden first, so only the management SMS branch turns it back on. A
        /// step with no matching case leaves the panel order unchanged but still refreshes the
        /// buttons.
        /// </summary>
        private void Instance_StepChanged()
        {
            this.ButtonExForSaveManagementSMS.Visible = false;

            switch (ControllerForWizard.Instance.CurrentStep)
            {
                case EnumForWizard.ModifyPassword:
                    this.ShowResetPasswordControl();
                    break;
                case EnumForWizard.SetupBossPhoneNumber:
                    this.ShowSetupBossPhoneNumberControl();
                    break;
                case EnumForWizard.SetupProductInfo:
                    this.ShowSetupProductInfoControl();
                    break;
                case EnumForWizard.SetupManagementSMS:
                    this.ShowSetupManagementSMSControl();
                    break;
                case EnumForWizard.SetupHangupSMS:
                    this.ShowSetupHangupSMSControl();
                    break;
                case EnumForWizard.ImportContact:
                    this.ShowExportContactControl();
                    break;
            }

            this.RefreshBtnState();
        }

        private void ShowResetPasswordControl()
        {
            PanelForStep1.BringToFront();
        }

        /// <summary>
        /// Each Show method closes the pop-up windows of the neighbouring steps' controls before
        /// bringing its own panel forward. Here it is step 3's control, reached again when moving
        /// back.
        /// </summary>
        private void ShowSetupBossPhoneNumberControl()
        {
            controlForSetupProductInfo1.ClearPopWindows();
            PanelForStep2.BringToFront();
        }

        private void ShowSetupProductInfoControl()
        {
            controlForSetupManagementSMS1.ClearPopWindows();
            PanelForStep3.BringToFront();
            // Unlike steps 4 and 5, product data is reloaded on every visit.
            this.controlForSetupProductInfo1.LoadData();
        }

        private void ShowSetupManagementSMSControl()
        {
            controlForSetupProductInfo1.ClearPopWindows();
            controlForSetupHangupSMS1.ClearPopWindows();

            this.ButtonExForSaveManagementSMS.Visible = true;
            PanelForStep4.BringToFront();

            if (!m_LoadForSetupManagementSMS)
            {
                m_LoadForSetupManagementSMS = true;

                controlForSetupManagementSMS1.LoadData();

                // On the first visit, if no phone numbers are loaded, management SMS is switched
                // on by default.
                if (controlForSetupManagementSMS1.CountForPhoneNumber == 0)
                    controlForSetupManagementSMS1.ManagementSMSEnabled = true;
            }

            // Syncs the switch image with the flag, whether it was just defaulted or set on an
            // earlier visit.
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_ON_Normal;
            else
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_Off_Normal;
        }

        private void ShowSetupHangupSMSControl()
        {
            controlForSetupManagementSMS1.ClearPopWindows();
            PanelForStep5.BringToFront();

            if (!m_LoadForSetupHangupSMS)
            {
                m_LoadForSetupHangupSMS = true;
                // BeginInvoke queues the loads to run after the current message, so the panel is
                // shown first. The flag is set beforehand, so a quick return to this step queues
                // nothing more.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    controlForSetupHangupSMS1.LoadDataForPolicy();
                    controlForSetupHangupSMS1.LoadDataForBlacklist(false);
                });
            }
        }

        private void ShowExportContactControl()
        {
            controlForSetupHangupSMS1.ClearPopWindows();
            PanelForStep6.BringToFront();
        }

        /// <summary>
        /// Marks each visible step entry against the current index. For example, with current step
        /// 2, entries 0 and 1 get the ok icon with a black label, entry 2 gets the on icon, and
        /// entries 3 to 5 get the no1 icon with a dark gray label. m_StepList must contain index
        /// currentStep, or the last line's indexer throws.
        /// </summary>
        private void RefreshStepContent()
        {
            int currentStep = (int)ControllerForWizard.Instance.CurrentStep;

            for (int index = 0; index < m_StepList.Count; index++)
            {
                if (!m_StepList[index].LblStep.Visible)
                    continue;

                if (index == currentStep)
                {
                    m_StepList[index].PBoxStep.Image = Resources.on;
                }
                else if (index < currentStep)
                {
                    m_StepList[index].PBoxStep.Image = Resources.ok;
                    m_StepList[index].LblStep.ForeColor = Color.Black;
                }
                else
                {
                    m_StepList[index].PBoxStep.Image = Resources.no1;
                    m_StepList[index].LblStep.ForeColor = Color.DarkGray;
                }
            }

            m_StepList[currentStep].PanelWorkArea.BringToFront();
        }

        /// <summary>
        /// On the first step Previous is disabled. On the last step Next becomes "完成" and its
        /// Enabled state is left as it was. Every other step enables both buttons.
        /// </summary>
        private void RefreshBtnState()
        {
            if (ControllerForWizard.Instance.CurrentStep == EnumForWizard.ModifyPassword)
            {
                this.ButtonExForPrevious.Enabled = false;
                this.ButtonExForNext.Enabled = true;
                this.ButtonExForNext.Text = "下一步";
            }
            else if (ControllerForWizard.Instance.CurrentStep == EnumForWizard.ImportContact)
            {
                this.ButtonExForPrevious.Enabled = true;
                this.ButtonExForNext.Text = "完成";
            }
            else
            {
                this.ButtonExForPrevious.Enabled = true;
                this.ButtonExForNext.Enabled = true;
                this.ButtonExForNext.Text = "下一步";
            }
        }

        /// <summary>
        /// Controller errors are shown in a message box rather than propagated.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                ControllerForWizard.Instance.PrevStep();
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现错误:" + ex.Message);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // While the initial password is unchanged, only UDB logins may advance. Everyone
                // else gets a prompt and stays on the step.
                if (UserData.Instance.IsDefaultPwd && !UserData.Instance.IsUDBLogin)
                {
                    MessageBox.Show("修改初始密码后，才能进行下一步操作。", "开店向导", MessageBoxButtons.OK);
                }
                else
                {
                    if (this.ButtonExForNext.Text == "完成")
                    {
                        // Close goes through OnClosing, so the user still has to confirm.
                        this.Close();
                        return;
                    }

                    ControllerForWizard.Instance.NextStep();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现错误:" + ex.Message);
            }
        }

        /// <summary>
        /// GetLength(0) is 6 here. The loop runs from index 5 down to 0, so each earlier panel is
        /// raised above the later ones and step 1 ends up on top.
        /// </summary>
        private void InitStepContent()
        {
            for (int index = LEFTINFO_PANNEL.GetLength(0) - 1; index >= 0; index--)
            {
                LEFTINFO_PANNEL[index].Dock = DockStyle.Fill;
                LEFTINFO_PANNEL[index].BringToFront();
            }
        }

        /// <summary>
        /// clear
        /// </summary>
        private void Clear()
        {
            // Removing a new delegate that has the same target and method detaches the existing
            // subscription, because delegates compare by target and method.
            ControllerForWizard.Instance.StepChanged -= new ControllerForWizard.ChangeStepEventHandler(Instance_StepChanged);
            ControllerForWizard.Instance.StepChangeFailed -= new ControllerForWizard.ChangeStepFailEventHandler(Instance_StepChangeFailed);
            NSuiteFormEx.GetInstance().VisibleChanged -= new EventHandler(WizardMainForm_VisibleChanged);

            // Resets the singleton controller so the next wizard starts from its default step,
            // then releases the controller's FormInstance and clears the reference.
            ControllerForWizard.Instance.SetCurrentStepDefault();

            StepList.Clear();

            if (null != ControllerForWizard.Instance.FormInstance)
            {
                ControllerForWizard.Instance.FormInstance.Dispose();
                ControllerForWizard.Instance.FormInstance = null;
            }
        }

        /// <summary>
        /// OnClosing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // Any answer other than Yes cancels the close and leaves the wizard's state
                // untouched.
                MessageBoxEx msgBox = new MessageBoxEx("您确定完成了向导的设置并且要关闭？");
                if (msgBox.ShowDialog() != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }

                this.Clear();

                // UDB logins always record that the wizard was opened. Other logins record it only
                // if the default password was changed. Otherwise the whole process is killed on
                // the spot and base.OnClosing is never reached.
                if (UserData.Instance.IsUDBLogin)
                {
                    UserConfig.Instance.IsWizardOpend = true;
                }
                else
                {
                    if (UserData.Instance.IsDefaultPwd)
                    {
                        Process.GetCurrentProcess().Kill();
                    }
                    else
                    {
                        UserConfig.Instance.IsWizardOpend = true;
                    }
                }
            }
            catch
            {
            }

            base.OnClosing(e);
        }


        public void IniColorTable(BuiltInColorTable instance)
        {
        }

        /// <summary>
        /// The save is queued with BeginInvoke, so it runs after the click has been handled.
        /// </summary>
        private void ButtonExForSaveManagementSMS_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                controlForSetupManagementSMS1.SaveData();
            });
        }

        /// <summary>
        /// Shows the hover variant that matches the current switch state.
        /// </summary>
        private void PictureBoxStateForStep4_MouseEnter(object sender, EventArgs e)
        {
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_ON_Hover;
            else
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_Off_Hover;
        }

        /// <summary>
        /// Restores the normal variant that matches the current switch state.
        /// </summary>
        private void PictureBoxStateForStep4_MouseLeave(object sender, EventArgs e)
        {
            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_ON_Normal;
            else
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_Off_Normal;
        }

        /// <summary>
        /// Flips the flag and shows the hover image for the new state, since the pointer is still
        /// over the switch.
        /// </summary>
        private void PictureBoxStateForStep4_MouseClick(object sender, MouseEventArgs e)
        {
            controlForSetupManagementSMS1.ManagementSMSEnabled = !controlForSetupManagementSMS1.ManagementSMSEnabled;

            if (controlForSetupManagementSMS1.ManagementSMSEnabled)
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_ON_Hover;
            else
                PictureBoxStateForStep4.Image = Resources.KD_InformAera_Btn_Off_Hover;
        }        
    }
}
