namespace ObveTia
{
    partial class FrmTaal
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
            this.lblTaal = new System.Windows.Forms.Label();
            this.combotaal = new System.Windows.Forms.ComboBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTaal
            // 
            this.lblTaal.AutoSize = true;
            this.lblTaal.Location = new System.Drawing.Point(12, 15);
            this.lblTaal.Name = "lblTaal";
            this.lblTaal.TabIndex = 0;
            this.lblTaal.Text = "Kies uw taal:";
            // 
            // combotaal
            // 
            this.combotaal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combotaal.Location = new System.Drawing.Point(12, 35);
            this.combotaal.Name = "combotaal";
            this.combotaal.Size = new System.Drawing.Size(200, 21);
            this.combotaal.TabIndex = 1;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(137, 70);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            // 
            // FrmTaal
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 105);
            this.Controls.Add(this.lblTaal);
            this.Controls.Add(this.combotaal);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTaal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Taal / Language";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTaal;
        public System.Windows.Forms.ComboBox combotaal;
        private System.Windows.Forms.Button cmdOk;
    }
}
