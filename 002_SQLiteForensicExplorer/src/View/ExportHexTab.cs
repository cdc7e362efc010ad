/*
 * Lets the user choose which parts of a hex view to export (Hex View, Records, or both through
 * Select All) and stores the choice in the IsHexExport and IsRecordsViewExport flags of the export
 * settings held by the shared ViewDTO. Each option's handler sets its flag, adjusts a count of
 * checked options, keeps Select All in step with that count and then restyles its box. Checking or
 * unchecking Select All pushes its state to both options, which in turn runs their handlers.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using SQLiteForensicExplorer.Common;
using System.ComponentModel;

namespace SQLiteForensicExplorer.View
{
    public class ExportHexTab : UserControl
    {
        private IContainer components = null;
        private ExpandablePanel pnlExpandHex;
        private TableLayoutPanel tplExportOption;
        private Panel pnlRowsCheckBox;
        private CheckBoxX chbxRows;
        private Panel pnlSelectAllCheckBox;
        private CheckBoxX chbxSelectAll;
        private Panel pnlHexCheckBox;
        private CheckBoxX chbxHex;

        /// <summary>
        /// The export flags are written into this object. Only the constructor that takes a ViewDTO
        /// sets it.
        /// </summary>
        ViewDTO m_objViewDTO = null;

        /// <summary>
        /// Counts how many of the two option boxes are checked. It goes up on each check and down
        /// on each uncheck, starting at 0 to match the boxes' unchecked start.
        /// </summary>
        int m_iSelectedItemCount = 0;

        public ExportHexTab()
        {
            InitializeComponent();
        }

        public ExportHexTab(ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlExpandHex = new DevComponents.DotNetBar.ExpandablePanel();
            this.tplExportOption = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHexCheckBox = new System.Windows.Forms.Panel();
            this.chbxHex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlSelectAllCheckBox = new System.Windows.Forms.Panel();
            this.chbxSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlRowsCheckBox = new System.Windows.Forms.Panel();
            this.chbxRows = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlExpandHex.SuspendLayout();
            this.tplExportOption.SuspendLayout();
            this.pnlHexCheckBox.SuspendLayout();
            this.pnlSelectAllCheckBox.SuspendLayout();
            this.pnlRowsCheckBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExpandHex
            // 
            this.pnlExpandHex.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlExpandHex.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlExpandHex.Controls.Add(this.tplExportOption);
            this.pnlExpandHex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpandHex.HideControlsWhenCollapsed = true;
            this.pnlExpandHex.Location = new System.Drawing.Point(0, 0);
            this.pnlExpandHex.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpandHex.Name = "pnlExpandHex";
            this.pnlExpandHex.Size = new System.Drawing.Size(420, 70);
            this.pnlExpandHex.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlExpandHex.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandHex.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlExpandHex.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlExpandHex.Style.GradientAngle = 90;
            this.pnlExpandHex.TabIndex = 0;
            this.pnlExpandHex.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlExpandHex.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.pnlExpandHex.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlExpandHex.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExpandHex.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlExpandHex.TitleStyle.GradientAngle = 90;
            this.pnlExpandHex.TitleText = "Hex View";
            // 
            // tplExportOption
            // 
            this.tplExportOption.BackColor = System.Drawing.Color.White;
            this.tplExportOption.ColumnCount = 3;
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tplExportOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tplExportOption.Controls.Add(this.pnlHexCheckBox, 0, 0);
            this.tplExportOption.Controls.Add(this.pnlSelectAllCheckBox, 2, 0);
            this.tplExportOption.Controls.Add(this.pnlRowsCheckBox, 1, 0);
            this.tplExportOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplExportOption.Location = new System.Drawing.Point(0, 26);
            this.tplExportOption.Margin = new System.Windows.Forms.Padding(0);
            this.tplExportOption.Name = "tplExportOption";
            this.tplExportOption.RowCount = 1;
            this.tplExportOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplExportOption.Size = new System.Drawing.Size(420, 44);
            this.tplExportOption.TabIndex = 2;
            // 
            // pnlHexCheckBox
            // 
            this.pnlHexCheckBox.Controls.Add(this.chbxHex);
            this.pnlHexCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHexCheckBox.Location = new System.Drawing.Point(0, 0);
            this.pnlHexCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHexCheckBox.Name = "pnlHexCheckBox";
            this.pnlHexCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlHexCheckBox.TabIndex = 6;
            // 
            // chbxHex
            // 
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
            this.chbxHex.Location = new System.Drawing.Point(9, 9);
            this.chbxHex.Margin = new System.Windows.Forms.Padding(0);
            this.chbxHex.Name = "chbxHex";
            this.chbxHex.Size = new System.Drawing.Size(83, 23);
            this.chbxHex.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxHex.TabIndex = 1;
            this.chbxHex.Text = "Hex View";
            this.chbxHex.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxHex.CheckedChanged += new System.EventHandler(this.chbxHex_CheckedChanged);
            // 
            // pnlSelectAllCheckBox
            // 
            this.pnlSelectAllCheckBox.BackColor = System.Drawing.Color.White;
            this.pnlSelectAllCheckBox.Controls.Add(this.chbxSelectAll);
            this.pnlSelectAllCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectAllCheckBox.Location = new System.Drawing.Point(210, 0);
            this.pnlSelectAllCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelectAllCheckBox.Name = "pnlSelectAllCheckBox";
            this.pnlSelectAllCheckBox.Size = new System.Drawing.Size(210, 44);
            this.pnlSelectAllCheckBox.TabIndex = 4;
            // 
            // chbxSelectAll
            // 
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
            this.chbxSelectAll.Location = new System.Drawing.Point(7, 9);
            this.chbxSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(83, 23);
            this.chbxSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxSelectAll.TabIndex = 1;
            this.chbxSelectAll.Text = "Select All";
            this.chbxSelectAll.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxSelectAll.CheckedChanged += new System.EventHandler(this.chbxSelectAll_CheckedChanged);
            // 
            // pnlRowsCheckBox
            // 
            this.pnlRowsCheckBox.BackColor = System.Drawing.Color.White;
            this.pnlRowsCheckBox.Controls.Add(this.chbxRows);
            this.pnlRowsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRowsCheckBox.Location = new System.Drawing.Point(105, 0);
            this.pnlRowsCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRowsCheckBox.Name = "pnlRowsCheckBox";
            this.pnlRowsCheckBox.Size = new System.Drawing.Size(105, 44);
            this.pnlRowsCheckBox.TabIndex = 5;
            // 
            // chbxRows
            // 
            this.chbxRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.chbxRows.Location = new System.Drawing.Point(12, 9);
            this.chbxRows.Margin = new System.Windows.Forms.Padding(0);
            this.chbxRows.Name = "chbxRows";
            this.chbxRows.Size = new System.Drawing.Size(83, 23);
            this.chbxRows.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chbxRows.TabIndex = 0;
            this.chbxRows.Text = "Records";
            this.chbxRows.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chbxRows.CheckedChanged += new System.EventHandler(this.chbxRows_CheckedChanged);
            // 
            // ExportHexTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExpandHex);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExportHexTab";
            this.Size = new System.Drawing.Size(420, 70);
            this.pnlExpandHex.ResumeLayout(false);
            this.tplExportOption.ResumeLayout(false);
            this.pnlHexCheckBox.ResumeLayout(false);
            this.pnlSelectAllCheckBox.ResumeLayout(false);
            this.pnlRowsCheckBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Swaps the box's background image and text colour to match its state. Unchecking one
        /// option while Select All is on first clears Select All, which clears both options, and
        /// then re-checks the other one. For example, with all three on, unchecking Hex leaves
        /// Records on and the count at 1.
        /// </summary>
        private void ChangeBackGround(CheckBoxX p_checkBox)
        {
            if (p_checkBox.Checked)
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_CHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            }
            else
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#565656");
                if (chbxSelectAll.Checked)
                {
                    chbxSelectAll.Checked = false;
                    switch (p_checkBox.Name)
                    {
                        case "chbxHex":
                            chbxRows.Checked = true;
                            break;

                        case "chbxRows":
                            chbxHex.Checked = true;
                            break;

                        case "chbxProperties":
                            chbxRows.Checked = true;
                            chbxHex.Checked = true;
                            break;
                    }
                }
                
            }
        }

        /// <summary>
        /// Each assignment raises that box's own handler, which updates its flag and the counter.
        /// </summary>
        private void ChangeSelection(bool p_flag)
        {
            chbxRows.Checked = p_flag;
            chbxHex.Checked = p_flag;
        }

        private void chbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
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

        private void chbxHex_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxHex.Checked)
            {
                m_objViewDTO.m_objExportViewDTO.IsHexExport = true;
                m_iSelectedItemCount++;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsHexExport = false;
                m_iSelectedItemCount--;
            }

            // A count of 2 means both options are on, so Select All is shown as checked. A count
            // of 0 clears it.
            if (m_iSelectedItemCount == 2)
            {
                chbxSelectAll.Checked = true;
            }

            if (m_iSelectedItemCount == 0)
            {
                chbxSelectAll.Checked = false;
            }
            ChangeBackGround(chbxHex);
        }

        /// <summary>
        /// Mirrors the Hex handler, but for the records-view flag.
        /// </summary>
        private void chbxRows_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxRows.Checked)
            {
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = true;
                m_iSelectedItemCount++;
            }
            else 
            {
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = false;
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
            ChangeBackGround(chbxRows);
        }
    }
}
