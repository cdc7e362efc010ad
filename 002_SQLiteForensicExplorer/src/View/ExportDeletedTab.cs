/*
 * User control with three checkboxes, Records, Hex View and Select All, that write the
 * deleted-data export choices into the shared ViewDTO. Records sets IsDeletedRecordsExport and Hex
 * View sets IsRecordsViewExport, while a counter tracks how many of those two are checked. The
 * handlers drive one another through CheckedChanged. Select All sets both boxes, both boxes being
 * checked turns Select All on, and unchecking one box turns it off. ChangeBackGround swaps the box
 * image after each change.
 */
using DevComponents.DotNetBar;
using SQLiteForensicExplorer.Common;
using System;
using System.Windows.Forms;

namespace SQLiteForensicExplorer.View
{
    public partial class ExportDeletedTab : UserControl
    {
        #region Class Variable
        private ViewDTO m_objViewDTO;
        /// <summary>
        /// Number of checked boxes among Hex View and Records, 0 to 2. It starts at 0, matching the
        /// designer's unchecked boxes, and is only adjusted inside the two box handlers.
        /// </summary>
        private int m_iSelectedItemCount;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportDeletedTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_objViewDTO"></param>
        public ExportDeletedTab(ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
        }

        #endregion

        #region Utilities
        /// <summary>
        /// change back ground color
        /// </summary>
        /// <param name="p_checkBox"></param>
        private void ChangeBackGround(DevComponents.DotNetBar.Controls.CheckBoxX p_checkBox)
        {
            if (p_checkBox.Checked)
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_CHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            }
            else
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                // Unchecking one box while Select All is on clears Select All, whose handler
                // clears both boxes, and the switch then re-checks the other one. From both
                // checked, unchecking Records ends with Hex View checked, Records unchecked and
                // the count at 1.
                if (chbxSelectAll.Checked)
                {
                    chbxSelectAll.Checked = false;

                    switch (p_checkBox.Name)
                    {
                        case "chbxRows":
                            chbxHex.Checked = true;
                            break;
                        case "chbxHex":
                            chbxRows.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// change selection
        /// </summary>
        /// <param name="p_flag"></param>
        private void ChangeSelection(bool p_flag)
        {
            chbxHex.Checked = p_flag;
            chbxRows.Checked = p_flag;
        }
        #endregion

        # region EventHandlers

        /// <summary>
        /// Change selection when select all check box is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

        /// <summary>
        /// hex checkbox selection change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbcHex_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxHex.Checked)
            {
                // Hex View drives IsRecordsViewExport. m_objViewDTO is set only by the ViewDTO
                // constructor, so this control must be built with it before a box is toggled.
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = true;
                m_iSelectedItemCount++;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = false;
                m_iSelectedItemCount--;
            }
            // Keeps Select All in step with the count: 2 checks it, 0 clears it, and 1 leaves it
            // as it is.
            if (m_iSelectedItemCount == 2)
            {
                chbxSelectAll.Checked = true;
            }
            if (m_iSelectedItemCount == 0)
            {
                chbxSelectAll.Checked = false;
            }
            ChangeBackGround(chbxHex);
        }

        private void chbxRows_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxRows.Checked)
            {
                // Records drives IsDeletedRecordsExport; otherwise this handler mirrors the Hex
                // View one step for step.
                m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport = true;
                m_iSelectedItemCount++;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport = false;
                m_iSelectedItemCount--;
            }
            if (m_iSelectedItemCount == 2)
            {
                chbxSelectAll.Checked = true;
            }
            if (m_iSelectedItemCount == 0)
            {
                chbxSelectAll.Checked = false;
            }
            ChangeBackGround(chbxRows);
        }
        #endregion
    }
}
