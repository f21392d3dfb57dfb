namespace ServerDeploy
{
    partial class MainForm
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabWindowsServer = new System.Windows.Forms.TabPage();
            this.tabRegedit = new System.Windows.Forms.TabPage();
            this.panelWindowsServerWebSite = new ServerDeploy.PanelWindowsServerWebSite();
            this.panelEditRegexControl = new WindowsFormsControlLibrary.PanelEditRegexControl();
            this.tabMain.SuspendLayout();
            this.tabWindowsServer.SuspendLayout();
            this.tabRegedit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabWindowsServer);
            this.tabMain.Controls.Add(this.tabRegedit);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(688, 410);
            this.tabMain.TabIndex = 0;
            // 
            // tabWindowsServer
            // 
            this.tabWindowsServer.Controls.Add(this.panelWindowsServerWebSite);
            this.tabWindowsServer.Location = new System.Drawing.Point(4, 22);
            this.tabWindowsServer.Name = "tabWindowsServer";
            this.tabWindowsServer.Size = new System.Drawing.Size(680, 384);
            this.tabWindowsServer.TabIndex = 0;
            this.tabWindowsServer.Text = "系统服务";
            this.tabWindowsServer.UseVisualStyleBackColor = true;
            // 
            // tabRegedit
            // 
            this.tabRegedit.Controls.Add(this.panelEditRegexControl);
            this.tabRegedit.Location = new System.Drawing.Point(4, 22);
            this.tabRegedit.Name = "tabRegedit";
            this.tabRegedit.Size = new System.Drawing.Size(680, 384);
            this.tabRegedit.TabIndex = 1;
            this.tabRegedit.Text = "注册表";
            this.tabRegedit.UseVisualStyleBackColor = true;
            // 
            // panelWindowsServerWebSite
            // 
            this.panelWindowsServerWebSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWindowsServerWebSite.Location = new System.Drawing.Point(0, 0);
            this.panelWindowsServerWebSite.Name = "panelWindowsServerWebSite";
            this.panelWindowsServerWebSite.Size = new System.Drawing.Size(680, 384);
            this.panelWindowsServerWebSite.TabIndex = 0;
            // 
            // panelEditRegexControl
            // 
            this.panelEditRegexControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditRegexControl.Location = new System.Drawing.Point(0, 0);
            this.panelEditRegexControl.Name = "panelEditRegexControl";
            this.panelEditRegexControl.Size = new System.Drawing.Size(680, 384);
            this.panelEditRegexControl.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 410);
            this.Controls.Add(this.tabMain);
            this.Name = "MainForm";
            this.Text = "服务器安全部署";
            this.tabMain.ResumeLayout(false);
            this.tabWindowsServer.ResumeLayout(false);
            this.tabRegedit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabWindowsServer;
        private System.Windows.Forms.TabPage tabRegedit;
        private ServerDeploy.PanelWindowsServerWebSite panelWindowsServerWebSite;
        private WindowsFormsControlLibrary.PanelEditRegexControl panelEditRegexControl;
    }
}
