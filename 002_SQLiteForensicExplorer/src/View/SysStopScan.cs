using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Asks whether the running read of a file is to be stopped: OK stops it, Cancel lets it run.
    /// </summary>
    public partial class SysStopScan : Form
    {
        #region Private Variables
        private Manager m_objManager;
        #endregion

        #region Constructor
        public SysStopScan(Manager p_objManager)
        {
            InitializeComponent();
            m_objManager = p_objManager;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Stops the running read and closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_objManager.StopProcess();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysStopScan", "btnOK_Click", ex);
            }
        }
        #endregion
    }
}
