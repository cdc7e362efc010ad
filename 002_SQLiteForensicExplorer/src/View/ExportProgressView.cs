/*
 * Shows export progress by subscribing to the manager's percentage and completion events in the
 * constructor and detaching them in FormClosed. Either event may arrive on a worker thread, so
 * each handler re-posts itself to the UI thread before touching controls. Completion closes the
 * form. Cancel only asks the manager to stop, and the form stays open until completion arrives or
 * the user closes it.
 */
using System;
using System.Windows.Forms;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Export progress dialog: follows the manager's export percentage, closes when the export is completed;
    /// Cancel asks the manager to cancel the export.
    /// </summary>
    public partial class ExportProgressView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        #endregion

        #region Constructor
        public ExportProgressView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            try
            {
                lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_EXPORTING", ResourceMapper.APP_LANGUAGE);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ExportProgressView", "ExportProgressView", ex);
            }
            // These subscriptions sit outside the try, so they are made even if the header text
            // fails to load. The manager holds these handlers until FormClosed removes them.
            m_objManager.OnExportPercentage += m_objManager_OnExportPercentage;
            m_objManager.OnExportCompleted += m_objManager_OnExportCompleted;
        }
        #endregion

        #region Manager Events
        private void m_objManager_OnExportPercentage(ExportParams p_ExportParmas)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call without blocking the reporting thread. The same
                    // handler then runs on the UI thread and takes the else branch.
                    this.BeginInvoke(new Manager.ExportPercentage(m_objManager_OnExportPercentage), new object[] { p_ExportParmas });
                }
                else
                {
                    // The value is clamped because ProgressBar.Value throws when it is out of
                    // range. With a 0..100 bar, a report of 105 shows 100 and a report of -3 shows
                    // 0.
                    progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, p_ExportParmas.m_intExportPercent));
                    lblMessage.Text = p_ExportParmas.m_strDestPath;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ExportProgressView", "m_objManager_OnExportPercentage", ex);
            }
        }

        private void m_objManager_OnExportCompleted()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Manager.ExportCompleted(m_objManager_OnExportCompleted));
                }
                else
                {
                    // Closing raises FormClosed, which detaches both manager handlers.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ExportProgressView", "m_objManager_OnExportCompleted", ex);
            }
        }
        #endregion

        #region Event Handlers
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled so repeated clicks cannot ask the manager to cancel more
                // than once.
                btnCancel.Enabled = false;
                m_objManager.ExportCanceled();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ExportProgressView", "btnCancel_Click", ex);
            }
        }

        private void ExportProgressView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without these removals, later exports would still call the handlers of this closed
            // form.
            m_objManager.OnExportPercentage -= m_objManager_OnExportPercentage;
            m_objManager.OnExportCompleted -= m_objManager_OnExportCompleted;
        }
        #endregion
    }
}
