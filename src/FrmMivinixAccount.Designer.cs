namespace ObveTia
{
    partial class FrmMivinixAccount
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
            this.lblChild = new System.Windows.Forms.Label();
            this.lblParent = new System.Windows.Forms.Label();
            this.txtParent = new System.Windows.Forms.TextBox();
            this.cmdRegister = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblChild
            // 
            this.lblChild.Location = new System.Drawing.Point(12, 12);
            this.lblChild.Name = "lblChild";
            this.lblChild.Size = new System.Drawing.Size(336, 20);
            this.lblChild.TabIndex = 0;
            // 
            // lblParent
            // 
            this.lblParent.Location = new System.Drawing.Point(12, 40);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(336, 20);
            this.lblParent.TabIndex = 1;
            this.lblParent.Text = "Rijksregisternummer van een ouder:";
            // 
            // txtParent
            // 
            this.txtParent.Location = new System.Drawing.Point(12, 62);
            this.txtParent.Name = "txtParent";
            this.txtParent.Size = new System.Drawing.Size(336, 20);
            this.txtParent.TabIndex = 2;
            // 
            // cmdRegister
            // 
            this.cmdRegister.Location = new System.Drawing.Point(192, 96);
            this.cmdRegister.Name = "cmdRegister";
            this.cmdRegister.Size = new System.Drawing.Size(75, 23);
            this.cmdRegister.TabIndex = 3;
            this.cmdRegister.Text = "Registreren";
            this.cmdRegister.Click += new System.EventHandler(this.cmdRegister_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(273, 96);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Annuleren";
            // 
            // FrmMivinixAccount
            // 
            this.AcceptButton = this.cmdRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(360, 131);
            this.Controls.Add(this.lblChild);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.txtParent);
            this.Controls.Add(this.cmdRegister);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMivinixAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kaart registreren";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblChild;
        private System.Windows.Forms.Label lblParent;
        private System.Windows.Forms.TextBox txtParent;
        private System.Windows.Forms.Button cmdRegister;
        private System.Windows.Forms.Button cmdCancel;
    }
}
