/*
 * Handles clicks and selection changes on this view's grids, export buttons, record-type combo box
 * and tab strip. A click in column 0 of a grid toggles that row's check box and adds or removes
 * the row's record in the shared selection list m_objViewDTO.m_objRecordList.m_objRecordList. Each
 * row keeps its RecordLengInfo in the grid's last column, and the record is read from there. The
 * search export buttons need a non-empty selection; SearchExport then opens ContextExport, stores
 * the export type, and ExportSearchRecords writes every selected record through the manager before
 * ShowMessage reports the result. Changing tabs first stops any table read still running, then
 * clears the views and raises the click of the new tab's item.
 */
using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using FileItems;
using SQLiteForensicExplorer.Presenter;
using LocalLibrary;
using SQLiteForensicExplorer.View;
using static SQLiteForensicExplorer.Common.Enumerators;
using System.Runtime.CompilerServices;
namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        #region Methods...

        /// <summary>
        /// Toggles the check box in column 0 of the clicked row in sysDotNetBarDataGridView1 and
        /// keeps the shared selection list in step with it. Clicks on any other column, or on the
        /// header row (RowIndex -1), do nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void dataGridViewForTabuler_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Record objSQLiteRecord = null;
            RecordLengInfo objRecordLengInfo = null;
            int intLastColumnIndex = 0;

            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    // A null cell counts as unchecked, so the first click on a new row checks it.
                    // If the cell holds something other than a bool, the cast throws and the catch
                    // below logs the exception.
                    if (sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                        (bool)sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                    {
                        sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        intLastColumnIndex = sysDotNetBarDataGridView1.Columns.Count;

                        // The row's RecordLengInfo sits in the last column, at Columns.Count - 1.
                        // For example, with 6 columns it is read from cell 5.
                        objRecordLengInfo = (RecordLengInfo)sysDotNetBarDataGridView1.
                            Rows[e.RowIndex].Cells[intLastColumnIndex - 1].Value;

                        objSQLiteRecord = objRecordLengInfo.m_objSQLiteRecord;

                        // The Contains check stops a record from being added twice, so each row
                        // counts once in the comparison below.
                        if (!m_objViewDTO.m_objRecordList.m_objRecordList.Contains(objSQLiteRecord))
                        {
                            m_objViewDTO.m_objRecordList.m_objRecordList.Add(objSQLiteRecord);
                        }

                        // The select-all box is set when the list holds as many records as the
                        // grid has rows, for example 10 and 10. The same list is filled by all
                        // three grid handlers, so records added from another grid count here too.
                        if (m_objViewDTO.m_objRecordList.m_objRecordList.Count ==
                            sysDotNetBarDataGridView1.RowCount)
                        {
                            chBoxTabuler.Checked = true;
                        }
                    }
                    else
                    {
                        intLastColumnIndex = sysDotNetBarDataGridView1.Columns.Count;

                        objRecordLengInfo = (RecordLengInfo)sysDotNetBarDataGridView1.
                            Rows[e.RowIndex].Cells[intLastColumnIndex - 1].Value;
                        objSQLiteRecord = objRecordLengInfo.m_objSQLiteRecord;

                        // Unchecking any row clears the select-all box. Remove leaves the list
                        // unchanged if the record was not in it.
                        sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        chBoxTabuler.Checked = false;
                        m_objViewDTO.m_objRecordList.m_objRecordList.Remove(objSQLiteRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "dataGridViewForTabuler_CellClick", ex);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void Export_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises OnSelectedRecordInfo with the RecordLengInfo of the current cell's row, read from
        /// the sender's last column. If there is no current cell, CurrentCell is null, the access
        /// throws, and the exception is logged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void dataGridViewForSearch_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewXForSearch = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;

                RecordLengInfo objRecordLengInfo = (RecordLengInfo)dataGridViewXForSearch.Rows[dataGridViewXForSearch.CurrentCell.RowIndex].Cells[dataGridViewXForSearch.ColumnCount - 1].Value;

                // The null check keeps a raise with no subscribers from throwing.
                if (OnSelectedRecordInfo != null)
                {
                    OnSelectedRecordInfo(objRecordLengInfo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "dataGridViewForSearch_Click", ex);
            }
        }

        /// <summary>
        /// For column 0 of a data row: when the cell is null or true, it sets the cell to true,
        /// adds the row's record and may set chBoxTabuler. Otherwise it sets the cell to false,
        /// clears chBoxTabuler and removes the record.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void sysDotNetBarDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Record objSQLiteRecord = null;
            RecordLengInfo objRecordLengInfo = null;
            int intLastColumnIndex = 0;

            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    if (sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                        (bool)sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                    {
                        sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        intLastColumnIndex = sysDotNetBarDataGridView1.Columns.Count;

                        // As in the other grid handlers, the record is reached through the
                        // RecordLengInfo in the last column.
                        objRecordLengInfo = (RecordLengInfo)sysDotNetBarDataGridView1.
                            Rows[e.RowIndex].Cells[intLastColumnIndex - 1].Value;

                        objSQLiteRecord = objRecordLengInfo.m_objSQLiteRecord;

                        if (!m_objViewDTO.m_objRecordList.m_objRecordList.Contains(objSQLiteRecord))
                        {
                            m_objViewDTO.m_objRecordList.m_objRecordList.Add(objSQLiteRecord);
                        }

                        // The select-all box is checked once the shared list's count equals the
                        // grid's row count.
                        if (m_objViewDTO.m_objRecordList.m_objRecordList.Count ==
                            sysDotNetBarDataGridView1.RowCount)
                        {
                            chBoxTabuler.Checked = true;
                        }
                    }
                    else
                    {
                        intLastColumnIndex = sysDotNetBarDataGridView1.Columns.Count;

                        objRecordLengInfo = (RecordLengInfo)sysDotNetBarDataGridView1.
                            Rows[e.RowIndex].Cells[intLastColumnIndex - 1].Value;

                        objSQLiteRecord = objRecordLengInfo.m_objSQLiteRecord;
                        // This branch always unchecks both the row and the select-all box before
                        // removing the record.
                        sysDotNetBarDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        chBoxTabuler.Checked = false;
                        m_objViewDTO.m_objRecordList.m_objRecordList.Remove(objSQLiteRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "sysDotNetBarDataGridView1_CellClick", ex);
            }
        }

        /// <summary>
        /// Same toggle as dataGridViewForTabuler_CellClick, but on dataGridViewForSearch, with
        /// chBoxSearch as the select-all box.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void dataGridViewForSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Record objSQLiteRecord = null;
            RecordLengInfo objRecordLengInfo = null;
            int intLastColumnIndex = 0;

            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    if (dataGridViewForSearch.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                       (bool)dataGridViewForSearch.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                    {
                        dataGridViewForSearch.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        intLastColumnIndex = dataGridViewForSearch.Columns.Count;

                        objRecordLengInfo = (RecordLengInfo)dataGridViewForSearch.
                            Rows[e.RowIndex].Cells[intLastColumnIndex - 1].Value;

                        objSQLiteRecord = objRecordLengInfo.m_objSQLiteRecord;

                        // Adding only when the record is absent keeps the list free of duplicates.
                        if (!m_objViewDTO.m_objRecordList.m_objRecordList.Contains(objSQLiteRecord))
                        {
                            m_objViewDTO.m_objRecordList.m_objRecordList.Add(objSQLiteRecord);
                        }

                        // When every search row is selected, for example 4 records for 4 rows,
                        // chBoxSearch is set.
                        if (m_objViewDTO.m_objRecordList.m_objRecordList.Count ==
                            dataGridViewForSearch.RowCount)
                        {
                            chBoxSearch.Checked = true;
                        }
                    }
                    else
                    {
                        intLastColumnIndex = dataGridViewForSearch.Columns.Count;

                        objRecordLengInfo = (RecordLengInfo)dataGridViewForSearch.
                            Rows[e.RowIndex].Cells[intLastColumnIndex - 1].Value;

                        objSQLiteRecord = objRecordLengInfo.m_objSQLiteRecord;
                        dataGridViewForSearch.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        // Unchecking one row clears chBoxSearch, since not every row is selected
                        // any more.
                        chBoxSearch.Checked = false;
                        m_objViewDTO.m_objRecordList.m_objRecordList.Remove(objSQLiteRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "dataGridViewForSearch_CellClick", ex);
            }
        }

        /// <summary>
        /// Opens ContextExport modally over the shared view DTO. Only when the dialog returns OK
        /// does it store the type, run the export and show the result. Cancelling leaves the
        /// selection as it was.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SearchExport(Common.Enumerators.ExportType p_ExportType)
        {
            string message;
            ContextExport objContextExport = new ContextExport(m_objViewDTO);
            objContextExport.ShowDialog();

            if (objContextExport.DialogResult == DialogResult.OK)
            {

                // The type goes into the DTO first because ExportSearchRecords reads it from
                // there, not from a parameter.
                m_objViewDTO.m_objExportViewDTO.m_objExportType = p_ExportType;
                            

                bool blnExported = ExportSearchRecords();

                // Picks the resource key from the result: EXPORT_SUCCESSFULLY if the commit
                // returned true, and EXPORT_FAILED otherwise. That includes the case where the
                // export threw and returned false.
                message = MessageClass.f_ClassResourceManager.GetString(blnExported ? "EXPORT_SUCCESSFULLY" : "EXPORT_FAILED", ResourceMapper.APP_LANGUAGE);
                this.ShowMessage(message);

            }
        }

        /// <summary>
        /// Shows the message in a modal SysWarningBox, which blocks until the user closes it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void ShowMessage(string message)
        {
            SysWarningBox objSysWarningBox = null;

            try
            {
                // the workers call it too: the box is shown on the thread of this view
                if (this.InvokeRequired)
                {
                    // Invoke waits until the box has been closed on the view's thread. The return
                    // then skips the direct path below.
                    this.Invoke(new Action<string>(ShowMessage), message);
                    return;
                }
                objSysWarningBox = new SysWarningBox(false);
                objSysWarningBox.lblMessage.Text = message;
                objSysWarningBox.ShowDialog();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ShowMessage", ex);
            }
        }

        /// <summary>
        /// Writes every record in the shared selection list to a new file and returns the writer's
        /// commit result. The writer must be initialized, then fed each record, then committed. An
        /// exception at any step is logged and the method returns false.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool ExportSearchRecords()
        {
            Record objRecord = null;
            bool blnResult = false;

            try
            {
                ExportType objExportType = m_objViewDTO.m_objExportViewDTO.m_objExportType;

                // The file name is a new GUID plus the lower-cased type name. For destination
                // folder D and type PDF, the path is D\{guid}.pdf, so repeated exports never reuse
                // a name.
                string destFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath +
                 @"\" + Guid.NewGuid() + "." + objExportType.ToString().ToLower();

                m_objManager.InitializeWriterObject(destFilePath, objExportType);

                // Records are saved in list order, which is the order in which they were checked.
                for (int k = 0; k < m_objViewDTO.m_objRecordList.m_objRecordList.Count; k++)
                {
                    objRecord = m_objViewDTO.m_objRecordList.m_objRecordList[k];

                    m_objManager.SaveItem(objRecord, objExportType);
                }

                // The return value comes only from the commit; SaveItem results are not checked.
                blnResult = m_objManager.CommitWriterObject();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportSearchRecords", ex);
            }
            return blnResult;
        }

        /// <summary>
        /// Re-enables both paging buttons and maps the combo index to objSelectedMenuItem: 0
        /// NORMAL, 1 DELETED, 2 SECURRED, 3 UNALLOCATED. Any other index, including -1 when nothing
        /// is selected, leaves the field unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void combBoxRecordTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnNextRecords.Enabled = true ;
                btnPrevRecords.Enabled = true;

                  EnabledNextButton(true);
                switch (combBoxRecordTypes.SelectedIndex)
                {
                    case 0:
                        objSelectedMenuItem = SelectedMenuItem.NORMAL;
                        break;
                    case 1:
                        objSelectedMenuItem = SelectedMenuItem.DELETED;
                        break;
                    case 2:
                        objSelectedMenuItem = SelectedMenuItem.SECURRED;
                        break;
                    case 3:
                        objSelectedMenuItem = SelectedMenuItem.UNALLOCATED;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "combBoxRecordTypes_SelectedIndexChanged", ex);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExportTableCSV_Click(object sender, EventArgs e)
        {
           


        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExportTablePDF_Click(object sender, EventArgs e)
        {

         

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExportDeletePDF_Click(object sender, EventArgs e)
        {
            

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExportDeleteCSV_Click(object sender, EventArgs e)
        {


        }        

        /// <summary>
        /// Exports to CSV only when at least one record is checked. With an empty list it shows
        /// EXPORT_SELECT_OBJECT instead of opening the export dialog.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExportSearchCSV_Click(object sender, EventArgs e)
        {
            string message;
            if (m_objViewDTO.m_objRecordList.m_objRecordList.Count > 0)
            {
                SearchExport(ExportType.CSV);
            }
            else
            {
                message = MessageClass.f_ClassResourceManager.GetString("EXPORT_SELECT_OBJECT", ResourceMapper.APP_LANGUAGE);
                this.ShowMessage(message);
            }
        }

        /// <summary>
        /// PDF counterpart of the CSV button, with the same empty-selection check.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExportSearchPDF_Click(object sender, EventArgs e)
        {
            string message;
            if (m_objViewDTO.m_objRecordList.m_objRecordList.Count > 0)
            {
                SearchExport(ExportType.PDF);
            }
            else
            {
                message = MessageClass.f_ClassResourceManager.GetString("EXPORT_SELECT_OBJECT", ResourceMapper.APP_LANGUAGE);
                this.ShowMessage(message);
            }
        }

        /// <summary>
        /// On entering a row, raises OnSelectedRecordInfo with that row's RecordLengInfo from the
        /// sender's last column. Moving through rows by keyboard or mouse therefore updates the
        /// listeners.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void dataGridViewForTabuler_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewXForTabuler = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
                RecordLengInfo objRecordLengInfo = (RecordLengInfo)dataGridViewXForTabuler.
                    Rows[e.RowIndex].Cells[dataGridViewXForTabuler.ColumnCount - 1].Value;

                if (OnSelectedRecordInfo != null)
                {
                    OnSelectedRecordInfo(objRecordLengInfo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "dataGridViewForTabuler_RowEnter", ex);
            }
        }

        /// <summary>
        /// If the manager is still reading table records, it stops the read and shows a modal
        /// loading dialog. It then clears the tabular view and the SQLite grid and raises the click
        /// of the new tab's item. The new tab's Tag must hold a TabNames name; otherwise Enum.Parse
        /// throws and the exception is logged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void tabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            bool boolCheckStatus = true;

            try
            {
                bool checkStatus = m_objManager.CheckTableRecordsProcessing();

                if (checkStatus)
                {
                    // StopProcess is called before the wait dialog opens. ShowDialog blocks this
                    // handler until the dialog closes, so the views are cleared only after that.
                    m_objManager.StopProcess();
                    m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                    m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.ShowDialog();
                }

                if (boolCheckStatus)
                {
                    TabNames objTabNames = (TabNames)Enum.Parse(typeof(TabNames), e.NewValue.Tag.ToString());

                    // Both views are emptied for every tab, including SecuredDeleteTab, which does
                    // nothing more.
                    m_objManager.ClearTabulerview();
                    sysDataGridSQLite1.ClearSysGridView();

                    switch (objTabNames)
                    {
                        case TabNames.SecuredDeleteTab:
                            break;

                        case TabNames.HexTab:
                            // The Hex and Deleted tabs clear the shared selection list; the
                            // Tabular tab keeps it.
                            m_objViewDTO.m_objRecordList.m_objRecordList.Clear();
                            m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = TabNames.HexTab;
                            HexViewTabItem.RaiseClick();
                            break;

                        case TabNames.DeletedTab:
                            m_objViewDTO.m_objRecordList.m_objRecordList.Clear();
                            m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = TabNames.DeletedTab;
                            DeletedTabItem.RaiseClick();
                            break;

                        case TabNames.TabularTab:
                            m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = TabNames.TabularTab;
                            TabularTabItem.RaiseClick();
                            break;

                        // The SQL editor tab clears the record view but does not change
                        // SelectedTabName, so that name still holds the previous tab.
                        case TabNames.SQLEditorTab:
                            m_objManager.ClearRecordView();
                            QueryEditorTabItem.RaiseClick();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "tabControl_SelectedTabChanged", ex);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]     
        private void txtbxQuery_TextChanged(object sender, EventArgs e)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        #endregion      
    }
}
