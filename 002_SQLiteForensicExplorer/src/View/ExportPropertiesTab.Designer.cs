namespace SQLiteForensicExplorer.View
{
    partial class ExportPropertiesTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlExportPropertiesTab = new System.Windows.Forms.Panel();
            this.pnlExpandProperties = new DevComponents.DotNetBar.ExpandablePanel();
            this.tplExportOption = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSelectAllCheckBox = new System.Windows.Forms.Panel();
            this.chbxSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlPopertiesCheckBox = new System.Windows.Forms.Panel();
            this.chbxProperties = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlExportPropertiesTab.SuspendLayout();
            this.pnlExpandProperties.SuspendLayout();
            this.tplExportOption.SuspendLayout();
            this.pnlSelectAllCheckBox.SuspendLayout();
            this.pnlPopertiesCheckBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExportPropertiesTab
            // 
            this.pnlExportPropertiesTab.Controls.Add(this.pnlExpandProperties);
            this.pnlExportPropertiesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportPropertiesTab.Location = new System.Drawing.Point(0, 0);
            this.pnlExportPropertiesTab.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExportPropertiesTab.Name = "pnlExportPropertiesTab";
            this.pnlExportPropertiesTab.Size = new System.Drawing.Size(420, 70);
            this.pnlExportPropertiesTab.TabIndex = 0;
            // 
            // pnlExpandProperties
            // 
            this.pnlExpandProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlExpandProperties.Controls.Add(this.tplExportOption);
            this.pnlExpandProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpandProperties.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExpandProperties.HideControlsWhenCollapsed = true;
            this.pnlExpandProperties.Location = new System.Drawing.Point(0, 0);
            this.pnlExpandProperties.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpandProperties.Name = "pnlExpandProperties";
            this.pnlExpandProperties.Size = new System.Drawing.Size(420, 70);
            this.pnlExpandProperties.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlExpandProperties.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandProperties.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlExpandProperties.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlExpandProperties.Style.GradientAngle = 90;
            this.pnlExpandProperties.TabIndex = 0;
            this.pnlExpandProperties.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandProperties.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.pnlExpandProperties.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlExpandProperties.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlExpandProperties.TitleStyle.GradientAngle = 90;
            this.pnlExpandProperties.TitleText = "Properties";
            // 
            // tplExportOption
            // 
            this.tplExportOption.BackColor = System.Drawing.Color.White;
            this.tplExportOption.ColumnCount = 4;
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplExportOption.Controls.Add(this.pnlSelectAllCheckBox, 1, 0);
            this.tplExportOption.Controls.Add(this.pnlPopertiesCheckBox, 0, 0);
            this.tplExportOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplExportOption.Location = new System.Drawing.Point(0, 26);
            this.tplExportOption.Margin = new System.Windows.Forms.Padding(0);
            this.tplExportOption.Name = "tplExportOption";
            this.tplExportOption.RowCount = 1;
            this.tplExportOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplExportOption.Size = new System.Drawing.Size(420, 44);
            this.tplExportOption.TabIndex = 1;
            // 
            // pnlSelectAllCheckBox
            // 
            this.pnlSelectAllCheckBox.BackColor = System.Drawing.Color.White;
            this.pnlSelectAllCheckBox.Controls.Add(this.chbxSelectAll);
            this.pnlSelectAllCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectAllCheckBox.Location = new System.Drawing.Point(105, 0);
            this.pnlSelectAllCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelectAllCheckBox.Name = "pnlSelectAllCheckBox";
            this.pnlSelectAllCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlSelectAllCheckBox.TabIndex = 3;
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
            this.chbxSelectAll.Location = new System.Drawing.Point(12, 10);
            this.chbxSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(83, 23);
            this.chbxSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxSelectAll.TabIndex = 1;
            this.chbxSelectAll.Text = "Select All";
            this.chbxSelectAll.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxSelectAll.CheckedChanged += new System.EventHandler(this.chbxSelectAll_CheckedChanged);
            // 
            // pnlPopertiesCheckBox
            // 
            this.pnlPopertiesCheckBox.BackColor = System.Drawing.Color.White;
            this.pnlPopertiesCheckBox.Controls.Add(this.chbxProperties);
            this.pnlPopertiesCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopertiesCheckBox.Location = new System.Drawing.Point(0, 0);
            this.pnlPopertiesCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPopertiesCheckBox.Name = "pnlPopertiesCheckBox";
            this.pnlPopertiesCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlPopertiesCheckBox.TabIndex = 2;
            // 
            // chbxProperties
            // 
            this.chbxProperties.BackColor = System.Drawing.Color.Transparent;
            this.chbxProperties.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxProperties.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxProperties.BackgroundStyle.CornerDiameter = 60;
            this.chbxProperties.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxProperties.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxProperties.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxProperties.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxProperties.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxProperties.CheckBoxImageChecked = global::SQLiteForensicExplorer.Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxProperties.CheckBoxImageUnChecked = global::SQLiteForensicExplorer.Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxProperties.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxProperties.FocusCuesEnabled = false;
            this.chbxProperties.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxProperties.Location = new System.Drawing.Point(12, 10);
            this.chbxProperties.Margin = new System.Windows.Forms.Padding(0);
            this.chbxProperties.Name = "chbxProperties";
            this.chbxProperties.Size = new System.Drawing.Size(83, 23);
            this.chbxProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxProperties.TabIndex = 0;
            this.chbxProperties.Text = "Properties";
            this.chbxProperties.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxProperties.CheckedChanged += new System.EventHandler(this.chbxProperties_CheckedChanged);
            // 
            // ExportPropertiesTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExportPropertiesTab);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExportPropertiesTab";
            this.Size = new System.Drawing.Size(420, 70);
            this.pnlExportPropertiesTab.ResumeLayout(false);
            this.pnlExpandProperties.ResumeLayout(false);
            this.tplExportOption.ResumeLayout(false);
            this.pnlSelectAllCheckBox.ResumeLayout(false);
            this.pnlPopertiesCheckBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlExportPropertiesTab;
        private DevComponents.DotNetBar.ExpandablePanel pnlExpandProperties;
        private System.Windows.Forms.TableLayoutPanel tplExportOption;
        private System.Windows.Forms.Panel pnlSelectAllCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxSelectAll;
        private System.Windows.Forms.Panel pnlPopertiesCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxProperties;
    }
}
