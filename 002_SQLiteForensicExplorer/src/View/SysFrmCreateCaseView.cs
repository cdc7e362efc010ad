/*
 * Creates a case from the typed name and the chosen folder. The values go into the shared ViewDTO,
 * and a presenter built in the constructor initializes the case database and then navigates to the
 * tree view. The per-file index folders of any earlier case are cleared between those two steps,
 * so the new tree starts without them.
 */
using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// New Case dialog: the case name and folder; OK creates the case in storage and shows its tree.
    /// </summary>
    public partial class SysFrmCreateCaseView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private SysFrmCreateCaseViewPresenter m_objSysFrmCreateCaseViewPresenter;
        #endregion

        #region Constructor
        public SysFrmCreateCaseView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            m_objSysFrmCreateCaseViewPresenter = new SysFrmCreateCaseViewPresenter(m_objViewDTO, m_objNavigator, m_objManager);
        }
        #endregion

        #region Event Handlers
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (fbdCaseDirectory.ShowDialog(this) == DialogResult.OK)
                {
                    txtCaseDirectory.Text = fbdCaseDirectory.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmCreateCaseView", "btnBrowse_Click", ex);
            }
        }

        private void txtCaseName_TextChanged(object sender, EventArgs e)
        {
            // Only the name enables OK. An empty folder is passed on to the presenter as it is.
            btnOK.Enabled = txtCaseName.Text.Trim().Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_objViewDTO.m_objSysCreateCaseViewDTO.m_strCaseName = txtCaseName.Text.Trim();
                m_objViewDTO.m_objSysCreateCaseViewDTO.m_strCaseDirectory = txtCaseDirectory.Text;
                // If this throws, the clearing, the navigation and the DialogResult are all
                // skipped, so the dialog stays open and the error is logged.
                m_objSysFrmCreateCaseViewPresenter.InitializeCaseDB(m_objViewDTO.m_objSysCreateCaseViewDTO.m_strCaseName, m_objViewDTO.m_objSysCreateCaseViewDTO.m_strCaseDirectory);
                // Clearing runs after the database exists and before the tree is shown, so index
                // folders of a previous case do not carry over into the new one.
                m_objViewDTO.m_objCaseInfo.m_indexDirList.Clear();
                m_objSysFrmCreateCaseViewPresenter.NavigateToSysTreeView();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmCreateCaseView", "btnOK_Click", ex);
            }
        }
        #endregion
    }
}
