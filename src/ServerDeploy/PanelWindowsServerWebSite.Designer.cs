namespace ServerDeploy
{
    partial class PanelWindowsServerWebSite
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
            this.BtnStopWindowsServer = new System.Windows.Forms.Button();
            this.cbWindowsServerList = new System.Windows.Forms.CheckedListBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblDescribe = new System.Windows.Forms.Label();
            this.BtnClearCheck = new System.Windows.Forms.Button();
            this.BtnDefaultCheckState = new System.Windows.Forms.Button();
            System.Windows.Forms.Button BtnAllCheck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnAllCheck
            // 
            BtnAllCheck.Location = new System.Drawing.Point(3, 320);
            BtnAllCheck.Name = "BtnAllCheck";
            BtnAllCheck.Size = new System.Drawing.Size(56, 23);
            BtnAllCheck.TabIndex = 17;
            BtnAllCheck.Text = "全选";
            BtnAllCheck.UseVisualStyleBackColor = true;
            BtnAllCheck.Click += new System.EventHandler(this.BtnAllCheck_Click);
            // 
            // BtnStopWindowsServer
            // 
            this.BtnStopWindowsServer.Location = new System.Drawing.Point(248, 320);
            this.BtnStopWindowsServer.Name = "BtnStopWindowsServer";
            this.BtnStopWindowsServer.Size = new System.Drawing.Size(75, 23);
            this.BtnStopWindowsServer.TabIndex = 13;
            this.BtnStopWindowsServer.Text = "停止";
            this.BtnStopWindowsServer.UseVisualStyleBackColor = true;
            this.BtnStopWindowsServer.Click += new System.EventHandler(this.BtnStopWindowsServer_Click);
            // 
            // cbWindowsServerList
            // 
            this.cbWindowsServerList.FormattingEnabled = true;
            this.cbWindowsServerList.Location = new System.Drawing.Point(5, 29);
            this.cbWindowsServerList.Name = "cbWindowsServerList";
            this.cbWindowsServerList.Size = new System.Drawing.Size(659, 260);
            this.cbWindowsServerList.TabIndex = 15;
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(5, 11);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(53, 12);
            this.lblServerName.TabIndex = 18;
            this.lblServerName.Text = "服务名称";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(246, 11);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(29, 12);
            this.lblState.TabIndex = 19;
            this.lblState.Text = "状态";
            // 
            // lblDescribe
            // 
            this.lblDescribe.AutoSize = true;
            this.lblDescribe.Location = new System.Drawing.Point(361, 11);
            this.lblDescribe.Name = "lblDescribe";
            this.lblDescribe.Size = new System.Drawing.Size(29, 12);
            this.lblDescribe.TabIndex = 20;
            this.lblDescribe.Text = "描述";
            // 
            // BtnClearCheck
            // 
            this.BtnClearCheck.Location = new System.Drawing.Point(73, 320);
            this.BtnClearCheck.Name = "BtnClearCheck";
            this.BtnClearCheck.Size = new System.Drawing.Size(62, 23);
            this.BtnClearCheck.TabIndex = 21;
            this.BtnClearCheck.Text = "清空";
            this.BtnClearCheck.UseVisualStyleBackColor = true;
            this.BtnClearCheck.Click += new System.EventHandler(this.BtnClearCheck_Click);
            // 
            // BtnDefaultCheckState
            // 
            this.BtnDefaultCheckState.Location = new System.Drawing.Point(152, 320);
            this.BtnDefaultCheckState.Name = "BtnDefaultCheckState";
            this.BtnDefaultCheckState.Size = new System.Drawing.Size(75, 23);
            this.BtnDefaultCheckState.TabIndex = 22;
            this.BtnDefaultCheckState.Text = "恢复默认";
            this.BtnDefaultCheckState.UseVisualStyleBackColor = true;
            this.BtnDefaultCheckState.Click += new System.EventHandler(this.BtnDefaultCheckState_Click);
            // 
            // PanelWindowsServerWebSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnDefaultCheckState);
            this.Controls.Add(this.BtnClearCheck);
            this.Controls.Add(this.lblDescribe);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(BtnAllCheck);
            this.Controls.Add(this.cbWindowsServerList);
            this.Controls.Add(this.BtnStopWindowsServer);
            this.Name = "PanelWindowsServerWebSite";
            this.Size = new System.Drawing.Size(672, 361);
            this.Load += new System.EventHandler(this.PanelWindowsServerWebSite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnStopWindowsServer;
        private System.Windows.Forms.CheckedListBox cbWindowsServerList;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblDescribe;
        private System.Windows.Forms.Button BtnClearCheck;
        private System.Windows.Forms.Button BtnDefaultCheckState;
    }
}
