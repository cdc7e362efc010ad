/*
 * Displays case details in a read-only, full-row-select grid docked inside a filling panel; the
 * grid is internal so code in the same assembly can populate it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SQLiteForensicExplorer.View
{
    public class CaseDetailsView : UserControl
	{
        #region Fields

        private IContainer components;
        private Panel pnlCaseDetails;
        internal DataGridViewX dgvCaseDetails;

        #endregion

        #region Constructor

        /// <summary>
        /// Instantiate CaseDetailsView
        /// </summary>
        public CaseDetailsView()
        {
            InitializeComponent();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal releases the panel and grid.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.pnlCaseDetails = new Panel();
            this.dgvCaseDetails = new DataGridViewX();
            this.pnlCaseDetails.SuspendLayout();
            ((ISupportInitialize)this.dgvCaseDetails).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCaseDetails
            // 
            this.pnlCaseDetails.Controls.Add(this.dgvCaseDetails);
            this.pnlCaseDetails.Dock = DockStyle.Fill;
            this.pnlCaseDetails.Location = new Point(0, 0);
            this.pnlCaseDetails.Margin = new Padding(0);
            this.pnlCaseDetails.Name = "pnlCaseDetails";
            this.pnlCaseDetails.Size = new Size(150, 150);
            this.pnlCaseDetails.TabIndex = 0;
            // 
            // dgvCaseDetails
            // 
            this.dgvCaseDetails.AllowUserToAddRows = false;
            this.dgvCaseDetails.AllowUserToDeleteRows = false;
            this.dgvCaseDetails.AllowUserToResizeRows = false;
            this.dgvCaseDetails.BackgroundColor = Color.White;
            this.dgvCaseDetails.BorderStyle = BorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = Color.Black;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = Color.Black;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvCaseDetails.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvCaseDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCaseDetails.DefaultCellStyle = cellStyle;
            this.dgvCaseDetails.Dock = DockStyle.Fill;
            this.dgvCaseDetails.EnableHeadersVisualStyles = false;
            this.dgvCaseDetails.GridColor = Color.FromArgb(170, 170, 170);
            this.dgvCaseDetails.Location = new Point(0, 0);
            this.dgvCaseDetails.Margin = new Padding(0);
            this.dgvCaseDetails.MultiSelect = false;
            this.dgvCaseDetails.Name = "dgvCaseDetails";
            this.dgvCaseDetails.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = Color.Black;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvCaseDetails.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvCaseDetails.RowHeadersVisible = false;
            this.dgvCaseDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCaseDetails.Size = new Size(150, 150);
            this.dgvCaseDetails.TabIndex = 1;
            // 
            // CaseDetailsView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlCaseDetails);
            this.Name = "CaseDetailsView";
            this.pnlCaseDetails.ResumeLayout(false);
            ((ISupportInitialize)this.dgvCaseDetails).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
