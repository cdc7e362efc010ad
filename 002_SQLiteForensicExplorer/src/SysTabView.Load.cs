/*
 * Builds and drives the record-selection parts of the system tab control. The load handler sets
 * colours, images and a frozen checkbox column. Header checkboxes placed over two grids select or
 * clear every row at once. Row records are kept in a shared selection list in the view DTO, which
 * the tab clicks use together with the manager to switch between the property and hex views. Every
 * handler catches and logs its own exceptions, so a failure never leaves the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using FileItems;
using ISearch;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.Properties;
using SQLiteForensicExplorer.View;
using Enumerators = SQLiteForensicExplorer.Common.Enumerators;
using LogClass = SQLiteForensicExplorer.Common.LogClass;

namespace SQLiteForensicExplorer {
    /// <summary>
    /// Design for a custom control to be used in the system tab view
    /// </summary>
    public partial class SysTabView : UserControl {
        #region Events

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addRecordinRecordGrid(DataRow p_objRow, Record p_objSQLiteRecord) {
            try{
                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_objSelectedHexPositionInfo.m_objRecordList.Add(p_objSQLiteRecord);
                foreach (Column objColumn in p_objSQLiteRecord.m_ColumnList) {
                    m_objViewDTO.m_objSysGridViewDTO.m_objGridData.Columns.Add(objColumn.m_strColumnName, typeof (Column));
                    p_objRow[objColumn.m_strColumnName] = objColumn;
                }
            }
            catch (Exception exc){
                LogClass.Instance.LogError("SysTabView", "addRecordinRecordGrid", exc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysPageNaviagatorView1_OnLoadNextView(Object p_objNextView) {          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TabView_Load(Object sender, EventArgs e) {
            try{
                // Resources are loaded before any colour or image is assigned, so the back button
                // images below read from what LoadResources prepared.
                LoadResources();
                PropertiesPnl.BackColor = Color.White;
                HexViewPnl.BackColor = Color.White;
                DeletedPnl.BackColor = Color.White;
                SecuredDeletePnl.BackColor = Color.White;
                TabularPnl.BackColor = Color.White;
                tlpForTabular.BackColor = Color.White;
                tlpForHexView.BackColor = Color.White;
                pnlForGridView.BackColor = Color.White;
                pnlForHexControl.BackColor = ColorTranslator.FromHtml("#c5d3d6");
                tlpHexControls.BackColor = ColorTranslator.FromHtml("#c5d3d6");
                pnlDeletedTabRow.BackColor = Color.White;
                tlpDeletedTab.BackColor = Color.White;
                panel1.BackColor = Color.White;
                tlpForProperty.BackColor = Color.White;
                PropertiesPnl.BackColor = Color.White;
                // These four swatches colour-code record states (normal, deleted, securely
                // deleted, unallocated), matching the state names of the picture boxes.
                pbNormalCode.BackColor = ColorTranslator.FromHtml("#2eb904");
                pbDeletedCode.BackColor = ColorTranslator.FromHtml("#f20e10");
                pbSecuredCode.BackColor = ColorTranslator.FromHtml("#0a93f3");
                pbUnAllocated.BackColor = ColorTranslator.FromHtml("#fee3ba");
                tabControl.BackColor = ColorTranslator.FromHtml("#eeeeee");
                pnlSearchResultView.BackColor = Color.White;
                menuStrip1.BackColor = ColorTranslator.FromHtml("#efefef");
                pnlForRecordIteration.BackColor = ColorTranslator.FromHtml("#efefef");
                btnNextRecords.BackColor = ColorTranslator.FromHtml("78, 156, 176");
                btnPrevRecords.BackColor = ColorTranslator.FromHtml("78, 156, 176");
                pnlForSearchTreeList.BackColor = Color.White;
                pnlSearchResultTop.BackColor = Color.White;
                btnBack.Image = Resources.Back_search;
                btnBack.PressedImage = Resources.Back_Selected;
                // A narrow frozen, read-only checkbox column stays visible while the grid scrolls
                // horizontally. Its blank header leaves room for a header checkbox placed over it.
                colCheckBox = new DataGridViewCheckBoxColumn {
                    HeaderText = "",
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    Frozen = true,
                    Name = "colCheckBox",
                    ReadOnly = true,
                    Width = 5
                };
                pnlForResultGridMenuItems.BackColor = Color.LightGray;
                chbxColumnSearch.HeaderText = "";
                tlpQueryEditor.BackColor = Color.White;
                QueryEditorTabItem.Visible = true;

                // Both exports start disabled and stay so until other code enables them.
                btnCSV.Enabled = false;
                btnPDF.Enabled = false;
            }
            catch (Exception exc){
                LogClass.Instance.LogError("SysTabView", "TabView_Load", exc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void addTextBoxHeader() {
            try{
                Rectangle oRectangle = sysDotNetBarDataGridView1.GetCellDisplayRectangle(0, -1, true);
                chBoxTabuler.Size = new Size(18, 18);
                chBoxTabuler.BackColor = Color.Transparent;
                chBoxTabuler.Location = oRectangle.Location;
                chBoxTabuler.Location = new Point(oRectangle.Location.X + 4, oRectangle.Location.Y + 2);
                sysDotNetBarDataGridView1.Controls.Add(chBoxTabuler);
                // Click is used rather than CheckedChanged. A WinForms CheckBox toggles Checked
                // before raising Click, so the handler reads the new state, and setting Checked
                // from code (as below) does not fire it.
                chBoxTabuler.Click += chBoxTabuler_CheckedChanged;
                oRectangle = dataGridViewForSearch.GetCellDisplayRectangle(0, -1, true);
                chBoxSearch.Size = new Size(18, 18);
                chBoxSearch.BackColor = Color.Transparent;
                chBoxSearch.Location = oRectangle.Location;
                chBoxSearch.Location = new Point(oRectangle.Location.X + 8, oRectangle.Location.Y + 2);
                dataGridViewForSearch.Controls.Add(chBoxSearch);
                chBoxSearch.Click += chBoxSearch_CheckedChanged;
                chBoxTabuler.Checked = false;
            }
            catch (Exception exc){
                LogClass.Instance.LogError("SysTabView", "addTextBoxHeader", exc);
            }
        }

        // Called from addTextBoxHeader()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chBoxSearch_CheckedChanged(Object sender, EventArgs e) {
            int iColumnCount = 0;
            try{
                foreach (DataGridViewRow objRow in dataGridViewForSearch.Rows){
                    objRow.Cells[0].Value = chBoxSearch.Checked;
                    iColumnCount = dataGridViewForSearch.Columns.Count;
                    // The last column of each row is expected to hold the RecordLengInfo carrying
                    // the row's SQLite record. If a row has no such value, the cast or member
                    // access throws, and the catch ends the whole loop at that row.
                    var objrecordLengInfo = (RecordLengInfo) objRow.Cells[iColumnCount - 1].Value;
                    Record objRecord = objrecordLengInfo.m_objSQLiteRecord;
                    if (chBoxSearch.Checked){
                        if (!m_objViewDTO.m_objRecordList.m_objRecordList.Contains(objRecord)){
                            m_objViewDTO.m_objRecordList.m_objRecordList.Add(objRecord);
                        }
                    }
                    else{
                        m_objViewDTO.m_objRecordList.m_objRecordList.Remove(objRecord);
                    }
                }
            }
            catch (Exception exc){
                LogClass.Instance.LogError("SysTabView", "chBoxSearch_CheckedChanged", exc);
            }
        }

        // Called from addTextBoxHeader()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chBoxTabuler_CheckedChanged(Object sender, EventArgs e) {
            // The manager is told the new header state first, then the rows and selection list are
            // brought in line with it.
            m_objManager.SetCheckBoxStatus(chBoxTabuler.Checked);
            CheckboxTabularCheckChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objBackgroundWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e) {
            // Runs the same select-all or clear-all pass as the header click, reading the current
            // header checkbox state.
            CheckboxTabularCheckChanged();
        }

        // Called from chBoxTabuler_CheckedChanged(Object sender, EventArgs e)
        // Called from f_objBackgroundWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckboxTabularCheckChanged() {
            int iColumnCount = 0;
            Int32 liRow = 0;
            try{
                foreach (DataGridViewRow objRow in sysDotNetBarDataGridView1.Rows){
                    objRow.Cells[0].Value = chBoxTabuler.Checked;
                    // liRow counts visible rows in grid order and is post-incremented, so the
                    // first row updates table row 0, the second row 1, and so on. Column 0 is the
                    // checkbox column. This keeps the backing table in step with the grid.
                    m_objManager.UpdateDataTable(liRow++, 0, chBoxTabuler.Checked);
                    iColumnCount = sysDotNetBarDataGridView1.Columns.Count;
                    var objrecordLengInfo = (RecordLengInfo) objRow.Cells[iColumnCount - 1].Value;
                    Record objRecord = objrecordLengInfo.m_objSQLiteRecord;
                    if (chBoxTabuler.Checked){
                        if (!m_objViewDTO.m_objRecordList.m_objRecordList.Contains(objRecord)){
                            m_objViewDTO.m_objRecordList.m_objRecordList.Add(objRecord);
                        }
                    }
                    else{
                        m_objViewDTO.m_objRecordList.m_objRecordList.Remove(objRecord);
                    }
                }
            }
            catch (Exception exc){
                LogClass.Instance.LogError("SysTabView", "CheckboxTabularCheckChanged", exc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PropertyTabItem_Click(Object sender, EventArgs e) {
            try{
                ShowPropertyView();
            }
            catch (Exception exc){
                LogClass.Instance.LogError("SysTabView", "PropertyTabItem_Click", exc);
            }
        }

        // Called from PropertyTabItem_Click(Object sender, EventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPropertyView() {
            try {
                // Listeners hear about the tab change before the DTO flags change.
                if(OnSelectedTab != null) OnSelectedTab((int)Enumerators.TabNames.PropertyTab);
                // Exactly one Is…TabSelected flag is set true here, so other code can test a
                // single flag or SelectedTabName and get the same answer.
                m_objViewDTO.m_objSysTabViewDTO.IsHexTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsDeletedTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsPropertyTabSelected = true;
                m_objViewDTO.m_objSysTabViewDTO.IsSecuredDelTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsTabularTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsSearchTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.PropertyTab;
                // Shows the record view panel for the property tab.
                m_objManager.SetRecordViewPanel(true);
                switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType) {
                    case Enumerators.NodeTypes.DATABASENODE:
                        break;
                    case Enumerators.NodeTypes.TABLENODE:
                        break;
                }
            } catch (Exception ex) {
                LogClass.Instance.LogError("SysTabView", "ShowPropertyView", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HexViewTabItem_Click(Object sender, EventArgs e) {
            try{
                if (m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled){
                    // Export_HexMenuItem ends up disabled whether or not the tree view is filled.
                    Export_HexMenuItem.Enabled = false;
                }
                else{
                    Export_HexMenuItem.Enabled = false;
                }
                // The record view is cleared before the hex view loads, so records from the
                // previous selection are not shown alongside it.
                m_objManager.ClearRecordView();
                LoadHexView();

            }
            catch (Exception ex){
                LogClass.Instance.LogError("SysTabView", "HexViewTabItem_Click", ex);
            }
        }
        #endregion
    }
}
