/*
 * Runs a modal dialog that collects a database path, an optional journal path and a text encoding,
 * and writes them into the add-file part of the ViewDTO it is given. The constructor builds the
 * presenter, has it reset the add-file DTO and then fills the encoding list from that DTO. The
 * browse buttons fill the path boxes. OK asks the presenter whether the path was already read; if
 * it was not, OK copies each choice into the DTO and closes with DialogResult.OK, with the
 * custodian always set to the default. Exceptions are logged with the class and method name, not
 * rethrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Add File dialog: the database file to read, its rollback journal if any, and the text encoding.
    /// </summary>
    public partial class SysAddFileDirectView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private SysAddFileDirectViewPresenter m_objSysAddFileDirectViewPresenter;

        /// <summary>
        /// SQLite names a database's rollback journal after it, with this ending.
        /// </summary>
        private const string JOURNAL_FILE_ENDING = "-journal";
        #endregion

        #region Constructor
        public SysAddFileDirectView(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            InitializeComponent();
            try
            {
                m_objViewDTO = p_objViewDTO;
                m_objNavigator = p_objNavigator;
                m_objSysAddFileDirectViewPresenter = new SysAddFileDirectViewPresenter(m_objViewDTO, m_objNavigator, this);
                // The reset must come before the encoding lines below, because the selected
                // encoding is read back from the DTO.
                m_objSysAddFileDirectViewPresenter.ClearAddFileViewDTO();

                // The list holds the enum names, so Enum.Parse in btnOK_Click can turn the chosen
                // text straight back into the enum value.
                combBoxEncoding.Items.AddRange(Enum.GetNames(typeof(Enumerators.EncodingTypes)));
                combBoxEncoding.SelectedItem = m_objViewDTO.m_objSysAddFileViewDTO.m_EncodingType.ToString();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileDirectView", "SysAddFileDirectView", ex);
            }
        }
        #endregion

        #region Event Handlers
        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdFile.ShowDialog(this) == DialogResult.OK)
                {
                    txtFileName.Text = ofdFile.FileName;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileDirectView", "btnBrowseFile_Click", ex);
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
                LogClass.Instance.LogError("SysAddFileDirectView", "btnBrowseJournal_Click", ex);
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only while the database path box holds some text.
            btnOK.Enabled = txtFileName.Text.Length > 0;
        }

        /// <summary>
        /// A file already added is not added again; otherwise the choice goes to the add-file DTO.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SysWarningBox objSysWarningBox = null;
            try
            {
                // For a path the presenter reports as read, a warning is shown and the method
                // returns without setting DialogResult, so the dialog stays open for another pick.
                if (m_objSysAddFileDirectViewPresenter.IsFileRead(txtFileName.Text))
                {
                    objSysWarningBox = new SysWarningBox(false);
                    objSysWarningBox.lblMessage.Text = "This file has already been added.";
                    objSysWarningBox.ShowDialog(this);
                    objSysWarningBox.Dispose();
                    return;
                }

                m_objViewDTO.m_objSysAddFileViewDTO.m_strFileName = txtFileName.Text;
                m_objViewDTO.m_objSysAddFileViewDTO.m_strJournalFileName = txtJournalFileName.Text;
                // Only the file name is tested: C:\cases\mail.db-journal gives mail.db-journal,
                // which ends with -journal in any letter case, so the type is SQLITE_JOURNAL;
                // x-journal\mail.db gives mail.db, so the type is SQLITE.
                m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType = Path.GetFileName(txtFileName.Text).EndsWith(JOURNAL_FILE_ENDING, StringComparison.OrdinalIgnoreCase)
                    ? Enumerators.ReaderType.SQLITE_JOURNAL : Enumerators.ReaderType.SQLITE;
                // If the encoding text is not an enum name, Enum.Parse throws, the catch logs it
                // and the dialog stays open.
                m_objViewDTO.m_objSysAddFileViewDTO.m_EncodingType = (Enumerators.EncodingTypes)Enum.Parse(typeof(Enumerators.EncodingTypes), combBoxEncoding.Text);
                m_objViewDTO.m_objSysAddFileViewDTO.m_SelectedCustodian = CustodianItems.DEFAULT;
                // Setting DialogResult on a modal form closes it, and the caller can then read the
                // DTO filled above.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileDirectView", "btnOK_Click", ex);
            }
        }
        #endregion
    }
}
