/*
 * Runs a case's Add File dialog. It picks a custodian, a database path, an optional journal path
 * and a text encoding, and hands them back through the add-file part of the ViewDTO it is given.
 * The constructor empties both file names, builds the presenter, has it load the custodians, and
 * then selects the default custodian and the DTO's current encoding. Choosing the new-custodian
 * entry opens Add Custodian through the presenter. OK checks the path with the presenter's
 * IsFileRead and, if the path is new, copies every choice into the DTO and closes the dialog.
 * Handler exceptions are logged, not rethrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Add File dialog of a case: the custodian, the database file, its rollback journal if any, and the text
    /// encoding. On OK the choice is in the add-file DTO; on Cancel its file names stay empty.
    /// </summary>
    public partial class SysFrmAddFileView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private SysAddFileViewPresenter m_objSysAddFileViewPresenter;

        /// <summary>
        /// SQLite names a database's rollback journal after it, with this ending.
        /// </summary>
        private const string JOURNAL_FILE_ENDING = "-journal";
        #endregion

        #region Constructor
        public SysFrmAddFileView(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            InitializeComponent();
            try
            {
                m_objViewDTO = p_objViewDTO;
                m_objNavigator = p_objNavigator;
                // The names are cleared before anything else, so values left in the DTO by an
                // earlier use cannot carry into this one.
                m_objViewDTO.m_objSysAddFileViewDTO.m_strFileName = string.Empty;
                m_objViewDTO.m_objSysAddFileViewDTO.m_strJournalFileName = string.Empty;
                m_objSysAddFileViewPresenter = new SysAddFileViewPresenter(m_objViewDTO, m_objNavigator, this);
                m_objSysAddFileViewPresenter.addCustodianItemsFromDataBase();
                // This runs after the presenter loads the custodians, because a drop-down list can
                // only select an item it already holds.
                combBoxCustodian.Text = CustodianItems.DEFAULT;

                // The list holds the enum names, so the Enum.Parse in btnOK_Click turns the chosen
                // text back into the enum value.
                combBoxEncoding.Items.AddRange(Enum.GetNames(typeof(Enumerators.EncodingTypes)));
                combBoxEncoding.SelectedItem = m_objViewDTO.m_objSysAddFileViewDTO.m_EncodingType.ToString();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmAddFileView", "SysFrmAddFileView", ex);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// "Add New" opens the Add Custodian dialog, which puts the new custodian in the list and selects it.
        /// </summary>
        private void combBoxCustodian_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (combBoxCustodian.Text == CustodianItems.NEW_CUSTODIAN)
                {
                    m_objSysAddFileViewPresenter.NavigateToAddCustodian();
                    // This second check covers a return from Add Custodian that leaves the
                    // new-custodian entry still shown; the dialog then falls back to the default
                    // custodian.
                    if (combBoxCustodian.Text == CustodianItems.NEW_CUSTODIAN)
                    {
                        // This assignment raises SelectedIndexChanged again, but the text is no
                        // longer the new-custodian entry, so the second call does nothing.
                        combBoxCustodian.Text = CustodianItems.DEFAULT;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmAddFileView", "combBoxCustodian_SelectedIndexChanged", ex);
            }
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Both browse buttons share ofdFile, whose filter accepts every file, and a
                // cancelled pick leaves the box unchanged.
                if (ofdFile.ShowDialog(this) == DialogResult.OK)
                {
                    txtFileName.Text = ofdFile.FileName;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmAddFileView", "btnBrowseFile_Click", ex);
            }
        }

        private void btnBrowseJournal_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdFile.ShowDialog(this) == DialogResult.OK)
                {
                    txtJournalFileName.Text = ofdFile.FileName;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmAddFileView", "btnBrowseJournal_Click", ex);
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // The file box is read-only, so the path comes from Browse, and OK is usable only once
            // a path is present.
            btnOK.Enabled = txtFileName.Text.Length > 0;
        }

        /// <summary>
        /// A file already in the case is not added again; otherwise the choice goes to the add-file DTO.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SysWarningBox objSysWarningBox = null;
            try
            {
                // A path already in the case shows a warning and returns without setting
                // DialogResult, so the dialog stays open.
                if (m_objSysAddFileViewPresenter.IsFileRead(txtFileName.Text))
                {
                    objSysWarningBox = new SysWarningBox(false);
                    objSysWarningBox.lblMessage.Text = "This file has already been added to the case.";
                    objSysWarningBox.ShowDialog(this);
                    objSysWarningBox.Dispose();
                    return;
                }

                m_objViewDTO.m_objSysAddFileViewDTO.m_strFileName = txtFileName.Text;
                m_objViewDTO.m_objSysAddFileViewDTO.m_strJournalFileName = txtJournalFileName.Text;
                // Only the file name is tested: D:\data\app.db-Journal ends with -journal when
                // letter case is ignored, so it is read as SQLITE_JOURNAL, while app.db is read as
                // SQLITE.
                m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType = Path.GetFileName(txtFileName.Text).EndsWith(JOURNAL_FILE_ENDING, StringComparison.OrdinalIgnoreCase)
                    ? Enumerators.ReaderType.SQLITE_JOURNAL : Enumerators.ReaderType.SQLITE;
                // An encoding text that is not an enum name makes Enum.Parse throw; the catch logs
                // it and the dialog stays open.
                m_objViewDTO.m_objSysAddFileViewDTO.m_EncodingType = (Enumerators.EncodingTypes)Enum.Parse(typeof(Enumerators.EncodingTypes), combBoxEncoding.Text);
                // The custodian is whatever entry the combo box shows at OK, either the default or
                // one added through Add Custodian.
                m_objViewDTO.m_objSysAddFileViewDTO.m_SelectedCustodian = combBoxCustodian.Text;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmAddFileView", "btnOK_Click", ex);
            }
        }
        #endregion
    }
}
