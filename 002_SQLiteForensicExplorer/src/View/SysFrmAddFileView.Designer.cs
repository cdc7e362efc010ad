namespace SQLiteForensicExplorer.View
{
    partial class SysFrmAddFileView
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
            this.lblCustodian = new System.Windows.Forms.Label();
            this.combBoxCustodian = new System.Windows.Forms.ComboBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.lblJournalFileName = new System.Windows.Forms.Label();
            this.txtJournalFileName = new System.Windows.Forms.TextBox();
            this.btnBrowseJournal = new System.Windows.Forms.Button();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.combBoxEncoding = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblCustodian
            // 
            this.lblCustodian.AutoSize = true;
            this.lblCustodian.Location = new System.Drawing.Point(12, 15);
            this.lblCustodian.Name = "lblCustodian";
            this.lblCustodian.Size = new System.Drawing.Size(57, 13);
            this.lblCustodian.TabIndex = 10;
            this.lblCustodian.Text = "Custodian:";
            // 
            // combBoxCustodian
            // 
            this.combBoxCustodian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combBoxCustodian.Location = new System.Drawing.Point(110, 12);
            this.combBoxCustodian.Name = "combBoxCustodian";
            this.combBoxCustodian.Size = new System.Drawing.Size(200, 21);
            this.combBoxCustodian.TabIndex = 11;
            this.combBoxCustodian.SelectedIndexChanged += new System.EventHandler(this.combBoxCustodian_SelectedIndexChanged);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 45);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(76, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "Database file:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(110, 42);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(300, 20);
            this.txtFileName.TabIndex = 1;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(416, 40);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFile.TabIndex = 2;
            this.btnBrowseFile.Text = "Browse...";
            this.btnBrowseFile.UseVisualStyleBackColor = true;
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // lblJournalFileName
            // 
            this.lblJournalFileName.AutoSize = true;
            this.lblJournalFileName.Location = new System.Drawing.Point(12, 75);
            this.lblJournalFileName.Name = "lblJournalFileName";
            this.lblJournalFileName.Size = new System.Drawing.Size(92, 13);
            this.lblJournalFileName.TabIndex = 3;
            this.lblJournalFileName.Text = "Journal (optional):";
            // 
            // txtJournalFileName
            // 
            this.txtJournalFileName.Location = new System.Drawing.Point(110, 72);
            this.txtJournalFileName.Name = "txtJournalFileName";
            this.txtJournalFileName.ReadOnly = true;
            this.txtJournalFileName.Size = new System.Drawing.Size(300, 20);
            this.txtJournalFileName.TabIndex = 4;
            // 
            // btnBrowseJournal
            // 
            this.btnBrowseJournal.Location = new System.Drawing.Point(416, 70);
            this.btnBrowseJournal.Name = "btnBrowseJournal";
            this.btnBrowseJournal.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseJournal.TabIndex = 5;
            this.btnBrowseJournal.Text = "Browse...";
            this.btnBrowseJournal.UseVisualStyleBackColor = true;
            this.btnBrowseJournal.Click += new System.EventHandler(this.btnBrowseJournal_Click);
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Location = new System.Drawing.Point(12, 105);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(55, 13);
            this.lblEncoding.TabIndex = 6;
            this.lblEncoding.Text = "Encoding:";
            // 
            // combBoxEncoding
            // 
            this.combBoxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combBoxEncoding.Location = new System.Drawing.Point(110, 102);
            this.combBoxEncoding.Name = "combBoxEncoding";
            this.combBoxEncoding.Size = new System.Drawing.Size(120, 21);
            this.combBoxEncoding.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(335, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ofdFile
            // 
            this.ofdFile.Filter = "All files (*.*)|*.*";
            // 
            // SysFrmAddFileView
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(503, 175);
            this.Controls.Add(this.lblCustodian);
            this.Controls.Add(this.combBoxCustodian);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowseFile);
            this.Controls.Add(this.lblJournalFileName);
            this.Controls.Add(this.txtJournalFileName);
            this.Controls.Add(this.btnBrowseJournal);
            this.Controls.Add(this.lblEncoding);
            this.Controls.Add(this.combBoxEncoding);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysFrmAddFileView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add File to Case";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCustodian;
        internal System.Windows.Forms.ComboBox combBoxCustodian;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnBrowseFile;
        private System.Windows.Forms.Label lblJournalFileName;
        private System.Windows.Forms.TextBox txtJournalFileName;
        private System.Windows.Forms.Button btnBrowseJournal;
        private System.Windows.Forms.Label lblEncoding;
        private System.Windows.Forms.ComboBox combBoxEncoding;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog ofdFile;
    }
}
