/*
 * Keeps a shared export settings object in step with two option checkboxes ("Records" and "Hex
 * View") and a "Select All" box. Each option's handler sets its export flag and adjusts a running
 * count of checked options. A count of 2 checks Select All and a count of 0 clears it. Checking or
 * clearing Select All sets both options, which in turn runs their handlers. ChangeBackGround
 * restyles a box for its state and, when an option is cleared while Select All is on, turns Select
 * All off and rechecks the other option.
 */
using SQLiteForensicExplorer.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SQLiteForensicExplorer.View
{
    public class ExportTabulerTab : UserControl
    {
        #region designer variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlExportPropertiesTab;
        private DevComponents.DotNetBar.ExpandablePanel pnlExpandRecords;
        private System.Windows.Forms.TableLayoutPanel tplExportOption;
        private System.Windows.Forms.Panel pnlSelectAllCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxSelectAll;
        private System.Windows.Forms.Panel pnlHexCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxHex;
        private System.Windows.Forms.Panel pnlRowsCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbxRows;
        #endregion

        #region private variables
        /// <summary>
        /// Export settings holder passed to the second constructor; the option handlers write its
        /// m_objExportViewDTO flags, so that constructor must be used before any box is toggled.
        /// </summary>
        private ViewDTO m_objViewDTO;
        /// <summary>
        /// Number of checked options among Records and Hex, from 0 to 2; each option handler adds
        /// one on check and subtracts one on uncheck.
        /// </summary>
        int m_iSelectedItemCount;
        #endregion

        #region ctor

        /// <summary>
        /// ExportTabulerTab
        /// </summary>
        public ExportTabulerTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ExportTabulerTab(ViewDTO p_ObjViewDTO)
        /// </summary>
        /// <param name="p_ObjViewDTO"></param>
        public ExportTabulerTab(ViewDTO p_ObjViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_ObjViewDTO;
        }
        #endregion

        #region dispose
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
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlExportPropertiesTab = new System.Windows.Forms.Panel();
            this.pnlExpandRecords = new DevComponents.DotNetBar.ExpandablePanel();
            this.tplExportOption = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSelectAllCheckBox = new System.Windows.Forms.Panel();
            this.chbxSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlHexCheckBox = new System.Windows.Forms.Panel();
            this.chbxHex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlRowsCheckBox = new System.Windows.Forms.Panel();
            this.chbxRows = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlExportPropertiesTab.SuspendLayout();
            this.pnlExpandRecords.SuspendLayout();
            this.tplExportOption.SuspendLayout();
            this.pnlSelectAllCheckBox.SuspendLayout();
            this.pnlHexCheckBox.SuspendLayout();
            this.pnlRowsCheckBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExportPropertiesTab
            // 
            this.pnlExportPropertiesTab.Controls.Add(this.pnlExpandRecords);
            this.pnlExportPropertiesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportPropertiesTab.Location = new System.Drawing.Point(0, 0);
            this.pnlExportPropertiesTab.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExportPropertiesTab.Name = "pnlExportPropertiesTab";
            this.pnlExportPropertiesTab.Size = new System.Drawing.Size(420, 70);
            this.pnlExportPropertiesTab.TabIndex = 1;
            // 
            // pnlExpandRecords
            // 
            this.pnlExpandRecords.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlExpandRecords.Controls.Add(this.tplExportOption);
            this.pnlExpandRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpandRecords.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExpandRecords.HideControlsWhenCollapsed = true;
            this.pnlExpandRecords.Location = new System.Drawing.Point(0, 0);
            this.pnlExpandRecords.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpandRecords.Name = "pnlExpandRecords";
            this.pnlExpandRecords.Size = new System.Drawing.Size(420, 70);
            this.pnlExpandRecords.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandRecords.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlExpandRecords.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlExpandRecords.Style.GradientAngle = 90;
            this.pnlExpandRecords.TabIndex = 0;
            this.pnlExpandRecords.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandRecords.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.pnlExpandRecords.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlExpandRecords.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlExpandRecords.TitleStyle.GradientAngle = 90;
            this.pnlExpandRecords.TitleText = "Records";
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
            this.tplExportOption.TabIndex = 3;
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
            this.pnlSelectAllCheckBox.TabIndex = 4;
            // 
            // chbxSelectAll
            // 
            this.chbxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chbxSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chbxSelectAll.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxSelectAll.BackgroundStyle.CornerDiameter = 60;
            this.chbxSelectAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxSelectAll.CheckBoxImageChecked = Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxSelectAll.CheckBoxImageUnChecked = Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxSelectAll.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxSelectAll.FocusCuesEnabled = false;
            this.chbxSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxSelectAll.Location = new System.Drawing.Point(12, 10);
            this.chbxSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(78, 23);
            this.chbxSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxSelectAll.TabIndex = 1;
            this.chbxSelectAll.Text = "Select All";
            this.chbxSelectAll.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxSelectAll.CheckedChanged += new System.EventHandler(this.chbxSelectAll_CheckedChanged);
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
            this.chbxHex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chbxHex.BackColor = System.Drawing.Color.Transparent;
            this.chbxHex.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxHex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxHex.BackgroundStyle.CornerDiameter = 60;
            this.chbxHex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxHex.CheckBoxImageChecked = Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxHex.CheckBoxImageUnChecked = Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxHex.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxHex.FocusCuesEnabled = false;
            this.chbxHex.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxHex.Location = new System.Drawing.Point(12, 10);
            this.chbxHex.Margin = new System.Windows.Forms.Padding(0);
            this.chbxHex.Name = "chbxHex";
            this.chbxHex.Size = new System.Drawing.Size(78, 23);
            this.chbxHex.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxHex.TabIndex = 1;
            this.chbxHex.Text = "Hex View";
            this.chbxHex.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxHex.CheckedChanged += new System.EventHandler(this.chbxHex_CheckedChanged);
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
            this.chbxRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chbxRows.BackColor = System.Drawing.Color.Transparent;
            this.chbxRows.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
            this.chbxRows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chbxRows.BackgroundStyle.CornerDiameter = 60;
            this.chbxRows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.chbxRows.CheckBoxImageChecked = Properties.Resources.CHECKED_EXPORT_OPTION;
            this.chbxRows.CheckBoxImageUnChecked = Properties.Resources.UNCHECKED_EXPORT_OPTION;
            this.chbxRows.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chbxRows.FocusCuesEnabled = false;
            this.chbxRows.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxRows.Location = new System.Drawing.Point(12, 10);
            this.chbxRows.Margin = new System.Windows.Forms.Padding(0);
            this.chbxRows.Name = "chbxRows";
            this.chbxRows.Size = new System.Drawing.Size(78, 23);
            this.chbxRows.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxRows.TabIndex = 0;
            this.chbxRows.Text = "Records";
            this.chbxRows.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxRows.CheckedChanged += new System.EventHandler(this.chbxRows_CheckedChanged);
            // 
            // ExportTabulerTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExportPropertiesTab);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExportTabulerTab";
            this.Size = new System.Drawing.Size(420, 70);
            this.pnlExportPropertiesTab.ResumeLayout(false);
            this.pnlExpandRecords.ResumeLayout(false);
            this.tplExportOption.ResumeLayout(false);
            this.pnlSelectAllCheckBox.ResumeLayout(false);
            this.pnlHexCheckBox.ResumeLayout(false);
            this.pnlRowsCheckBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region private methods

        /// <summary>
        /// ChangeBackGround(DevComponents.DotNetBar.Controls.CheckBoxX p_checkBox)
        /// </summary>
        /// <param name="p_checkBox"></param>
        private void ChangeBackGround(DevComponents.DotNetBar.Controls.CheckBoxX p_checkBox)
        {
            // Swaps the background image and text colour by state; the unchecked branch also keeps
            // Select All consistent with the options.
            if (p_checkBox.Checked)
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_CHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            }
            else
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#565656");

                // if Select All is checked when a checkBox is unchecked, uncheck Select All and check the other option.
                if (chbxSelectAll.Checked)
                {
                    // uncheck select All checkedBox
                    chbxSelectAll.Checked = false;

                    // The control name picks the other option to recheck. Example: with all three
                    // boxes on, clearing Records turns Select All off, whose handler clears both
                    // options, and this switch then sets Hex back on, so only Hex stays selected.
                    switch (p_checkBox.Name)
                    {
                        case "chbxRows":
                            chbxHex.Checked = true;
                            break;
                        case "chbxHex":
                            chbxRows.Checked = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ChangeSelection(Boolean p_flag)
        /// </summary>
        /// <param name="p_flag"></param>
        private void ChangeSelection(Boolean p_flag)
        {
            // check all the checkbox
            chbxHex.Checked = p_flag;
            // Each assignment runs that box's CheckedChanged handler, so the export flags and the
            // selected count are updated there, not here.
            chbxRows.Checked = p_flag;
        }
        #endregion

        #region events
        /// <summary>
        /// chbxSelectAll_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Restyles Select All before changing the options, so the option handlers see its new
            // Checked value.
            ChangeBackGround(chbxSelectAll);

            if (chbxSelectAll.Checked)
            {
                ChangeSelection(true);
            }
            else
            {
                ChangeSelection(false);
            }
        }

        /// <summary>
        /// chbxHex_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbxHex_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxHex.Checked)
            {
                // Hex View controls the IsRecordsViewExport flag, while Records controls
                // IsActiveRecordsExport.
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = true;
                m_iSelectedItemCount++;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = false;
                m_iSelectedItemCount--;
            }

            // Both options checked, so Select All shows as checked. Example: with Records already
            // on, checking Hex raises the count from 1 to 2.
            if (m_iSelectedItemCount == 2)
            {
                chbxSelectAll.Checked = true;
            }

            // Neither option is checked, so Select All is cleared.
            if (m_iSelectedItemCount == 0)
            {
                chbxSelectAll.Checked = false;
            }

            // Restyling runs after the flag and count updates, because ChangeBackGround may toggle
            // other boxes and run their handlers.
            ChangeBackGround(chbxHex);
        }


        /// <summary>
        /// chbxRows_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbxRows_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxRows.Checked)
            {
                // Records controls IsActiveRecordsExport; the count and Select All rules below
                // match the Hex handler.
                m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport = true;
                m_iSelectedItemCount++;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport = false;
                m_iSelectedItemCount--;
            }

            if (m_iSelectedItemCount == 2)
            {
                chbxSelectAll.Checked = true;
            }

            if (m_iSelectedItemCount == 0)
            {
                chbxSelectAll.Checked = false;
            }

            // Runs after the count and flag updates, as in the Hex handler, so any boxes
            // ChangeBackGround toggles see current values.
            ChangeBackGround(chbxRows);
        }
        #endregion
    }
}
