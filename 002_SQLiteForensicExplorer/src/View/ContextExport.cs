/*
 * Builds the export dialog from the shared ViewDTO. The constructor hosts an option panel chosen
 * by the selected tab and preselects the format from the export DTO. OK writes the chosen folder
 * and format back into that same DTO and sets DialogResult.OK. Closing the dialog without OK
 * leaves the DTO's earlier path and format in place.
 */
using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Export options dialog: the option panel of the tab being exported, CSV or PDF, and the destination
    /// folder, which OK hands on in the export DTO.
    /// </summary>
    public partial class ContextExport : Form
    {
        #region Private Variables
        private ViewDTO m_objViewDTO;
        #endregion

        #region Constructor
        public ContextExport(ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            try
            {
                AddExportOptionPanel();
                // Any stored type other than PDF preselects CSV, so exactly one of the two buttons
                // starts checked.
                rdbPDF.Checked = m_objViewDTO.m_objExportViewDTO.m_objExportType == Enumerators.ExportType.PDF;
                rdbCSV.Checked = !rdbPDF.Checked;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ContextExport", "ContextExport", ex);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Hosts the export option panel of the tab selected in the tab view, if it has one.
        /// </summary>
        private void AddExportOptionPanel()
        {
            UserControl objExportOptionPanel = null;
            // Every panel receives the same ViewDTO, so the options it sets reach the object the
            // caller reads after OK. A tab name with no case here gets no panel.
            switch (m_objViewDTO.m_objSysTabViewDTO.SelectedTabName)
            {
                case Enumerators.TabNames.PropertyTab:
                    objExportOptionPanel = new ExportPropertiesTab(m_objViewDTO);
                    break;
                case Enumerators.TabNames.HexTab:
                    objExportOptionPanel = new ExportHexTab(m_objViewDTO);
                    break;
                case Enumerators.TabNames.TabularTab:
                    objExportOptionPanel = new ExportTabulerTab(m_objViewDTO);
                    break;
                // The deleted and secured-delete tabs share one panel, as do the two search tabs.
                case Enumerators.TabNames.DeletedTab:
                case Enumerators.TabNames.SecuredDeleteTab:
                    objExportOptionPanel = new ExportDeletedTab(m_objViewDTO);
                    break;
                case Enumerators.TabNames.SearchResultTab:
                case Enumerators.TabNames.SearchTab:
                    objExportOptionPanel = new ExportSearchTab(m_objViewDTO);
                    break;
            }
            if (objExportOptionPanel != null)
            {
                objExportOptionPanel.Dock = DockStyle.Fill;
                pnlExportOption.Controls.Add(objExportOptionPanel);
            }
            else
            {
                // Without a panel, the dialog shrinks by the hidden panel's height so no empty
                // band remains. For example, a 300 px client area with a 120 px panel becomes 180
                // px high.
                pnlExportOption.Visible = false;
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - pnlExportOption.Height);
            }
        }
        #endregion

        #region Event Handlers
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (fbdDestPath.ShowDialog(this) == DialogResult.OK)
                {
                    txtDestPath.Text = fbdDestPath.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ContextExport", "btnBrowse_Click", ex);
            }
        }

        private void txtDestPath_TextChanged(object sender, EventArgs e)
        {
            // Only emptiness is tested; whether the folder exists is not checked here.
            btnOK.Enabled = txtDestPath.Text.Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_objViewDTO.m_objExportViewDTO.m_strDestPath = txtDestPath.Text;
                // The format is read from the PDF button alone, so anything other than a checked
                // PDF button means CSV.
                m_objViewDTO.m_objExportViewDTO.m_objExportType = rdbPDF.Checked ? Enumerators.ExportType.PDF : Enumerators.ExportType.CSV;
                // Setting DialogResult closes the modal dialog. If an earlier line throws, the
                // dialog stays open and the error is logged.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ContextExport", "btnOK_Click", ex);
            }
        }
        #endregion
    }
}
