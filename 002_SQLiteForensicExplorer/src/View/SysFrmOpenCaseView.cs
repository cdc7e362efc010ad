/*
 * Opens stored cases. On load the presenter fills the case grid, selecting a case has it fill the
 * file list, and Open loads each checked file into the manager before returning OK. Checked files
 * live in the file view's dictionary, keyed by an ID with the file's properties as the value, and
 * changing case empties it. After Open, the case info in the shared ViewDTO describes the last
 * file loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Open Case dialog: the cases in storage, the files of the case selected, and Open, which loads the checked
    /// files from storage into the case tree.
    /// </summary>
    public partial class SysFrmOpenCaseView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private SysFrmOpenCasePresenter m_objSysFrmOpenCasePresenter;
        #endregion

        #region Constructor
        public SysFrmOpenCaseView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            m_objSysFrmOpenCasePresenter = new SysFrmOpenCasePresenter(m_objViewDTO, m_objNavigator, this);
            // The handler is attached to the case view's inner grid, so a new case selection
            // drives the file list.
            m_objCaseView.dgvCaseDetails.SelectionChanged += new EventHandler(dgvCaseDetails_SelectionChanged);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Loads each checked file of the case from storage: its folder in the case (where its index is), its
        /// node and properties (SetCurrentFilePath) and its tables (SetTableObjDataSet).
        /// </summary>
        private void OpenSelectedFiles()
        {
            string strDBPath = string.Empty;
            try
            {
                // The list is emptied first so it holds only the files of this Open, in dictionary
                // order.
                m_objViewDTO.m_objOpenCaseViewDTO.m_FileList.Clear();
                foreach (KeyValuePair<string, FilePropertyInfo> objFile in m_objFileView.m_objListOfFileMD5)
                {
                    // The key identifies the file within the case. The folder of its stored
                    // database path becomes both the serialize directory and the index directory.
                    strDBPath = m_objManager.getDataBaseFilePath(m_objViewDTO.m_objOpenCaseViewDTO.m_strOpenCaseId, objFile.Key);

                    m_objViewDTO.m_objCaseInfo.m_strCaseDirectory = m_objViewDTO.m_objOpenCaseViewDTO.m_strCaseDirectory;
                    m_objViewDTO.m_objCaseInfo.m_strCurrentFilePath = objFile.Value.m_strFilePath;
                    m_objViewDTO.m_objCaseInfo.m_strCurrentSerializeDirectory = Path.GetDirectoryName(strDBPath);
                    m_objViewDTO.m_objCaseInfo.m_strCurrentIndexDir = m_objViewDTO.m_objCaseInfo.m_strCurrentSerializeDirectory;
                    // The indexer assignment overwrites a key that is already present instead of
                    // throwing on a duplicate.
                    m_objViewDTO.m_objCaseInfo.m_indexDirList[objFile.Key] = m_objViewDTO.m_objCaseInfo.m_strCurrentIndexDir;
                    m_objViewDTO.m_objOpenCaseViewDTO.m_FileList.Add(objFile.Value.m_strFilePath);

                    // The case info fields set above describe this file while SetCurrentFilePath
                    // and then SetTableObjDataSet run.
                    m_objManager.SetCurrentFilePath(objFile.Value, objFile.Key);
                    m_objManager.SetTableObjDataSet(m_objManager.GetTables(objFile.Key));
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop at that file. Files loaded before it stay loaded,
                // and Open still returns OK.
                LogClass.Instance.LogError("SysFrmOpenCaseView", "OpenSelectedFiles", ex);
            }
        }
        #endregion

        #region Event Handlers
        private void SysFrmOpenCaseView_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSysFrmOpenCasePresenter.GetAllCases();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmOpenCaseView", "SysFrmOpenCaseView_Load", ex);
            }
        }

        /// <summary>
        /// The files of the case selected; the files checked in another case are dropped.
        /// </summary>
        private void dgvCaseDetails_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_objCaseView.dgvCaseDetails.SelectedRows.Count > 0)
                {
                    // The previous case's checked files are dropped and select-all is reset before
                    // the new case's files are fetched.
                    m_objFileView.m_objListOfFileMD5.Clear();
                    m_objFileView.chBoxSelectAllFile.Checked = false;
                    // Only the first selected row is used.
                    m_objSysFrmOpenCasePresenter.GetFiles(m_objCaseView.dgvCaseDetails.SelectedRows[0]);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmOpenCaseView", "dgvCaseDetails_SelectionChanged", ex);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedFiles();
            // OK is set even when loading stopped part way, because OpenSelectedFiles catches its
            // own errors.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
