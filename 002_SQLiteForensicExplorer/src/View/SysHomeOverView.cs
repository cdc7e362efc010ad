/*
 * Builds a status table each time the control loads or becomes visible again. It has a File_Name
 * column followed by one string column per public property of DataBaseInfo. For each file of the
 * current case, each stored status row is turned from its byte blob back into a DataBaseInfo, and
 * the property values are copied as text. A file with several status rows gets several grid rows,
 * and a file with none gets no row.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Home overview: the scan status (DataBaseInfo) that Manager.AddFileScanStatus keeps for each file of the case.
    /// </summary>
    public partial class SysHomeOverView : UserControl
    {
        #region Class Variables

        private ViewDTO m_objViewDTO = null;
        private Navigator m_objNavigator = null;
        private Manager m_objManager = null;

        #endregion Class Variables

        #region Constructors

        public SysHomeOverView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
        }

        #endregion Constructors

        #region Control Events

        private void SysHomeOverView_Load(object sender, EventArgs e)
        {
            LoadFileStatistics();
        }

        private void SysHomeOverView_VisibleChanged(object sender, EventArgs e)
        {
            // The grid reloads only when the control is shown, so status added while it is hidden
            // appears on the next showing.
            if (Visible)
            {
                LoadFileStatistics();
            }
        }

        #endregion Control Events

        #region Methods

        /// <summary>
        /// Fills the grid with a row for each file of the case and a column for each property of its DataBaseInfo.
        /// </summary>
        private void LoadFileStatistics()
        {
            DataTable objStatistics = null;
            PropertyInfo[] objPropertyInfo = null;
            DataSet objFiles = null;
            DataSet objScanStatus = null;
            DataBaseInfo objDataBaseInfo = null;
            try
            {
                objStatistics = new DataTable();
                // Columns come from reflection, so a property added to DataBaseInfo appears here
                // without changes to this method.
                objPropertyInfo = typeof(DataBaseInfo).GetProperties();
                objStatistics.Columns.Add("File_Name", typeof(string));
                foreach (PropertyInfo objProperty in objPropertyInfo)
                {
                    objStatistics.Columns.Add(objProperty.Name, typeof(string));
                }

                objFiles = m_objManager.GetAllFilesForCase(m_objManager.m_objCommon.CurrentCaseID);
                // Only the first table of the case result is read.
                foreach (DataRow drFile in objFiles.Tables[0].Rows)
                {
                    objScanStatus = m_objManager.GetDataBaseInfoObject(Convert.ToString(drFile["SrcFileID"]));
                    // Every table and row of the status result is used, so duplicate status rows
                    // show as repeated grid rows.
                    foreach (DataTable objTable in objScanStatus.Tables)
                    {
                        foreach (DataRow drStatus in objTable.Rows)
                        {
                            // The cast throws InvalidCastException if the blob holds any other
                            // type. That failure is logged below, and the grid is not rebound.
                            objDataBaseInfo = (DataBaseInfo)m_objManager.GetObjectFromByte((byte[])drStatus["DataBaseInfo_Object"]);
                            DataRow drStatistics = objStatistics.NewRow();
                            drStatistics["File_Name"] = Convert.ToString(drFile["SrcFileName"]);
                            foreach (PropertyInfo objProperty in objPropertyInfo)
                            {
                                // Convert.ToString returns an empty string for null, so a missing
                                // property value shows as a blank cell.
                                drStatistics[objProperty.Name] = Convert.ToString(objProperty.GetValue(objDataBaseInfo, null));
                            }
                            objStatistics.Rows.Add(drStatistics);
                        }
                    }
                }

                // The grid is bound only after the whole table is built. A failure before this
                // point leaves the grid showing its previous contents.
                dgvFileStatistics.DataSource = objStatistics;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysHomeOverView", "LoadFileStatistics", ex);
            }
        }

        #endregion Methods
    }
}
