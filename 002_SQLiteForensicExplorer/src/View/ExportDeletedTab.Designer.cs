namespace SQLiteForensicExplorer.View
{
    partial class ExportDeletedTab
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
            this.pnlExpandDeleted = new DevComponents.DotNetBar.ExpandablePanel();
            this.tplExportOption = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHexCheckBox = new System.Windows.Forms.Panel();
            this.chbxHex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlRowsCheckBox = new System.Windows.Forms.Panel();
            this.chbxRows = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlSelectAllCheckBox = new System.Windows.Forms.Panel();
            this.chbxSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlExpandDeleted.SuspendLayout();
            this.tplExportOption.SuspendLayout();
            this.pnlHexCheckBox.SuspendLayout();
            this.pnlRowsCheckBox.SuspendLayout();
            this.pnlSelectAllCheckBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExpandDeleted
            // 
            this.pnlExpandDeleted.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlExpandDeleted.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlExpandDeleted.Controls.Add(this.tplExportOption);
            this.pnlExpandDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpandDeleted.HideControlsWhenCollapsed = true;
            this.pnlExpandDeleted.Location = new System.Drawing.Point(0, 0);
            this.pnlExpandDeleted.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpandDeleted.Name = "pnlExpandDeleted";
            this.pnlExpandDeleted.Size = new System.Drawing.Size(420, 70);
            this.pnlExpandDeleted.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlExpandDeleted.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandDeleted.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlExpandDeleted.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlExpandDeleted.Style.GradientAngle = 90;
            this.pnlExpandDeleted.TabIndex = 1;
            this.pnlExpandDeleted.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandDeleted.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.pnlExpandDeleted.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlExpandDeleted.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExpandDeleted.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlExpandDeleted.TitleStyle.GradientAngle = 90;
            this.pnlExpandDeleted.TitleText = "Deleted";
            // 
            // tplExportOption
            // 
            this.tplExportOption.BackColor = System.Drawing.Color.White;
            this.tplExportOption.ColumnCount = 4;
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplExportOption.Controls.Add(this.pnlHexCheckBox, 1, 0);
            this.tplExportOption.Controls.Add(this.pnlRowsCheckBox, 0, 0);
            this.tplExportOption.Controls.Add(this.pnlSelectAllCheckBox, 2, 0);
            this.tplExportOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplExportOption.Location = new System.Drawing.Point(0, 26);
            this.tplExportOption.Margin = new System.Windows.Forms.Padding(0);
            this.tplExportOption.Name = "tplExportOption";
            this.tplExportOption.RowCount = 1;
            this.tplExportOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplExportOption.Size = new System.Drawing.Size(420, 44);
            this.tplExportOption.TabIndex = 4;
            // 
            // pnlHexCheckBox
            // 
            this.pnlHexCheckBox.Controls.Add(this.chbxHex);
            this.pnlHexCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHexCheckBox.Location = new System.Drawing.Point(105, 0);
            this.pnlHexCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHexCheckBox.Name = "pnlHexCheckBox";
            this.pnlHexCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlHexCheckBox.TabIndex = 6;
            // 
            // chbxHex
            // 
            this.chbxHex.BackColor = System.Drawing.Color.Transparent;
            this.chbxHex.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxHex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxHex.BackgroundStyle.CornerDiameter = 60;
            this.chbxHex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.CheckBoxImageChecked = global::SQLiteForensicExplorer.Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxHex.CheckBoxImageUnChecked = global::SQLiteForensicExplorer.Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxHex.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxHex.FocusCuesEnabled = false;
            this.chbxHex.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxHex.Location = new System.Drawing.Point(14, 11);
            this.chbxHex.Margin = new System.Windows.Forms.Padding(0);
            this.chbxHex.Name = "chbxHex";
            this.chbxHex.Size = new System.Drawing.Size(83, 23);
            this.chbxHex.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxHex.TabIndex = 1;
            this.chbxHex.Text = "Hex View";
            this.chbxHex.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxHex.CheckedChanged += new System.EventHandler(this.chbcHex_CheckedChanged);
            // 
            // pnlRowsCheckBox
            // 
            this.pnlRowsCheckBox.BackColor = System.Drawing.Color.White;
            this.pnlRowsCheckBox.Controls.Add(this.chbxRows);
            this.pnlRowsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRowsCheckBox.Location = new System.Drawing.Point(0, 0);
            this.pnlRowsCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRowsCheckBox.Name = "pnlRowsCheckBox";
            this.pnlRowsCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlRowsCheckBox.TabIndex = 5;
            // 
            // chbxRows
            // 
            this.chbxRows.BackColor = System.Drawing.Color.Transparent;
            this.chbxRows.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxRows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxRows.BackgroundStyle.CornerDiameter = 60;
            this.chbxRows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.CheckBoxImageChecked = global::SQLiteForensicExplorer.Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxRows.CheckBoxImageUnChecked = global::SQLiteForensicExplorer.Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxRows.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxRows.FocusCuesEnabled = false;
            this.chbxRows.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxRows.Location = new System.Drawing.Point(14, 11);
            this.chbxRows.Margin = new System.Windows.Forms.Padding(0);
            this.chbxRows.Name = "chbxRows";
            this.chbxRows.Size = new System.Drawing.Size(83, 23);
            this.chbxRows.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxRows.TabIndex = 0;
            this.chbxRows.Text = "Records";
            this.chbxRows.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxRows.CheckedChanged += new System.EventHandler(this.chbxRows_CheckedChanged);
            // 
            // pnlSelectAllCheckBox
            // 
            this.pnlSelectAllCheckBox.BackColor = System.Drawing.Color.White;
            this.pnlSelectAllCheckBox.Controls.Add(this.chbxSelectAll);
            this.pnlSelectAllCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectAllCheckBox.Location = new System.Drawing.Point(210, 0);
            this.pnlSelectAllCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelectAllCheckBox.Name = "pnlSelectAllCheckBox";
            this.pnlSelectAllCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlSelectAllCheckBox.TabIndex = 8;
            // 
            // chbxSelectAll
            // 
            this.chbxSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chbxSelectAll.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxSelectAll.BackgroundStyle.CornerDiameter = 60;
            this.chbxSelectAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.CheckBoxImageChecked = global::SQLiteForensicExplorer.Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxSelectAll.CheckBoxImageUnChecked = global::SQLiteForensicExplorer.Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxSelectAll.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxSelectAll.FocusCuesEnabled = false;
            this.chbxSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxSelectAll.Location = new System.Drawing.Point(14, 11);
            this.chbxSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(83, 23);
            this.chbxSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxSelectAll.TabIndex = 1;
            this.chbxSelectAll.Text = "Select All";
            this.chbxSelectAll.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxSelectAll.CheckedChanged += new System.EventHandler(this.chbxSelectAll_CheckedChanged);
            // 
            // ExportDeletedTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExpandDeleted);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExportDeletedTab";
            this.Size = new System.Drawing.Size(420, 70);
            this.pnlExpandDeleted.ResumeLayout(false);
            this.tplExportOption.ResumeLayout(false);
            this.pnlHexCheckBox.ResumeLayout(false);
            this.pnlRowsCheckBox.ResumeLayout(false);
            this.pnlSelectAllCheckBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel pnlExpandDeleted;
        private System.Windows.Forms.TableLayoutPanel tplExportOption;
        private System.Windows.Forms.Panel pnlHexCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxHex;
        private System.Windows.Forms.Panel pnlRowsCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxRows;
        private System.Windows.Forms.Panel pnlSelectAllCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxSelectAll;
    }
}
