namespace ObveTia
{
    partial class FrmMivinixSecurity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblReader = new System.Windows.Forms.Label();
            this.cboReaders = new System.Windows.Forms.ComboBox();
            this.cmdCheck = new System.Windows.Forms.Button();
            this.cmdLogOff = new System.Windows.Forms.Button();
            this.cmdInfo = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // lblReader
            // 
            this.lblReader.AutoSize = true;
            this.lblReader.Location = new System.Drawing.Point(12, 15);
            this.lblReader.Name = "lblReader";
            this.lblReader.TabIndex = 0;
            // 
            // cboReaders
            // 
            this.cboReaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReaders.Location = new System.Drawing.Point(12, 35);
            this.cboReaders.Name = "cboReaders";
            this.cboReaders.Size = new System.Drawing.Size(360, 21);
            this.cboReaders.TabIndex = 1;
            // 
            // cmdCheck
            // 
            this.cmdCheck.Location = new System.Drawing.Point(12, 70);
            this.cmdCheck.Name = "cmdCheck";
            this.cmdCheck.Size = new System.Drawing.Size(176, 27);
            this.cmdCheck.TabIndex = 2;
            this.cmdCheck.Click += new System.EventHandler(this.cmdCheck_Click);
            // 
            // cmdLogOff
            // 
            this.cmdLogOff.Location = new System.Drawing.Point(196, 70);
            this.cmdLogOff.Name = "cmdLogOff";
            this.cmdLogOff.Size = new System.Drawing.Size(95, 27);
            this.cmdLogOff.TabIndex = 3;
            this.cmdLogOff.Click += new System.EventHandler(this.cmdLogOff_Click);
            // 
            // cmdInfo
            // 
            this.cmdInfo.Location = new System.Drawing.Point(297, 70);
            this.cmdInfo.Name = "cmdInfo";
            this.cmdInfo.Size = new System.Drawing.Size(75, 27);
            this.cmdInfo.TabIndex = 4;
            this.cmdInfo.Click += new System.EventHandler(this.cmdInfo_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 110);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 40);
            this.lblStatus.TabIndex = 5;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon.Text = "ObveTia";
            this.notifyIcon.Visible = true;
            // 
            // FrmMivinixSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.lblReader);
            this.Controls.Add(this.cboReaders);
            this.Controls.Add(this.cmdCheck);
            this.Controls.Add(this.cmdLogOff);
            this.Controls.Add(this.cmdInfo);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMivinixSecurity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObveTia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMivinixSecurity_FormClosing);
            this.Load += new System.EventHandler(this.FrmMivinixSecurity_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblReader;
        private System.Windows.Forms.ComboBox cboReaders;
        private System.Windows.Forms.Button cmdCheck;
        private System.Windows.Forms.Button cmdLogOff;
        private System.Windows.Forms.Button cmdInfo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
