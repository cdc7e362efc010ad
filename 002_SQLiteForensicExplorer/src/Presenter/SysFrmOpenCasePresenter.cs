/*
 * Fills the open-case dialog's two grids from the shared Manager singleton. GetAllCases binds the
 * first table of all cases to the case grid, hides the ID and path columns, and puts name and
 * directory at display positions 1 and 2. GetFiles takes the row the user picked and records its
 * directory and ID in the ViewDTO's open-case section. It then binds that case's files to the file
 * grid, so it relies on rows carrying the CaseID and CaseDirectoryPath columns that GetAllCases
 * loaded.
 */
using System.Windows.Forms;

using SQLiteForensicExplorer.Common;
using System.Data;
using SQLiteForensicExplorer.View;

namespace SQLiteForensicExplorer.Presenter
{
    class SysFrmOpenCasePresenter
    {
        #region Private Varibales

        ViewDTO m_objViewDTO;
        Navigator m_objNavigator;
        Manager m_objManager;
        SysFrmOpenCaseView m_objSysFrmOpenCase;
        #endregion

        #region Constructors This method initialize the variables and register the events of SysFrmOpenCaseView with SysFrmOpenCasePresenter

        /// <summary>
        /// This method initialize the variables and register the events of SysFrmOpenCaseView with SysFrmOpenCasePresenter
        /// </summary>
        /// <param name="p_objViewDTO"></param>
        /// <param name="p_objNavigator"></param>
        /// <param name="p_objSysFrmOpenCase"></param>
        public SysFrmOpenCasePresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator, SysFrmOpenCaseView p_objSysFrmOpenCase)
        {
            m_objViewDTO = p_objViewDTO;
            m_objManager = Manager.Instance;
            m_objNavigator = p_objNavigator;
            m_objSysFrmOpenCase = p_objSysFrmOpenCase;
        }
        #endregion

        #region Private Methods

        internal void GetAllCases()
        {

            // This call is not inside a try, so an exception from Manager.GetAllCases reaches the
            // caller. Only the binding done in SetCaseDataSet is guarded.
            DataSet CaseDataset = m_objManager.GetAllCases();
            SetCaseDataSet(CaseDataset);

        }

        private void SetCaseDataSet(DataSet f_CaseDataset)
        {

            try
            {
                // Every column name used below must exist in the bound table. A missing name makes
                // the indexer return null and the next access throw, so the remaining formatting
                // steps are skipped after the error is logged.
                m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.DataSource = f_CaseDataset.Tables[0];
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Columns["CaseID"].Visible = false;
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Columns["CaseDatabasePath"].Visible = false;
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Columns["CaseDupMD5Path"].Visible = false;
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Columns["CaseName"].DisplayIndex = 1;
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Columns["CaseDirectoryPath"].DisplayIndex = 2;
                m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.AutoSize = true;
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Refresh();
                this.m_objSysFrmOpenCase.m_objCaseView.dgvCaseDetails.Update();


            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysFrmOpenCasePresenter", "SetCaseDataSet", ex);
            }

        }

        internal void GetFiles(DataGridViewRow row)
        {
            try
            {
                // The directory is stored before the ID is read. A null CaseID cell therefore
                // leaves the ViewDTO holding the new directory with the old ID when the exception
                // is logged.
                this.m_objViewDTO.m_objOpenCaseViewDTO.m_strCaseDirectory = row.Cells["CaseDirectoryPath"].Value.ToString();
                this.m_objViewDTO.m_objOpenCaseViewDTO.m_strOpenCaseId = row.Cells["CaseID"].Value.ToString();
                DataSet fileDataset = m_objManager.GetAllFilesForCase(this.m_objViewDTO.m_objOpenCaseViewDTO.m_strOpenCaseId);
                this.m_objSysFrmOpenCase.m_objFileView.dgvFileDetails.DataSource = fileDataset.Tables[0];
                m_objSysFrmOpenCase.m_objFileView.dgvFileDetails.AutoSize = true;

            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysFrmOpenCasePresenter", "GetFiles", ex);
            }

        }

        #endregion
    }
}
