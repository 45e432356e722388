namespace NSuite
{
    partial class ViewForTestInterface
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForTestInterface));
            this.propertyGridForResult = new System.Windows.Forms.PropertyGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ButtonExModifyPassword = new RalreRio.ButtonEx();
            this.ButtonExBlacklist_Delete = new RalreRio.ButtonEx();
            this.ButtonExBlacklist_Add = new RalreRio.ButtonEx();
            this.ButtonExBlacklist_GetAll = new RalreRio.ButtonEx();
            this.ButtonExTenant_MergeDone = new RalreRio.ButtonEx();
            this.ButtonExTenant_Merge = new RalreRio.ButtonEx();
            this.ButtonExTenant_UpdateAdminNo = new RalreRio.ButtonEx();
            this.ButtonExVCode_VerifyCode = new RalreRio.ButtonEx();
            this.ButtonExVCode_GenerateVerifyCode = new RalreRio.ButtonEx();
            this.ButtonExHangUpSMS_GetAgentTelConfigs = new RalreRio.ButtonEx();
            this.ButtonExManagementSMS_Update = new RalreRio.ButtonEx();
            this.ButtonExHangUpSMS_DeleteConfig = new RalreRio.ButtonEx();
            this.ButtonExHangUpSMS_SaveConfig = new RalreRio.ButtonEx();
            this.ButtonExHangUpSMS_GetAgentTels = new RalreRio.ButtonEx();
            this.ButtonExHangUpSMS_GetDefaultTemplate = new RalreRio.ButtonEx();
            this.ButtonExHangUpSMS_GetAll = new RalreRio.ButtonEx();
            this.ButtonExManagementSMS_Query = new RalreRio.ButtonEx();
            this.ButtonExLogin = new RalreRio.ButtonEx();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGridForResult
            // 
            this.propertyGridForResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridForResult.Location = new System.Drawing.Point(0, 0);
            this.propertyGridForResult.Name = "propertyGridForResult";
            this.propertyGridForResult.Size = new System.Drawing.Size(313, 469);
            this.propertyGridForResult.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExModifyPassword);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExBlacklist_Delete);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExBlacklist_Add);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExBlacklist_GetAll);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExTenant_MergeDone);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExTenant_Merge);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExTenant_UpdateAdminNo);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExVCode_VerifyCode);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExVCode_GenerateVerifyCode);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExHangUpSMS_GetAgentTelConfigs);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExManagementSMS_Update);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExHangUpSMS_DeleteConfig);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExHangUpSMS_SaveConfig);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExHangUpSMS_GetAgentTels);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExHangUpSMS_GetDefaultTemplate);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExHangUpSMS_GetAll);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExManagementSMS_Query);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonExLogin);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propertyGridForResult);
            this.splitContainer1.Size = new System.Drawing.Size(793, 469);
            this.splitContainer1.SplitterDistance = 476;
            this.splitContainer1.TabIndex = 1;
            // 
            // ButtonExModifyPassword
            // 
            this.ButtonExModifyPassword.Location = new System.Drawing.Point(20, 433);
            this.ButtonExModifyPassword.Name = "ButtonExModifyPassword";
            this.ButtonExModifyPassword.Size = new System.Drawing.Size(193, 23);
            this.ButtonExModifyPassword.TabIndex = 17;
            this.ButtonExModifyPassword.Text = "ModifyPassword";
            this.ButtonExModifyPassword.UseVisualStyleBackColor = true;
            this.ButtonExModifyPassword.Click += new System.EventHandler(this.ButtonExModifyPassword_Click);
            // 
            // ButtonExBlacklist_Delete
            // 
            this.ButtonExBlacklist_Delete.ForeColor = System.Drawing.Color.Red;
            this.ButtonExBlacklist_Delete.Location = new System.Drawing.Point(250, 269);
            this.ButtonExBlacklist_Delete.Name = "ButtonExBlacklist_Delete";
            this.ButtonExBlacklist_Delete.Size = new System.Drawing.Size(193, 23);
            this.ButtonExBlacklist_Delete.TabIndex = 16;
            this.ButtonExBlacklist_Delete.Text = "Blacklist_Delete";
            this.ButtonExBlacklist_Delete.UseVisualStyleBackColor = true;
            // 
            // ButtonExBlacklist_Add
            // 
            this.ButtonExBlacklist_Add.ForeColor = System.Drawing.Color.Red;
            this.ButtonExBlacklist_Add.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExBlacklist_Add.Image")));
            this.ButtonExBlacklist_Add.Location = new System.Drawing.Point(250, 240);
            this.ButtonExBlacklist_Add.Name = "ButtonExBlacklist_Add";
            this.ButtonExBlacklist_Add.Size = new System.Drawing.Size(193, 23);
            this.ButtonExBlacklist_Add.TabIndex = 15;
            this.ButtonExBlacklist_Add.Text = "Blacklist_Add";
            this.ButtonExBlacklist_Add.UseVisualStyleBackColor = true;
            // 
            // ButtonExBlacklist_GetAll
            // 
            this.ButtonExBlacklist_GetAll.Location = new System.Drawing.Point(20, 240);
            this.ButtonExBlacklist_GetAll.Name = "ButtonExBlacklist_GetAll";
            this.ButtonExBlacklist_GetAll.Size = new System.Drawing.Size(193, 23);
            this.ButtonExBlacklist_GetAll.TabIndex = 14;
            this.ButtonExBlacklist_GetAll.Text = "Blacklist_GetAll";
            this.ButtonExBlacklist_GetAll.UseVisualStyleBackColor = true;
            this.ButtonExBlacklist_GetAll.Click += new System.EventHandler(this.ButtonExBlacklist_GetAll_Click);
            // 
            // ButtonExTenant_MergeDone
            // 
            this.ButtonExTenant_MergeDone.ForeColor = System.Drawing.Color.Red;
            this.ButtonExTenant_MergeDone.Location = new System.Drawing.Point(250, 384);
            this.ButtonExTenant_MergeDone.Name = "ButtonExTenant_MergeDone";
            this.ButtonExTenant_MergeDone.Size = new System.Drawing.Size(193, 23);
            this.ButtonExTenant_MergeDone.TabIndex = 13;
            this.ButtonExTenant_MergeDone.Text = "Tenant_MergeDone";
            this.ButtonExTenant_MergeDone.UseVisualStyleBackColor = true;
            this.ButtonExTenant_MergeDone.Click += new System.EventHandler(this.ButtonExTenant_MergeDone_Click);
            // 
            // ButtonExTenant_Merge
            // 
            this.ButtonExTenant_Merge.ForeColor = System.Drawing.Color.Red;
            this.ButtonExTenant_Merge.Location = new System.Drawing.Point(250, 355);
            this.ButtonExTenant_Merge.Name = "ButtonExTenant_Merge";
            this.ButtonExTenant_Merge.Size = new System.Drawing.Size(193, 23);
            this.ButtonExTenant_Merge.TabIndex = 12;
            this.ButtonExTenant_Merge.Text = "Tenant_Merge";
            this.ButtonExTenant_Merge.UseVisualStyleBackColor = true;
            this.ButtonExTenant_Merge.Click += new System.EventHandler(this.ButtonExTenant_Merge_Click);
            // 
            // ButtonExTenant_UpdateAdminNo
            // 
            this.ButtonExTenant_UpdateAdminNo.ForeColor = System.Drawing.Color.Red;
            this.ButtonExTenant_UpdateAdminNo.Location = new System.Drawing.Point(250, 326);
            this.ButtonExTenant_UpdateAdminNo.Name = "ButtonExTenant_UpdateAdminNo";
            this.ButtonExTenant_UpdateAdminNo.Size = new System.Drawing.Size(193, 23);
            this.ButtonExTenant_UpdateAdminNo.TabIndex = 11;
            this.ButtonExTenant_UpdateAdminNo.Text = "Tenant_UpdateAdminNo";
            this.ButtonExTenant_UpdateAdminNo.UseVisualStyleBackColor = true;
            this.ButtonExTenant_UpdateAdminNo.Click += new System.EventHandler(this.ButtonExTenant_UpdateAdminNo_Click);
            // 
            // ButtonExVCode_VerifyCode
            // 
            this.ButtonExVCode_VerifyCode.Location = new System.Drawing.Point(20, 326);
            this.ButtonExVCode_VerifyCode.Name = "ButtonExVCode_VerifyCode";
            this.ButtonExVCode_VerifyCode.Size = new System.Drawing.Size(193, 23);
            this.ButtonExVCode_VerifyCode.TabIndex = 10;
            this.ButtonExVCode_VerifyCode.Text = "VCode_VerifyCode";
            this.ButtonExVCode_VerifyCode.UseVisualStyleBackColor = true;
            this.ButtonExVCode_VerifyCode.Click += new System.EventHandler(this.ButtonExVCode_VerifyCode_Click);
            // 
            // ButtonExVCode_GenerateVerifyCode
            // 
            this.ButtonExVCode_GenerateVerifyCode.Location = new System.Drawing.Point(20, 297);
            this.ButtonExVCode_GenerateVerifyCode.Name = "ButtonExVCode_GenerateVerifyCode";
            this.ButtonExVCode_GenerateVerifyCode.Size = new System.Drawing.Size(193, 23);
            this.ButtonExVCode_GenerateVerifyCode.TabIndex = 9;
            this.ButtonExVCode_GenerateVerifyCode.Text = "VCode_GenerateVerifyCode";
            this.ButtonExVCode_GenerateVerifyCode.UseVisualStyleBackColor = true;
            this.ButtonExVCode_GenerateVerifyCode.Click += new System.EventHandler(this.ButtonExVCode_GenerateVerifyCode_Click);
            // 
            // ButtonExHangUpSMS_GetAgentTelConfigs
            // 
            this.ButtonExHangUpSMS_GetAgentTelConfigs.Location = new System.Drawing.Point(20, 191);
            this.ButtonExHangUpSMS_GetAgentTelConfigs.Name = "ButtonExHangUpSMS_GetAgentTelConfigs";
            this.ButtonExHangUpSMS_GetAgentTelConfigs.Size = new System.Drawing.Size(193, 23);
            this.ButtonExHangUpSMS_GetAgentTelConfigs.TabIndex = 8;
            this.ButtonExHangUpSMS_GetAgentTelConfigs.Text = "HangUpSMS_GetAgentTelConfigs";
            this.ButtonExHangUpSMS_GetAgentTelConfigs.UseVisualStyleBackColor = true;
            this.ButtonExHangUpSMS_GetAgentTelConfigs.Click += new System.EventHandler(this.ButtonExHangUpSMS_GetAgentTelConfigs_Click);
            // 
            // ButtonExManagementSMS_Update
            // 
            this.ButtonExManagementSMS_Update.ForeColor = System.Drawing.Color.Red;
            this.ButtonExManagementSMS_Update.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExManagementSMS_Update.Image")));
            this.ButtonExManagementSMS_Update.Location = new System.Drawing.Point(250, 52);
            this.ButtonExManagementSMS_Update.Name = "ButtonExManagementSMS_Update";
            this.ButtonExManagementSMS_Update.Size = new System.Drawing.Size(160, 23);
            this.ButtonExManagementSMS_Update.TabIndex = 7;
            this.ButtonExManagementSMS_Update.Text = "ManagementSMS_Query";
            this.ButtonExManagementSMS_Update.UseVisualStyleBackColor = true;
            // 
            // ButtonExHangUpSMS_DeleteConfig
            // 
            this.ButtonExHangUpSMS_DeleteConfig.ForeColor = System.Drawing.Color.Red;
            this.ButtonExHangUpSMS_DeleteConfig.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExHangUpSMS_DeleteConfig.Image")));
            this.ButtonExHangUpSMS_DeleteConfig.Location = new System.Drawing.Point(250, 133);
            this.ButtonExHangUpSMS_DeleteConfig.Name = "ButtonExHangUpSMS_DeleteConfig";
            this.ButtonExHangUpSMS_DeleteConfig.Size = new System.Drawing.Size(193, 23);
            this.ButtonExHangUpSMS_DeleteConfig.TabIndex = 6;
            this.ButtonExHangUpSMS_DeleteConfig.Text = "HangUpSMS_DeleteConfig";
            this.ButtonExHangUpSMS_DeleteConfig.UseVisualStyleBackColor = true;
            // 
            // ButtonExHangUpSMS_SaveConfig
            // 
            this.ButtonExHangUpSMS_SaveConfig.ForeColor = System.Drawing.Color.Red;
            this.ButtonExHangUpSMS_SaveConfig.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExHangUpSMS_SaveConfig.Image")));
            this.ButtonExHangUpSMS_SaveConfig.Location = new System.Drawing.Point(250, 104);
            this.ButtonExHangUpSMS_SaveConfig.Name = "ButtonExHangUpSMS_SaveConfig";
            this.ButtonExHangUpSMS_SaveConfig.Size = new System.Drawing.Size(193, 23);
            this.ButtonExHangUpSMS_SaveConfig.TabIndex = 5;
            this.ButtonExHangUpSMS_SaveConfig.Text = "HangUpSMS_SaveConfig";
            this.ButtonExHangUpSMS_SaveConfig.UseVisualStyleBackColor = true;
            // 
            // ButtonExHangUpSMS_GetAgentTels
            // 
            this.ButtonExHangUpSMS_GetAgentTels.Location = new System.Drawing.Point(20, 162);
            this.ButtonExHangUpSMS_GetAgentTels.Name = "ButtonExHangUpSMS_GetAgentTels";
            this.ButtonExHangUpSMS_GetAgentTels.Size = new System.Drawing.Size(193, 23);
            this.ButtonExHangUpSMS_GetAgentTels.TabIndex = 4;
            this.ButtonExHangUpSMS_GetAgentTels.Text = "HangUpSMS_GetAgentTels";
            this.ButtonExHangUpSMS_GetAgentTels.UseVisualStyleBackColor = true;
            this.ButtonExHangUpSMS_GetAgentTels.Click += new System.EventHandler(this.ButtonExHangUpSMS_GetAgentTels_Click);
            // 
            // ButtonExHangUpSMS_GetDefaultTemplate
            // 
            this.ButtonExHangUpSMS_GetDefaultTemplate.Location = new System.Drawing.Point(20, 133);
            this.ButtonExHangUpSMS_GetDefaultTemplate.Name = "ButtonExHangUpSMS_GetDefaultTemplate";
            this.ButtonExHangUpSMS_GetDefaultTemplate.Size = new System.Drawing.Size(193, 23);
            this.ButtonExHangUpSMS_GetDefaultTemplate.TabIndex = 3;
            this.ButtonExHangUpSMS_GetDefaultTemplate.Text = "HangUpSMS_GetDefaultTemplate";
            this.ButtonExHangUpSMS_GetDefaultTemplate.UseVisualStyleBackColor = true;
            this.ButtonExHangUpSMS_GetDefaultTemplate.Click += new System.EventHandler(this.ButtonExHangUpSMS_GetDefaultTemplate_Click);
            // 
            // ButtonExHangUpSMS_GetAll
            // 
            this.ButtonExHangUpSMS_GetAll.Location = new System.Drawing.Point(20, 104);
            this.ButtonExHangUpSMS_GetAll.Name = "ButtonExHangUpSMS_GetAll";
            this.ButtonExHangUpSMS_GetAll.Size = new System.Drawing.Size(193, 23);
            this.ButtonExHangUpSMS_GetAll.TabIndex = 2;
            this.ButtonExHangUpSMS_GetAll.Text = "HangUpSMS_GetAll";
            this.ButtonExHangUpSMS_GetAll.UseVisualStyleBackColor = true;
            this.ButtonExHangUpSMS_GetAll.Click += new System.EventHandler(this.ButtonExHangUpSMS_GetAll_Click);
            // 
            // ButtonExManagementSMS_Query
            // 
            this.ButtonExManagementSMS_Query.Location = new System.Drawing.Point(20, 52);
            this.ButtonExManagementSMS_Query.Name = "ButtonExManagementSMS_Query";
            this.ButtonExManagementSMS_Query.Size = new System.Drawing.Size(160, 23);
            this.ButtonExManagementSMS_Query.TabIndex = 1;
            this.ButtonExManagementSMS_Query.Text = "ManagementSMS_Query";
            this.ButtonExManagementSMS_Query.UseVisualStyleBackColor = true;
            this.ButtonExManagementSMS_Query.Click += new System.EventHandler(this.ButtonExManagementSMSQuery_Click);
            // 
            // ButtonExLogin
            // 
            this.ButtonExLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(182)))), ((int)(((byte)(226)))));
            this.ButtonExLogin.Location = new System.Drawing.Point(20, 14);
            this.ButtonExLogin.Name = "ButtonExLogin";
            this.ButtonExLogin.Size = new System.Drawing.Size(106, 23);
            this.ButtonExLogin.TabIndex = 0;
            this.ButtonExLogin.Text = "第一步:登录";
            this.ButtonExLogin.UseVisualStyleBackColor = true;
            this.ButtonExLogin.Click += new System.EventHandler(this.ButtonExLogin_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(250, 191);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(149, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ViewForTestInterface
            // 
            this.ClientSize = new System.Drawing.Size(799, 496);
            this.Controls.Add(this.splitContainer1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(234)))), ((int)(((byte)(181)))));
            this.Name = "ViewForTestInterface";
            this.Text = "接口测试工具";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PropertyGrid propertyGridForResult;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RalreRio.ButtonEx ButtonExLogin;
        private RalreRio.ButtonEx ButtonExManagementSMS_Query;
        private RalreRio.ButtonEx ButtonExHangUpSMS_GetAll;
        private RalreRio.ButtonEx ButtonExHangUpSMS_GetAgentTels;
        private RalreRio.ButtonEx ButtonExHangUpSMS_GetDefaultTemplate;
        private RalreRio.ButtonEx ButtonExManagementSMS_Update;
        private RalreRio.ButtonEx ButtonExHangUpSMS_DeleteConfig;
        private RalreRio.ButtonEx ButtonExHangUpSMS_SaveConfig;
        private RalreRio.ButtonEx ButtonExHangUpSMS_GetAgentTelConfigs;
        private RalreRio.ButtonEx ButtonExVCode_GenerateVerifyCode;
        private RalreRio.ButtonEx ButtonExVCode_VerifyCode;
        private RalreRio.ButtonEx ButtonExTenant_UpdateAdminNo;
        private RalreRio.ButtonEx ButtonExTenant_MergeDone;
        private RalreRio.ButtonEx ButtonExTenant_Merge;
        private RalreRio.ButtonEx ButtonExBlacklist_Add;
        private RalreRio.ButtonEx ButtonExBlacklist_GetAll;
        private RalreRio.ButtonEx ButtonExBlacklist_Delete;
        private RalreRio.ButtonEx ButtonExModifyPassword;
        private System.Windows.Forms.Button button1;
    }
}
