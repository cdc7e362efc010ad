using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
using SQLiteForensicExplorer.Common;

namespace SysDataGridSQLite
{
    /// <summary>
    /// Grid of a query result: shows a DataTable in virtual mode, a row being filled only when it is first shown
    /// </summary>
    public class SysDataGridSQLite : SuperGridControl
    {
        #region Events

        // Fills the cells of e.GridRow from row e.GridRow.Index of m_dtFilteredSource; returns false to leave it to the grid
        public delegate bool LoadVirtulRow_Gridview(object sender, GridVirtualRowEventArgs e);
        public event LoadVirtulRow_Gridview event_LoadVirtulRow_Gridview;

        #endregion Events

        #region Class Variables

        // Rows shown by the grid
        public DataTable m_dtFilteredSource = null;

        #endregion Class Variables

        #region Constructors

        public SysDataGridSQLite()
        {
            LoadVirtualRow += new EventHandler<GridVirtualRowEventArgs>(SysDataGridSQLite_LoadVirtualRow);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Shows the rows of the table, one grid row per table row, in the columns already added to PrimaryGrid
        /// </summary>
        /// <param name="p_dtSource">rows to show</param>
        public void SetVirtualDataSource(DataTable p_dtSource)
        {
            try
            {
                m_dtFilteredSource = p_dtSource;
                PrimaryGrid.VirtualMode = true;
                PrimaryGrid.VirtualRowCount = p_dtSource == null ? 0 : p_dtSource.Rows.Count;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysDataGridSQLite", "SetVirtualDataSource", ex);
            }
        }

        /// <summary>
        /// Removes the rows and their source; the columns stay
        /// </summary>
        public void ClearSysGridView()
        {
            try
            {
                m_dtFilteredSource = null;
                PrimaryGrid.VirtualRowCount = 0;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysDataGridSQLite", "ClearSysGridView", ex);
            }
        }

        #endregion Public Methods

        #region Private Methods

        private void SysDataGridSQLite_LoadVirtualRow(object sender, GridVirtualRowEventArgs e)
        {
            try
            {
                if (m_dtFilteredSource == null || e.GridRow.Index >= m_dtFilteredSource.Rows.Count)
                {
                    return;
                }
                if (event_LoadVirtulRow_Gridview != null && event_LoadVirtulRow_Gridview(this, e))
                {
                    return;
                }
                // no one filled the row: copy the values by column position
                DataRow objDataRow = m_dtFilteredSource.Rows[e.GridRow.Index];
                for (int i = 0; i < m_dtFilteredSource.Columns.Count && i < e.GridRow.Cells.Count; i++)
                {
                    e.GridRow.Cells[i].Value = objDataRow[i];
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysDataGridSQLite", "SysDataGridSQLite_LoadVirtualRow", ex);
            }
        }

        #endregion Private Methods
    }
}
