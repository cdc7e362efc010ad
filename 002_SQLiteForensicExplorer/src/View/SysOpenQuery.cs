using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Lists the queries saved in this session and hands the chosen rows (name, query, ...) to the SQL editor,
    /// which opens each in its own tab.
    /// </summary>
    public partial class SysOpenQuery : Form
    {
        #region Events
        // Protocol for the rows of the saved queries that the user chose
        public delegate void SelectedRows(DataGridViewSelectedRowCollection p_objSelectedRows);
        public event SelectedRows OnSelectedRows;
        #endregion

        #region Variables
        /// <summary>
        /// Manager Class Object
        /// </summary>
        Manager m_objManager;
        /// <summary>
        /// Navigator Class Object
        /// </summary>
        Navigator m_objNavigator;
        /// <summary>
        /// View Data Transfer object
        /// </summary>
        ViewDTO m_objViewDTO;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SysOpenQuery(Manager p_objManager, Navigator p_objNavigator, ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objManager = p_objManager;
            m_objNavigator = p_objNavigator;
            m_objViewDTO = p_objViewDTO;
            dgvSavedQueries.DataSource = m_objViewDTO.m_objAddQueryViewDTO.m_objDataTable;
        }
        #endregion

        #region Event Fires
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnSelectedRows != null && dgvSavedQueries.SelectedRows.Count > 0)
                {
                    OnSelectedRows(dgvSavedQueries.SelectedRows);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysOpenQuery", "btnOpen_Click", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
