namespace SQLiteForensicExplorer.View
{
    partial class ContextExport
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
            this.pnlExportOption = new System.Windows.Forms.Panel();
            this.pnlExportSettings = new System.Windows.Forms.Panel();
            this.lblExportType = new System.Windows.Forms.Label();
            this.rdbCSV = new System.Windows.Forms.RadioButton();
            this.rdbPDF = new System.Windows.Forms.RadioButton();
            this.lblDestPath = new System.Windows.Forms.Label();
            this.txtDestPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdDestPath = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlExportSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExportOption
            // 
            this.pnlExportOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExportOption.Location = new System.Drawing.Point(0, 0);
            this.pnlExportOption.Name = "pnlExportOption";
            this.pnlExportOption.Size = new System.Drawing.Size(444, 70);
            this.pnlExportOption.TabIndex = 0;
            // 
            // pnlExportSettings
            // 
            this.pnlExportSettings.Controls.Add(this.lblExportType);
            this.pnlExportSettings.Controls.Add(this.rdbCSV);
            this.pnlExportSettings.Controls.Add(this.rdbPDF);
            this.pnlExportSettings.Controls.Add(this.lblDestPath);
            this.pnlExportSettings.Controls.Add(this.txtDestPath);
            this.pnlExportSettings.Controls.Add(this.btnBrowse);
            this.pnlExportSettings.Controls.Add(this.btnOK);
            this.pnlExportSettings.Controls.Add(this.btnCancel);
            this.pnlExportSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportSettings.Location = new System.Drawing.Point(0, 70);
            this.pnlExportSettings.Name = "pnlExportSettings";
            this.pnlExportSettings.Size = new System.Drawing.Size(444, 105);
            this.pnlExportSettings.TabIndex = 1;
            // 
            // lblExportType
            // 
            this.lblExportType.AutoSize = true;
            this.lblExportType.Location = new System.Drawing.Point(12, 12);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.Size = new System.Drawing.Size(57, 13);
            this.lblExportType.TabIndex = 0;
            this.lblExportType.Text = "Export as:";
            // 
            // rdbCSV
            // 
            this.rdbCSV.AutoSize = true;
            this.rdbCSV.Location = new System.Drawing.Point(90, 10);
            this.rdbCSV.Name = "rdbCSV";
            this.rdbCSV.Size = new System.Drawing.Size(46, 17);
            this.rdbCSV.TabIndex = 1;
            this.rdbCSV.Text = "CSV";
            this.rdbCSV.UseVisualStyleBackColor = true;
            // 
            // rdbPDF
            // 
            this.rdbPDF.AutoSize = true;
            this.rdbPDF.Location = new System.Drawing.Point(150, 10);
            this.rdbPDF.Name = "rdbPDF";
            this.rdbPDF.Size = new System.Drawing.Size(46, 17);
            this.rdbPDF.TabIndex = 2;
            this.rdbPDF.Text = "PDF";
            this.rdbPDF.UseVisualStyleBackColor = true;
            // 
            // lblDestPath
            // 
            this.lblDestPath.AutoSize = true;
            this.lblDestPath.Location = new System.Drawing.Point(12, 42);
            this.lblDestPath.Name = "lblDestPath";
            this.lblDestPath.Size = new System.Drawing.Size(63, 13);
            this.lblDestPath.TabIndex = 3;
            this.lblDestPath.Text = "Destination:";
            // 
            // txtDestPath
            // 
            this.txtDestPath.Location = new System.Drawing.Point(90, 39);
            this.txtDestPath.Name = "txtDestPath";
            this.txtDestPath.ReadOnly = true;
            this.txtDestPath.Size = new System.Drawing.Size(261, 20);
            this.txtDestPath.TabIndex = 4;
            this.txtDestPath.TextChanged += new System.EventHandler(this.txtDestPath_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(357, 37);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(276, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ContextExport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 175);
            this.Controls.Add(this.pnlExportSettings);
            this.Controls.Add(this.pnlExportOption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContextExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.pnlExportSettings.ResumeLayout(false);
            this.pnlExportSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlExportOption;
        private System.Windows.Forms.Panel pnlExportSettings;
        private System.Windows.Forms.Label lblExportType;
        private System.Windows.Forms.RadioButton rdbCSV;
        private System.Windows.Forms.RadioButton rdbPDF;
        private System.Windows.Forms.Label lblDestPath;
        private System.Windows.Forms.TextBox txtDestPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdDestPath;
    }
}
