using SQLiteForensicExplorer.Common;
using System;
using System.Windows.Forms;

namespace SQLiteForensicExplorer.View
{
    public partial class ExportSearchTab : UserControl
    {
        #region Private Members

        private ViewDTO m_objViewDTO;

        /// <summary>
        /// Number of checked items among chbxHex and chbxRows. 2 means all are checked and 0 means
        /// none. It starts at 0, so both boxes must start unchecked for the count to stay right.
        /// </summary>
        private int m_iSelectedItemCount;

        #endregion

        /// <summary>
        /// Default constructor of ExportSearchTab.
        /// </summary>
        public ExportSearchTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of ExportSearchTab.
        /// </summary>
        public ExportSearchTab(ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
        }

        /// <summary>
        /// This method is used to change the back ground of the check box while clicked. 
        /// </summary>
        /// <param name="p_checkBox"></param>
        private void ChangeBackGround(DevComponents.DotNetBar.Controls.CheckBoxX p_checkBox)
        {
            if (p_checkBox.Checked)
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_CHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                // Checking never touches Select All. Only an uncheck can clear it.
                return;
            }
            else
            {
                p_checkBox.BackgroundImage = Properties.Resources.BACKCOLOR_UNCHECKED_BOX;
                p_checkBox.ForeColor = System.Drawing.ColorTranslator.FromHtml("#565656");
            }
            // Clearing Select All makes its handler uncheck every item. The switch then re-checks
            // the items other than the one the user cleared, so only that one ends up unchecked.
            if (chbxSelectAll.Checked)
            {
                chbxSelectAll.Checked = false;

                switch (p_checkBox.Name)
                {
                    case "chbxHex":
                        chbxRows.Checked = true;
                        break;

                    case "chbxRows":
                        chbxHex.Checked = true;
                        break;

                    case "chbxProperties":
                        chbxRows.Checked = true;
                        chbxHex.Checked = true;
                        break;
                }

            }

        }

        /// <summary>
        /// Method to change the Selection.
        /// </summary>
        /// <param name="p_flag"></param>
        private void ChangeSelection(bool p_flag)
        {
            // Each assignment that changes a value raises that box's CheckedChanged, which updates
            // the count and the DTO flag.
            chbxRows.Checked = p_flag;

            chbxHex.Checked = p_flag;
        }

        /// <summary>
        /// Event implementation to select all check box while select all check box is checked.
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
        /// Event implementation to change the value of selection while check box is checked. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbxHex_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxHex.Checked)
            {
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = true;
                ++m_iSelectedItemCount;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsRecordsViewExport = false;
                --m_iSelectedItemCount;
            }

            // Reaching 2 turns Select All on and reaching 0 turns it off. Any other count leaves
            // it as it is.
            if (m_iSelectedItemCount == 2)
            {
                chbxSelectAll.Checked = true;
            }
            if (m_iSelectedItemCount == 0)
            {
                chbxSelectAll.Checked = false;
            }

            // Restyling runs after the count is updated, so if it clears Select All, the nested
            // events see a count that already includes this box.
            ChangeBackGround(chbxHex);
        }

        /// <summary>
        /// Event implementation to change the value of selection while check box is checked. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbxRows_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxRows.Checked)
            {
                m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport = true;
                ++m_iSelectedItemCount;
            }
            else
            {
                m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport = false;
                --m_iSelectedItemCount;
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
    }

}
