using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Wait dialog shown while a background worker runs; the worker's completion sets IsStopWorking and closes it.
    /// Closed by the user before that (Stop), it reports IsForceStop so that the worker can give up.
    /// </summary>
    public partial class SysWaitProgressView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private bool m_blIsStopWorking;
        private bool m_blIsForceStop;
        #endregion

        #region Properties
        /// <summary>
        /// Set by the worker's completion before it closes the dialog.
        /// </summary>
        public bool IsStopWorking
        {
            set { m_blIsStopWorking = value; }
        }

        /// <summary>
        /// True when the user closed the dialog while the work was still running.
        /// </summary>
        public bool IsForceStop
        {
            get { return m_blIsForceStop; }
        }
        #endregion

        #region Constructor
        public SysWaitProgressView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            this.Shown += SysWaitProgressView_Shown;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A worker that ended before the dialog was shown has already asked it to close.
        /// </summary>
        private void SysWaitProgressView_Shown(object sender, EventArgs e)
        {
            if (m_blIsStopWorking)
            {
                this.Close();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SysWaitProgressView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!m_blIsStopWorking)
                {
                    m_blIsForceStop = true;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysWaitProgressView", "SysWaitProgressView_FormClosing", ex);
            }
        }
        #endregion
    }
}
