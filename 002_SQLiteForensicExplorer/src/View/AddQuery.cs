using System;
using System.Data;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Keeps a SELECT query of the SQL editor under the name the user types, in the saved queries of the session
    /// (m_objAddQueryViewDTO.m_objDataTable), from which Open Query lists them.
    /// </summary>
    public partial class AddQuery : Form
    {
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
        public AddQuery(Manager p_objManager, Navigator p_objNavigator, ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objManager = p_objManager;
            m_objNavigator = p_objNavigator;
            m_objViewDTO = p_objViewDTO;
        }
        #endregion

        #region Events
        private void txtQueryName_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = !string.IsNullOrEmpty(txtQueryName.Text.Trim());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string strDBName = string.Empty;
            string strTableName = string.Empty;
            try
            {
                DataTable objSavedQueries = m_objViewDTO.m_objAddQueryViewDTO.m_objDataTable;

                // the saved queries: name and query first, as Open Query reads them back
                if (objSavedQueries.Columns.Count == 0)
                {
                    objSavedQueries.Columns.Add("Name", typeof(string));
                    objSavedQueries.Columns.Add("Query", typeof(string));
                    objSavedQueries.Columns.Add("Database", typeof(string));
                    objSavedQueries.Columns.Add("Table", typeof(string));
                }

                // the database and table are known when the query has been executed
                if (m_objViewDTO.m_objAddQueryViewDTO.m_strQueryText.Equals(txtQuery.Text.Trim()))
                {
                    strDBName = m_objViewDTO.m_objAddQueryViewDTO.m_strDBName;
                    strTableName = m_objViewDTO.m_objAddQueryViewDTO.m_strQueryTableName;
                }

                objSavedQueries.Rows.Add(txtQueryName.Text.Trim(), txtQuery.Text.Trim(), strDBName, strTableName);
                this.Close();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("AddQuery", "btnSave_Click", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
