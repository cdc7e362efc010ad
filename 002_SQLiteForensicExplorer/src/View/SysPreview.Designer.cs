namespace SQLiteForensicExplorer.View
{
    partial class SysPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.SuperTabControl tabControl;
        private DevComponents.DotNetBar.SuperTabItem PreviewTabItem;
        private DevComponents.DotNetBar.SuperTabItem HexTabItem;
        private DevComponents.DotNetBar.SuperTabItem ImageTabItem;
        private DevComponents.DotNetBar.SuperTabControlPanel pnlPreviewTab;
        private DevComponents.DotNetBar.SuperTabControlPanel pnlHexTab;
        private DevComponents.DotNetBar.SuperTabControlPanel pnlImageTab;
        private System.Windows.Forms.TextBox txtPreview;
        internal HexViewer.SysHexViewer HexViewerOfClmn;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Panel pnlButtons;
        private DevComponents.DotNetBar.ButtonX btnClose;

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
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.PreviewTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.HexTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.ImageTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlPreviewTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlHexTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlImageTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.HexViewerOfClmn = new HexViewer.SysHexViewer();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.tabControl.SuspendLayout();
            this.pnlPreviewTab.SuspendLayout();
            this.pnlHexTab.SuspendLayout();
            this.pnlImageTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(600, 400);
            this.tabControl.TabIndex = 0;
            this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.SuperTabItem[] {
            this.PreviewTabItem,
            this.HexTabItem,
            this.ImageTabItem});
            this.tabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabControl_SelectedTabChanged);
            // 
            // PreviewTabItem
            // 
            this.PreviewTabItem.AttachedControl = this.pnlPreviewTab;
            this.PreviewTabItem.Name = "PreviewTabItem";
            this.PreviewTabItem.Text = "Preview";
            // 
            // HexTabItem
            // 
            this.HexTabItem.AttachedControl = this.pnlHexTab;
            this.HexTabItem.Name = "HexTabItem";
            this.HexTabItem.Text = "Hex";
            // 
            // ImageTabItem
            // 
            this.ImageTabItem.AttachedControl = this.pnlImageTab;
            this.ImageTabItem.Name = "ImageTabItem";
            this.ImageTabItem.Text = "Image";
            this.ImageTabItem.Visible = false;
            // 
            // pnlPreviewTab
            // 
            this.pnlPreviewTab.Controls.Add(this.txtPreview);
            this.pnlPreviewTab.Name = "pnlPreviewTab";
            // 
            // pnlHexTab
            // 
            this.pnlHexTab.Controls.Add(this.HexViewerOfClmn);
            this.pnlHexTab.Name = "pnlHexTab";
            // 
            // pnlImageTab
            // 
            this.pnlImageTab.Controls.Add(this.pbImage);
            this.pnlImageTab.Name = "pnlImageTab";
            // 
            // txtPreview
            // 
            this.txtPreview.BackColor = System.Drawing.Color.White;
            this.txtPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPreview.Multiline = true;
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPreview.TabIndex = 0;
            // 
            // HexViewerOfClmn
            // 
            this.HexViewerOfClmn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HexViewerOfClmn.Name = "HexViewerOfClmn";
            this.HexViewerOfClmn.TabIndex = 0;
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.White;
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbImage.Name = "pbImage";
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(600, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(512, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // SysPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "SysPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.tabControl.ResumeLayout(false);
            this.pnlPreviewTab.ResumeLayout(false);
            this.pnlPreviewTab.PerformLayout();
            this.pnlHexTab.ResumeLayout(false);
            this.pnlImageTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
