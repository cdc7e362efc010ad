/*
 * Shows the shared ViewDTO's grid table in a full-row-select data grid. The constructor keeps the
 * ViewDTO and Navigator it is given and takes Manager.Instance; UpdateDataGrid rebinds the grid
 * and logs any exception instead of rethrowing it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.Common;
using Logger;

namespace SQLiteForensicExplorer
{
    public partial class SysGridView : UserControl
    {
        ViewDTO m_objViewDTO = null;
        Navigator m_objNavigator = null;
        Manager m_objManager = null;

        public SysGridView(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = Manager.Instance;
        }

        #region UpdateDataGrid
        /// <summary>
        /// The data source is the shared m_objSysGridViewDTO.m_objGridData, so that table must
        /// already hold the rows to show. Update then repaints any invalidated area of the grid.
        /// </summary>
        public void UpdateDataGrid(DataTable p_objDataTable)
        {
            try
            {
                dgvForRows.DataSource = m_objViewDTO.m_objSysGridViewDTO.m_objGridData;
                dgvForRows.Update();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysGridView", "UpdateDataGrid", ex);
            }
        }
        #endregion
    }
}
