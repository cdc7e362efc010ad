/*
 * Copies the typed custodian details into the shared ViewDTO, builds the storage parameters from
 * that DTO, saves them through the Manager singleton, and then adds the name to the custodian
 * list. Storage is written before the list. A failure in either call is logged, and the dialog
 * stays open without returning OK.
 */
using System;
using System.Windows.Forms;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Add Custodian dialog: saves the custodian of the current case to storage and hands its name on to the
    /// custodian list of the Add File dialog.
    /// </summary>
    public partial class SysFrmAddCustodianView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        #endregion

        #region Constructor
        public SysFrmAddCustodianView(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            // Unlike the other dialogs, this one takes the Manager singleton instead of a manager
            // passed to the constructor.
            m_objManager = Manager.Instance;
        }
        #endregion

        #region Event Handlers
        private void txtCustodianName_TextChanged(object sender, EventArgs e)
        {
            // A name made only of spaces does not enable OK. The name is also trimmed when saved,
            // while email, phone and address are kept exactly as typed.
            btnOK.Enabled = txtCustodianName.Text.Trim().Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CustodianInfoParams objCustodianInfoParams = null;
            try
            {
                m_objViewDTO.m_objSysAddCustodianView.m_strCustodianName = txtCustodianName.Text.Trim();
                m_objViewDTO.m_objSysAddCustodianView.m_strEmail = txtEmail.Text;
                m_objViewDTO.m_objSysAddCustodianView.m_strPhoneNo = txtPhoneNo.Text;
                m_objViewDTO.m_objSysAddCustodianView.m_strAddress = txtAddress.Text;

                objCustodianInfoParams = new CustodianInfoParams();
                // The parameters are filled from the DTO rather than the text boxes, so the saved
                // record and the DTO hold the same values.
                objCustodianInfoParams.m_Custodain_Name = m_objViewDTO.m_objSysAddCustodianView.m_strCustodianName;
                objCustodianInfoParams.m_Custodain_EmailAddress = m_objViewDTO.m_objSysAddCustodianView.m_strEmail;
                objCustodianInfoParams.m_Custodain_PhoneNumber = m_objViewDTO.m_objSysAddCustodianView.m_strPhoneNo;
                objCustodianInfoParams.m_Custodain_Address = m_objViewDTO.m_objSysAddCustodianView.m_strAddress;

                m_objManager.AddCustodianInfoToStorage(objCustodianInfoParams);
                // This runs only after storage succeeded, so the list never shows a name that
                // failed to save.
                m_objManager.SetCustodianList(m_objViewDTO.m_objSysAddCustodianView.m_strCustodianName);
                // Reached only when both manager calls complete without throwing.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmAddCustodianView", "btnOK_Click", ex);
            }
        }
        #endregion
    }
}
