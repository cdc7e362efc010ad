namespace SQLiteForensicExplorer
{
    partial class RecordView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal DevComponents.DotNetBar.SuperTabControl tabControl;
        internal DevComponents.DotNetBar.SuperTabItem RecordTabItem;
        internal DevComponents.DotNetBar.SuperTabItem HexTabItem;
        internal DevComponents.DotNetBar.SuperTabItem NormalTabItem;
        private DevComponents.DotNetBar.SuperTabControlPanel pnlRecordTab;
        private DevComponents.DotNetBar.SuperTabControlPanel pnlHexTab;
        private DevComponents.DotNetBar.SuperTabControlPanel pnlNormalTab;
        internal DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewOfRecords;
        internal HexViewer.SysHexViewer sysHexViewerOfRecord;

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
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.RecordTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.HexTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.NormalTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlRecordTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlHexTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlNormalTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dataGridViewOfRecords = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.sysHexViewerOfRecord = new HexViewer.SysHexViewer();
            this.tabControl.SuspendLayout();
            this.pnlRecordTab.SuspendLayout();
            this.pnlHexTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOfRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(763, 160);
            this.tabControl.TabIndex = 0;
            this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.SuperTabItem[] {
            this.RecordTabItem,
            this.HexTabItem,
            this.NormalTabItem});
            // 
            // RecordTabItem
            // 
            this.RecordTabItem.AttachedControl = this.pnlRecordTab;
            this.RecordTabItem.Name = "RecordTabItem";
            this.RecordTabItem.Text = "Record";
            // 
            // HexTabItem
            // 
            this.HexTabItem.AttachedControl = this.pnlHexTab;
            this.HexTabItem.Name = "HexTabItem";
            this.HexTabItem.Text = "Hex";
            // 
            // NormalTabItem
            // 
            this.NormalTabItem.AttachedControl = this.pnlNormalTab;
            this.NormalTabItem.Name = "NormalTabItem";
            this.NormalTabItem.Text = "Normal";
            this.NormalTabItem.Visible = false;
            // 
            // pnlRecordTab
            // 
            this.pnlRecordTab.Controls.Add(this.dataGridViewOfRecords);
            this.pnlRecordTab.Name = "pnlRecordTab";
            // 
            // pnlHexTab
            // 
            this.pnlHexTab.Controls.Add(this.sysHexViewerOfRecord);
            this.pnlHexTab.Name = "pnlHexTab";
            // 
            // pnlNormalTab
            // 
            this.pnlNormalTab.Name = "pnlNormalTab";
            // 
            // dataGridViewOfRecords
            // 
            this.dataGridViewOfRecords.AllowUserToAddRows = false;
            this.dataGridViewOfRecords.AllowUserToDeleteRows = false;
            this.dataGridViewOfRecords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewOfRecords.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewOfRecords.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewOfRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewOfRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOfRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewOfRecords.GridColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.dataGridViewOfRecords.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewOfRecords.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewOfRecords.Name = "dataGridViewOfRecords";
            this.dataGridViewOfRecords.ReadOnly = true;
            this.dataGridViewOfRecords.RowHeadersVisible = false;
            this.dataGridViewOfRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOfRecords.TabIndex = 0;
            this.dataGridViewOfRecords.UseCustomBackgroundColor = true;
            // 
            // sysHexViewerOfRecord
            // 
            this.sysHexViewerOfRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysHexViewerOfRecord.Location = new System.Drawing.Point(0, 0);
            this.sysHexViewerOfRecord.Margin = new System.Windows.Forms.Padding(0);
            this.sysHexViewerOfRecord.Name = "sysHexViewerOfRecord";
            this.sysHexViewerOfRecord.TabIndex = 0;
            // 
            // RecordView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Name = "RecordView";
            this.Size = new System.Drawing.Size(763, 160);
            this.tabControl.ResumeLayout(false);
            this.pnlRecordTab.ResumeLayout(false);
            this.pnlHexTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOfRecords)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
