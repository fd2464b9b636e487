namespace ObveTia.Mivinix_System_Objects.Head_Object
{
	partial class FrmInfo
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
            this.lblinfo_title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblversion = new System.Windows.Forms.Label();
            this.cmdOk = new DevExpress.XtraEditors.SimpleButton();
            this.lst_info = new DevExpress.XtraEditors.ListBoxControl();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lst_info)).BeginInit();
            this.SuspendLayout();
            // 
            // lblinfo_title
            // 
            this.lblinfo_title.AutoSize = true;
            this.lblinfo_title.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinfo_title.Location = new System.Drawing.Point(91, 9);
            this.lblinfo_title.Name = "lblinfo_title";
            this.lblinfo_title.Size = new System.Drawing.Size(137, 17);
            this.lblinfo_title.TabIndex = 1;
            this.lblinfo_title.Text = "Mivinix SE Chat Plug-In";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ObveTia.Properties.Resources.selnetra;
            this.pictureBox1.Location = new System.Drawing.Point(653, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(69, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ObveTia.Properties.Resources.skype_icon;
            this.pictureBox3.Location = new System.Drawing.Point(21, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // lblversion
            // 
            this.lblversion.AutoSize = true;
            this.lblversion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblversion.Location = new System.Drawing.Point(91, 36);
            this.lblversion.Name = "lblversion";
            this.lblversion.Size = new System.Drawing.Size(62, 17);
            this.lblversion.TabIndex = 6;
            this.lblversion.Text = "Version x";
            // 
            // cmdOk
            // 
            this.cmdOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.Appearance.Options.UseFont = true;
            this.cmdOk.Image = global::ObveTia.Properties.Resources.blue_ok_icon1;
            this.cmdOk.Location = new System.Drawing.Point(650, 250);
            this.cmdOk.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(72, 27);
            this.cmdOk.TabIndex = 28;
            this.cmdOk.Tag = "0";
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lst_info
            // 
            this.lst_info.Appearance.BackColor = System.Drawing.Color.White;
            this.lst_info.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_info.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lst_info.Appearance.Options.UseBackColor = true;
            this.lst_info.Appearance.Options.UseFont = true;
            this.lst_info.Appearance.Options.UseForeColor = true;
            this.lst_info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lst_info.Location = new System.Drawing.Point(21, 108);
            this.lst_info.Name = "lst_info";
            this.lst_info.Size = new System.Drawing.Size(701, 132);
            this.lst_info.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(18, 262);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(626, 18);
            this.label2.TabIndex = 30;
            this.label2.Text = "Created by Selnetra Software (Sint-Niklaas)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 289);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lst_info);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblversion);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblinfo_title);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfo";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[ About ObveTia ]";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lst_info)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label lblinfo_title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblversion;
        private DevExpress.XtraEditors.SimpleButton cmdOk;
        private DevExpress.XtraEditors.ListBoxControl lst_info;
        private System.Windows.Forms.Label label2;
	}
}
