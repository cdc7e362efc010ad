namespace SQLiteForensicExplorer.View
{
    partial class SysFrmCreateCaseView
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
            this.lblCaseName = new System.Windows.Forms.Label();
            this.txtCaseName = new System.Windows.Forms.TextBox();
            this.lblCaseDirectory = new System.Windows.Forms.Label();
            this.txtCaseDirectory = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdCaseDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblCaseName
            // 
            this.lblCaseName.AutoSize = true;
            this.lblCaseName.Location = new System.Drawing.Point(12, 15);
            this.lblCaseName.Name = "lblCaseName";
            this.lblCaseName.Size = new System.Drawing.Size(65, 13);
            this.lblCaseName.TabIndex = 0;
            this.lblCaseName.Text = "Case name:";
            // 
            // txtCaseName
            // 
            this.txtCaseName.Location = new System.Drawing.Point(100, 12);
            this.txtCaseName.Name = "txtCaseName";
            this.txtCaseName.Size = new System.Drawing.Size(300, 20);
            this.txtCaseName.TabIndex = 1;
            this.txtCaseName.TextChanged += new System.EventHandler(this.txtCaseName_TextChanged);
            // 
            // lblCaseDirectory
            // 
            this.lblCaseDirectory.AutoSize = true;
            this.lblCaseDirectory.Location = new System.Drawing.Point(12, 45);
            this.lblCaseDirectory.Name = "lblCaseDirectory";
            this.lblCaseDirectory.Size = new System.Drawing.Size(68, 13);
            this.lblCaseDirectory.TabIndex = 2;
            this.lblCaseDirectory.Text = "Case folder:";
            // 
            // txtCaseDirectory
            // 
            this.txtCaseDirectory.Location = new System.Drawing.Point(100, 42);
            this.txtCaseDirectory.Name = "txtCaseDirectory";
            this.txtCaseDirectory.ReadOnly = true;
            this.txtCaseDirectory.Size = new System.Drawing.Size(300, 20);
            this.txtCaseDirectory.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(406, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(325, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(406, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SysFrmCreateCaseView
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(493, 115);
            this.Controls.Add(this.lblCaseName);
            this.Controls.Add(this.txtCaseName);
            this.Controls.Add(this.lblCaseDirectory);
            this.Controls.Add(this.txtCaseDirectory);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysFrmCreateCaseView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Case";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCaseName;
        private System.Windows.Forms.TextBox txtCaseName;
        private System.Windows.Forms.Label lblCaseDirectory;
        private System.Windows.Forms.TextBox txtCaseDirectory;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdCaseDirectory;
    }
}
