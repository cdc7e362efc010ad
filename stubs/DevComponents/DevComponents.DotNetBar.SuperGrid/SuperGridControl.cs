// Stands in for DevComponents DotNetBar's SuperGrid (commercial; no registry serves it), over WinForms' DataGridView.
// PrimaryGrid holds the columns (GridColumn) and rows (GridRow, whose cells are GridCell). In virtual mode the panel
// holds VirtualRowCount empty rows and the control raises LoadVirtualRow for a row the first time it is drawn, so that
// the row's cells are filled only when they are shown. A click or double click on a cell raises CellClick or
// CellDoubleClick with that GridCell.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class SuperGridControl : DataGridView
    {
        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel(this);
            RowTemplate = new GridRow();
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
        }

        public GridPanel PrimaryGrid { get; private set; }

        public new event EventHandler<GridCellClickEventArgs> CellClick;

        public new event EventHandler<GridCellDoubleClickEventArgs> CellDoubleClick;

        public event EventHandler<GridVirtualRowEventArgs> LoadVirtualRow;

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                CellClick?.Invoke(this, new GridCellClickEventArgs(PrimaryGrid, (GridCell)Rows[e.RowIndex].Cells[e.ColumnIndex]));
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                CellDoubleClick?.Invoke(this, new GridCellDoubleClickEventArgs(PrimaryGrid, (GridCell)Rows[e.RowIndex].Cells[e.ColumnIndex]));
            }
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            if (PrimaryGrid.VirtualMode && e.RowIndex >= 0 && e.RowIndex < Rows.Count)
            {
                GridRow objGridRow = Rows[e.RowIndex] as GridRow;
                if (objGridRow != null && !objGridRow.m_blLoaded)
                {
                    objGridRow.m_blLoaded = true;
                    LoadVirtualRow?.Invoke(this, new GridVirtualRowEventArgs(PrimaryGrid, objGridRow));
                }
            }
            base.OnRowPrePaint(e);
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            GridColumn objGridColumn = e.Column as GridColumn;
            if (objGridColumn != null)
            {
                objGridColumn.ApplyStyles();
            }
        }
    }

    /// <summary>The grid's panel of columns and rows.</summary>
    public class GridPanel
    {
        private readonly SuperGridControl m_objGrid;
        private int m_intVirtualRowCount;

        internal GridPanel(SuperGridControl p_objGrid)
        {
            m_objGrid = p_objGrid;
        }

        public DataGridViewColumnCollection Columns
        {
            get { return m_objGrid.Columns; }
        }

        public DataGridViewRowCollection Rows
        {
            get { return m_objGrid.Rows; }
        }

        /// <summary>True: the rows are filled through the control's LoadVirtualRow when first shown.</summary>
        public bool VirtualMode { get; set; }

        /// <summary>Number of rows in virtual mode; setting it replaces the rows by that many unfilled rows.</summary>
        public int VirtualRowCount
        {
            get { return m_intVirtualRowCount; }
            set
            {
                m_intVirtualRowCount = value;
                m_objGrid.Rows.Clear();
                if (value > 0 && m_objGrid.Columns.Count > 0)
                {
                    m_objGrid.Rows.Add(value);
                }
            }
        }
    }
}
