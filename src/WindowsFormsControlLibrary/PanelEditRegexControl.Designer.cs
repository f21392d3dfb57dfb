namespace WindowsFormsControlLibrary
{
    partial class PanelEditRegexControl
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
            this.cbReg1 = new System.Windows.Forms.CheckBox();
            this.cbReg2 = new System.Windows.Forms.CheckBox();
            this.cbReg3 = new System.Windows.Forms.CheckBox();
            this.cbReg4 = new System.Windows.Forms.CheckBox();
            this.cbReg5 = new System.Windows.Forms.CheckBox();
            this.cbReg8 = new System.Windows.Forms.CheckBox();
            this.cbReg9 = new System.Windows.Forms.CheckBox();
            this.cbReg10 = new System.Windows.Forms.CheckBox();
            this.BtnEditReg = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbReg1
            // 
            this.cbReg1.AutoSize = true;
            this.cbReg1.Location = new System.Drawing.Point(27, 20);
            this.cbReg1.Name = "cbReg1";
            this.cbReg1.Size = new System.Drawing.Size(312, 16);
            this.cbReg1.TabIndex = 1;
            this.cbReg1.Text = "1、隐藏重要文件/目录，可以修改注册表实现完全隐藏";
            this.cbReg1.UseVisualStyleBackColor = true;
            // 
            // cbReg2
            // 
            this.cbReg2.AutoSize = true;
            this.cbReg2.Location = new System.Drawing.Point(27, 49);
            this.cbReg2.Name = "cbReg2";
            this.cbReg2.Size = new System.Drawing.Size(132, 16);
            this.cbReg2.TabIndex = 2;
            this.cbReg2.Text = "2、防止SYN洪水攻击";
            this.cbReg2.UseVisualStyleBackColor = true;
            // 
            // cbReg3
            // 
            this.cbReg3.AutoSize = true;
            this.cbReg3.Location = new System.Drawing.Point(27, 80);
            this.cbReg3.Name = "cbReg3";
            this.cbReg3.Size = new System.Drawing.Size(186, 16);
            this.cbReg3.TabIndex = 3;
            this.cbReg3.Text = "3、禁止响应ICMP路由通告报文";
            this.cbReg3.UseVisualStyleBackColor = true;
            // 
            // cbReg4
            // 
            this.cbReg4.AutoSize = true;
            this.cbReg4.Location = new System.Drawing.Point(27, 111);
            this.cbReg4.Name = "cbReg4";
            this.cbReg4.Size = new System.Drawing.Size(186, 16);
            this.cbReg4.TabIndex = 4;
            this.cbReg4.Text = "4、防止ICMP重定向报文的攻击";
            this.cbReg4.UseVisualStyleBackColor = true;
            // 
            // cbReg5
            // 
            this.cbReg5.AutoSize = true;
            this.cbReg5.Location = new System.Drawing.Point(27, 142);
            this.cbReg5.Name = "cbReg5";
            this.cbReg5.Size = new System.Drawing.Size(126, 16);
            this.cbReg5.TabIndex = 5;
            this.cbReg5.Text = "5、不支持IGMP协议";
            this.cbReg5.UseVisualStyleBackColor = true;
            // 
            // cbReg8
            // 
            this.cbReg8.AutoSize = true;
            this.cbReg8.Location = new System.Drawing.Point(27, 170);
            this.cbReg8.Name = "cbReg8";
            this.cbReg8.Size = new System.Drawing.Size(96, 16);
            this.cbReg8.TabIndex = 8;
            this.cbReg8.Text = "6、更改TTL值";
            this.cbReg8.UseVisualStyleBackColor = true;
            // 
            // cbReg9
            // 
            this.cbReg9.AutoSize = true;
            this.cbReg9.Location = new System.Drawing.Point(27, 201);
            this.cbReg9.Name = "cbReg9";
            this.cbReg9.Size = new System.Drawing.Size(114, 16);
            this.cbReg9.TabIndex = 9;
            this.cbReg9.Text = "7、删除默认共享";
            this.cbReg9.UseVisualStyleBackColor = true;
            // 
            // cbReg10
            // 
            this.cbReg10.AutoSize = true;
            this.cbReg10.Location = new System.Drawing.Point(27, 231);
            this.cbReg10.Name = "cbReg10";
            this.cbReg10.Size = new System.Drawing.Size(192, 16);
            this.cbReg10.TabIndex = 10;
            this.cbReg10.Text = "8、禁止建立空连接、IPC空连接";
            this.cbReg10.UseVisualStyleBackColor = true;
            // 
            // BtnEditReg
            // 
            this.BtnEditReg.Location = new System.Drawing.Point(26, 306);
            this.BtnEditReg.Name = "BtnEditReg";
            this.BtnEditReg.Size = new System.Drawing.Size(75, 23);
            this.BtnEditReg.TabIndex = 11;
            this.BtnEditReg.Text = "确定修改";
            this.BtnEditReg.UseVisualStyleBackColor = true;
            this.BtnEditReg.Click += new System.EventHandler(this.BtnEditReg_Click);
            // 
            // PanelEditRegexControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnEditReg);
            this.Controls.Add(this.cbReg10);
            this.Controls.Add(this.cbReg9);
            this.Controls.Add(this.cbReg8);
            this.Controls.Add(this.cbReg5);
            this.Controls.Add(this.cbReg4);
            this.Controls.Add(this.cbReg3);
            this.Controls.Add(this.cbReg2);
            this.Controls.Add(this.cbReg1);
            this.Name = "PanelEditRegexControl";
            this.Size = new System.Drawing.Size(608, 378);
            this.Load += new System.EventHandler(this.PanelEditRegexControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbReg1;
        private System.Windows.Forms.CheckBox cbReg2;
        private System.Windows.Forms.CheckBox cbReg3;
        private System.Windows.Forms.CheckBox cbReg4;
        private System.Windows.Forms.CheckBox cbReg5;
        private System.Windows.Forms.CheckBox cbReg8;
        private System.Windows.Forms.CheckBox cbReg9;
        private System.Windows.Forms.CheckBox cbReg10;
        private System.Windows.Forms.Button BtnEditReg;
    }
}
