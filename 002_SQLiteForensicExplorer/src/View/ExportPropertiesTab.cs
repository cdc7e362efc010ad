/*
 * A user control with two check boxes, Properties and Select All, that records in the shared
 * ViewDTO whether properties are to be exported. Each CheckedChanged handler calls
 * ChangeBackGround, which swaps the box's background image and text colour and updates
 * IsPropertiesExport. Select All drives Properties through ChangeSelection. Unchecking any box
 * also clears Select All.
 */
using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Properties;
using SQLiteForensicExplorer.Common;
using static SQLiteForensicExplorer.Common.Enumerators;
using System.Drawing;
using DevComponents.DotNetBar.Controls;

namespace SQLiteForensicExplorer.View
{
    public partial class ExportPropertiesTab : UserControl
    {


        #region Constants
        public const string CLASS_NAME = "ExportPropertiesTab";
        #endregion

        #region Private Variables
        /// <summary>
        /// Export flag holder shared with the caller; stays null when the parameterless constructor
        /// is used.
        /// </summary>
        ViewDTO m_objViewDTO = null;
        #endregion Private variables


        #region Constructor
        public ExportPropertiesTab()
        {
            InitializeComponent();
        }

        public ExportPropertiesTab(ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
        }
        #endregion            


        #region Private Methods


        /// <summary>
        /// Restyles the box to match its state and updates the export flag.
        /// </summary>
        private void ChangeBackGround(CheckBoxX p_checkBox)
        {
            if (p_checkBox.Checked)
            {
                p_checkBox.BackgroundImage = Resources.BACKCOLOR_CHECKED_BOX;
                p_checkBox.ForeColor = ColorTranslator.FromHtml("#ffffff");
                // This branch runs for either box, so checking Select All also marks properties
                // for export.
                m_objViewDTO.m_objExportViewDTO.IsPropertiesExport = true;
            }
            else
            {
                p_checkBox.BackgroundImage = Resources.BACKCOLOR_UNCHECKED_BOX;
                p_checkBox.ForeColor = ColorTranslator.FromHtml("#565656");
                // Only the Properties box clears the flag, and only when the DTO chain is present.
                if (p_checkBox == chbxProperties && m_objViewDTO != null && m_objViewDTO.m_objExportViewDTO != null)
                {
                    m_objViewDTO.m_objExportViewDTO.IsPropertiesExport = false;
                }
                // Example: Select All is checked and the user unchecks Properties. The flag is
                // cleared and Select All is set to false. Its handler runs this method again,
                // where Select All is no longer checked, so it stops. ChangeSelection(false) then
                // leaves Properties unchecked.
                if (chbxSelectAll.Checked)
                {
                    chbxSelectAll.Checked = false;
                }
            }
        }
        private void ChangeSelection(bool p_flag)
        {
            chbxProperties.Checked = p_flag;
        }
        #endregion Private Methods


        #region Event Handlers
        /// <summary>
        /// The box is restyled before Properties is set. Checking Select All checks Properties, and
        /// unchecking it unchecks Properties, which clears the export flag.
        /// </summary>
        private void chbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            ChangeBackGround(chbxSelectAll);
            if (chbxSelectAll.Checked)
            {
                ChangeSelection(true);
            }
            else
            {
                ChangeSelection(false);
            }
        }

        private void chbxProperties_CheckedChanged(object sender, EventArgs e)
        {
            ChangeBackGround(chbxProperties);
        }
        #endregion Event Handlers
    }
}
