using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Scan dialog: starts the scan of the added file through the manager, shows its progress and the tables
    /// found, and closes when the scan completes or fails.
    /// </summary>
    public partial class SysScanProgressView : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private int m_iNoOfTables;
        private string m_strTablesText = string.Empty;
        private bool m_blIsScanCompleted;
        #endregion

        #region Constructor
        public SysScanProgressView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            LoadResources();
            this.Shown += SysScanProgressView_Shown;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Texts of the dialog from the string table.
        /// </summary>
        private void LoadResources()
        {
            try
            {
                this.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.SCANPROGRESSVIEW_TITLE, ResourceMapper.APP_LANGUAGE);
                m_strTablesText = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.SCANPROGRESSVIEW_TABLES, ResourceMapper.APP_LANGUAGE);
                btnStop.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.STOP_SCANPROGRESS, ResourceMapper.APP_LANGUAGE);
                lblTables.Text = m_strTablesText + ": 0";
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "LoadResources", ex);
            }
        }

        /// <summary>
        /// Starts the scan of the file (and of its journal, if one is given) with the reader type and encoding
        /// chosen in the add-file dialog.
        /// </summary>
        /// <param name="p_strFileName">database file</param>
        /// <param name="p_strJournalFileName">its rollback journal, or empty</param>
        public void scanFile(string p_strFileName, string p_strJournalFileName)
        {
            try
            {
                lblHeader.Text = p_strFileName;
                FilePropertyParams objFilePropertyParams = new FilePropertyParams();
                objFilePropertyParams.m_strJournalFilePath = p_strJournalFileName;
                objFilePropertyParams.m_encodingType = m_objViewDTO.m_objSysAddFileViewDTO.m_EncodingType;
                objFilePropertyParams.m_blIsIndex = m_objViewDTO.m_objSysAddFileViewDTO.m_blIsIndex;

                //the reader's events come from its worker thread: the window must exist to take them
                if (!this.IsHandleCreated)
                {
                    this.CreateHandle();
                }
                m_objManager.OnScanPercentage += m_objManager_OnScanPercentage;
                m_objManager.OnTableFound += m_objManager_OnTableFound;
                m_objManager.OnScanComplete += m_objManager_OnScanComplete;
                m_objManager.ScanFile(p_strFileName, m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType, objFilePropertyParams);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "scanFile", ex);
            }
        }

        private void UnRegisterManagerEvents()
        {
            try
            {
                m_objManager.OnScanPercentage -= m_objManager_OnScanPercentage;
                m_objManager.OnTableFound -= m_objManager_OnTableFound;
                m_objManager.OnScanComplete -= m_objManager_OnScanComplete;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "UnRegisterManagerEvents", ex);
            }
        }
        #endregion

        #region Manager Events
        private void m_objManager_OnScanPercentage(object p_objScanPercentage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Manager.ScanPercentage(m_objManager_OnScanPercentage), new object[] { p_objScanPercentage });
                }
                else
                {
                    progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, Convert.ToInt32(p_objScanPercentage)));
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "m_objManager_OnScanPercentage", ex);
            }
        }

        private void m_objManager_OnTableFound(object p_objTable)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Manager.TableFound(m_objManager_OnTableFound), new object[] { p_objTable });
                }
                else
                {
                    m_iNoOfTables++;
                    lblTables.Text = m_strTablesText + ": " + m_iNoOfTables;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "m_objManager_OnTableFound", ex);
            }
        }

        /// <summary>
        /// The reader completes with the file's properties, the scan worker ends with null (also when the scan
        /// failed): the first of them closes the dialog.
        /// </summary>
        private void m_objManager_OnScanComplete(object p_objScanComplete)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Manager.ScanComplete(m_objManager_OnScanComplete), new object[] { p_objScanComplete });
                }
                else
                {
                    m_blIsScanCompleted = true;
                    UnRegisterManagerEvents();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "m_objManager_OnScanComplete", ex);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A scan that ended before the dialog was shown has already asked it to close.
        /// </summary>
        private void SysScanProgressView_Shown(object sender, EventArgs e)
        {
            if (m_blIsScanCompleted)
            {
                this.Close();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                m_objManager.StopProcess();
                this.Close();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysScanProgressView", "btnStop_Click", ex);
            }
        }

        private void SysScanProgressView_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnRegisterManagerEvents();
        }
        #endregion
    }
}
