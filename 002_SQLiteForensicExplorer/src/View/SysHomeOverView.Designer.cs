namespace SQLiteForensicExplorer.View
{
    partial class SysHomeOverView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvFileStatistics = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileStatistics)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.ColorTranslator.FromHtml("#efefef");
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblHeader.Size = new System.Drawing.Size(800, 32);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Files read";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvFileStatistics
            // 
            this.dgvFileStatistics.AllowUserToAddRows = false;
            this.dgvFileStatistics.AllowUserToDeleteRows = false;
            this.dgvFileStatistics.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFileStatistics.BackgroundColor = System.Drawing.Color.White;
            this.dgvFileStatistics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFileStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFileStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFileStatistics.Location = new System.Drawing.Point(0, 32);
            this.dgvFileStatistics.Name = "dgvFileStatistics";
            this.dgvFileStatistics.ReadOnly = true;
            this.dgvFileStatistics.RowHeadersVisible = false;
            this.dgvFileStatistics.Size = new System.Drawing.Size(800, 468);
            this.dgvFileStatistics.TabIndex = 1;
            // 
            // SysHomeOverView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvFileStatistics);
            this.Controls.Add(this.lblHeader);
            this.Name = "SysHomeOverView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.SysHomeOverView_Load);
            this.VisibleChanged += new System.EventHandler(this.SysHomeOverView_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileStatistics)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView dgvFileStatistics;
    }
}
