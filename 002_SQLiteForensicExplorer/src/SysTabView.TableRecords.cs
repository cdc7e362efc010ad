/*
 * Loads and steps through the records of one database page at a time for the hex view, and keeps
 * the page and record navigation buttons in step. GetRecordsFromCurrentTable loads the records of
 * the page being shown. The background worker's DoWork handler moves forward page by page until
 * GetSpecifiedRecords returns a non-empty set of record offsets, and RunWorkerCompleted then
 * closes the wait dialog. These methods share the hex view state in m_objViewDTO (current page
 * number, table page index, previous offset), m_CurrentTablePageList and m_recordLengInfoList. The
 * Enabled* helpers marshal button changes onto the UI thread so that the worker thread can call
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Forensic.FileCommon;
using FileItems;
using FileTypeIdentifier;
using IDatabaseFile;
using SQLiteForensicExplorer.Common;
using SQLiteReader;

namespace SQLiteForensicExplorer
{
    using System.Collections.Generic;
    using System.Data;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    
    using Forensic.FileCommon;

    using FileItems;

    using FileTypeIdentifier;

    
    using SQLiteForensicExplorer.Common;

    using ButtonX = DevComponents.DotNetBar.ButtonX;
    using ComboBoxEx = DevComponents.DotNetBar.Controls.ComboBoxEx;

    public partial class SysTabView : UserControl
    {
        #region Methods

        /// <summary>
        /// Finds the table that owns the current page, filters it by database type and asks the
        /// manager to read that page's records. m_iCurrentPageNo is zero-based here: the manager
        /// gets it plus one, and the start offset below is m_iCurrentPageNo times the page size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetRecordsFromCurrentTable()
        {
            var dataset = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_objIDInfo.DataBaseID);
            // Looks up the owning table using the one-based page number within the tables of the
            // current node's database.
            var tableobject = m_objManager.getTableObjectFromPageNo(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo + 1, dataset);
            // A table is kept only if its type matches the open database type: SQLite tables for a
            // SQLite database, and journal tables for anything else. Otherwise it becomes null,
            // and the null table is still passed on to GetRecordsFromPage.
            if(tableobject != null)
            {
                if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                {
                    if (tableobject.m_objTableType != DatabaseTable.DatabaseTableTypes.SQLITE)
                    {
                        tableobject = null;
                    }
                }
                else
                {
                    if (tableobject.m_objTableType != DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        tableobject = null;
                    }
                }
            }
            m_objManager.GetRecordsFromPage(tableobject, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath,m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo + 1);
            if(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
            {
                // Stores the byte offset where the shown page starts. For example, page index 3
                // with a 4096-byte page size gives 12288.
                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = (ulong)m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo * (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                // When the current page number is in the current table's page list, the table page
                // index is moved to its position, so that later Next steps through the table
                // continue from this page.
                if(m_CurrentTablePageList.Contains(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo))
                {
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex = m_CurrentTablePageList.IndexOf(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo);
                }
            }
        }

        /// <summary>
        /// Runs when the read worker finishes or stops. Marking the wait dialog as no longer
        /// working before closing it ends that dialog. Failures are logged, not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objWorkerForReadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
            }
            catch(Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForReadData_RunWorkerCompleted", exception);
            }
        }

        /// <summary>
        /// Moves forward from the current position until a page yields records of the requested
        /// type, reading each candidate page into the manager along the way. Table nodes step
        /// through m_CurrentTablePageList. Other nodes step by byte offset, and journal files use
        /// their own step sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objWorkerForReadData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Start offset of the page to read in this pass. It keeps its value between passes
                // unless a branch below sets it again.
                ulong prevoffset = 0;
                Dictionary<ulong, RecordLengInfo> objrecordsList
                        = new Dictionary<ulong, RecordLengInfo>();
                // e.Argument must be a ReadHexThreadParams. Any other value throws, and the
                // exception is logged at the end of the method.
                var threadparam = (ReadHexThreadParams)e.Argument;

                // An empty result means the page held no matching records, so the loop tries the
                // next page.
                while (objrecordsList.Count == 0)
                {
                    // Stop requested from the wait dialog. This line assumes
                    // m_objSysWaitProgressView is not null.
                    if(m_objSysWaitProgressView.IsForceStop)
                    {
                        break;
                    }

                    // Each branch below disables Next when it reaches the last page. This check
                    // then ends the loop on the following pass.
                    if(!PageNaviagatorHexView.btnNext.Enabled)
                        break;

                    int intcurrentpge;
                    int pageno;
                    if (threadparam.objPageNextInfo.SelectedNodeType == Common.Enumerators.NodeTypes.TABLENODE)
                    {
                        // Only steps forward while the stored index is not already the last entry
                        // of the table's page list.
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex != m_CurrentTablePageList.Count - 1)
                        {
                            // The pre-increment writes the new index back into the view state
                            // before the page number is looked up.
                            intcurrentpge
                                = getTableDataPageNo(++m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                            // Converts the one-based page number to its start offset. For example,
                            // page 5 with 1024-byte pages gives (5 - 1) * 1024 = 4096.
                            prevoffset = (ulong)(intcurrentpge - 1) *(ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            pageno = (int)m_CurrentTablePageList[m_CurrentTablePageList.Count - 1];
                            // On reaching the last page of the table, the stored index is stepped
                            // back by one and Next is disabled. This page is still read in this
                            // pass.
                            if (pageno == intcurrentpge)
                            {
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex--;
                                EnabledNextButton(false);
                            }
                        }
                        else
                        {
                            // The index is already at the end, so Next is disabled. This pass
                            // still reads at prevoffset as left by the previous pass, or at 0 on
                            // the first pass.
                            EnabledNextButton(false);
                        }
                    }
                    else
                    {
                        // Journal offsets move by different amounts than plain pages. From 0 the
                        // first step goes to 516, and each later step adds the page size plus 8.
                        // With 1024-byte pages that gives 0, 516, 1548, 2580.
                        if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                        {
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset == 0)
                            {
                                prevoffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset
                                             + 516ul;
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = prevoffset;
                            }
                            else
                            {
                                prevoffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset
                                     + (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize
                                     + 8ul;
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = prevoffset;
                            }
                        }
                        else
                        {
                            // Non-journal files advance by exactly one page. For example, with
                            // 4096-byte pages the offset moves from 8192 to 12288. The stored
                            // offset moves with it.
                            prevoffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset
                                     + (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset += (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        }
                        if(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                        {
                            // For journals, Next is disabled once the offset reaches the file size
                            // minus the page size minus 4. For example, a size of 10000 with
                            // 1024-byte pages disables Next at offset 8972 or later, and that page
                            // is still read.
                            if(prevoffset >= (ulong)((long)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize - 4L))
                            {
                                EnabledNextButton(false);
                            }
                        }
                        else if(prevoffset == (ulong)((long)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize))
                        {
                            EnabledNextButton(false);
                        }
                        else if (prevoffset > (ulong)((long)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize))
                        {
                            EnabledNextButton(false);
                            prevoffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset - (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset -= (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            break;
                        }
                    }
                    
                    int pagesize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    // The storage mode comes from a configured string. An unknown name makes
                    // Enum.Parse throw, which ends the search through the outer catch.
                    var storageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode),MessageClass.StorageMode);
                    switch(storageMode)
                    {
                        case Enumerators.StorageMode.DataBase:
                        case Enumerators.StorageMode.Dataset:
                            // Reads the records that lie between the page's start offset and its
                            // start offset plus one page size.
                            GetRecordsInPage(prevoffset, prevoffset + (ulong)pagesize);
                            break;
                        case Enumerators.StorageMode.ReaderBase:
                            // Turns the offset into a one-based page number. For example, 12288 /
                            // 4096 + 1 = 4. Journal offsets that are not page-aligned are
                            // truncated, so 1548 / 1024 + 1 = 2.
                            pageno = (int)(prevoffset / (ulong)pagesize + 1);
                            // Uses the table already selected in the tree when there is one.
                            // Otherwise it finds the table owning the page and applies the same
                            // type filter as GetRecordsFromCurrentTable, keyed by NodeId in this
                            // case.
                            var table = m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                            if (table == null)
                            {
                                var dataset = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeId);
                                table = m_objManager.getTableObjectFromPageNo(pageno, dataset);
                                if (table != null)
                                {
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                                    {
                                        if (table.m_objTableType != DatabaseTable.DatabaseTableTypes.SQLITE)
                                        {
                                            table = null;
                                        }
                                    }
                                    else
                                    {
                                        if (table.m_objTableType != DatabaseTable.DatabaseTableTypes.JOURNAL)
                                        {
                                            table = null;
                                        }
                                    }
                                }
                            }
                            // In this mode the page is read through the presenter, and the Next
                            // Record button is then enabled.
                            m_objSysTabViewPresenter.GetRecordsFromPage(table, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath,pageno);
                            EnabledNextRecordButton(true);
                            break;
                    }

                    // Rebuilds the record offsets for the requested table, ID and record type. The
                    // loop condition checks this result.
                    objrecordsList = GetSpecifiedRecords(threadparam.m_strTableID, threadparam.m_objIDInfo, threadparam.m_enumRecordType);
                }
            }
            catch (Exception exception)
            {
                // Any exception ends the whole search. The completed handler still runs and closes
                // the dialog.
                LogClass.Instance.LogError("SysTabView", "objWorkerForReadData_DoWork", exception);
            }
        }

        /// <summary>
        /// Sets the Next page button's Enabled state. From a non-UI thread it goes through Invoke,
        /// which waits until the UI thread has applied the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnabledNextButton(bool p_Flag)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                        {
                            PageNaviagatorHexView.btnNext.Enabled = p_Flag;
                        }));
                }
                else
                {
                    PageNaviagatorHexView.btnNext.Enabled = p_Flag;
                }
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "EnabledNextButton", exception);
            }
        }

        /// <summary>
        /// Same pattern as EnabledNextButton, for the Previous page button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnabledPreviousButton(bool p_Flag)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                        {
                            PageNaviagatorHexView.btnPrevious.Enabled = p_Flag;
                        }));
                }
                else
                {
                    PageNaviagatorHexView.btnPrevious.Enabled = p_Flag;
                }
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "EnabledPreviousButton", exception);
            }
        }

        /// <summary>
        /// Same pattern as EnabledNextButton, for the previous-record button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnabledPreviousRecordButton(bool p_Flag)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                        {
                            btnPrevRecords.Enabled = p_Flag;
                        }));
                }
                else
                {
                    btnPrevRecords.Enabled = p_Flag;
                }
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "EnabledPreviousRecordButton", exception);
            }
        }

        /// <summary>
        /// Same pattern as EnabledNextButton, for the next-record button. DoWork calls this after a
        /// ReaderBase page read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnabledNextRecordButton(bool p_Flag)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                        {
                            btnNextRecords.Enabled = p_Flag;
                        }));
                }
                else
                {
                    btnNextRecords.Enabled = p_Flag;
                }
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "EnabledNextRecordButton", exception);
            }
        }

        /// <summary>
        /// Refills the shared m_recordLengInfoList with record start offsets mapped to their end
        /// offsets, taken from every table of the dataset returned by the manager. It returns that
        /// same field instance, so the result changes whenever this method runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<ulong, RecordLengInfo> GetSpecifiedRecords(string p_strTableID, IDInfo p_objIDInfo, RECORD_TYPE p_objRecordType)
        {
            DataSet dataset = null;
            ulong recordstartoffset = 0;
            // Clearing comes first, so an error part-way through leaves only the entries added
            // before the error.
            m_recordLengInfoList.Clear();
            var recordleng = new RecordLengInfo();
            try
            {
                var storageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode),MessageClass.StorageMode);
                switch(storageMode)
                {
                    case Enumerators.StorageMode.DataBase:
                    case Enumerators.StorageMode.Dataset:
                        dataset = m_objManager.GetSpecifiedRecords(p_strTableID, p_objIDInfo, p_objRecordType);
                        break;
                    case Enumerators.StorageMode.ReaderBase:
                        // ReaderBase mode filters by record type only. The table ID and ID info
                        // are not passed.
                        dataset = m_objManager.GetSpecifiedRecords(p_objRecordType);
                        break;
                }
                

                // If the storage mode matched no case, dataset is null here. The exception is
                // caught, and an empty dictionary is returned.
                foreach (DataTable dt in dataset.Tables)
                {
                    foreach (DataRow drRecord in dt.Rows)
                    {
                        // Each row must have the RecordItem_StartOffset and RecordItem_EndOffset
                        // columns. The start offset becomes the dictionary key.
                        recordstartoffset = (ulong)Convert.ToInt64(drRecord["RecordItem_StartOffset"]);
                        recordleng.RecordEndOffset = (ulong)Convert.ToInt64(drRecord["RecordItem_EndOffset"]);
                        // Dictionary.Add throws on a repeated start offset. That stops filling at
                        // that row, and the entries added so far are returned.
                        m_recordLengInfoList.Add(recordstartoffset, recordleng);
                    }
                }
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "GetSpecifiedRecords", exception);
            }
            return m_recordLengInfoList;
        }

        /// <summary>
        /// Maps an index in m_CurrentTablePageList to its page number, or returns -1 when the
        /// lookup throws, for example for an index out of range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getTableDataPageNo(int p_iIndex)
        {
            var pageNo = -1;
            try
            {
                pageNo = (int)m_CurrentTablePageList[p_iIndex];
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "getTableDataPageNo", exception);
            }
            return pageNo;
        }

        /// <summary>
        /// Fills the localized texts for the record type list, legends, tabs, tooltips and query
        /// menu from the resource manager in the application language.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadResources()
        {
            try
            {
                // The combo entries are in a fixed order: active, deleted, secured, unallocated.
                // Selecting index 0 below makes the active records the default.
                string[] objRecordItemList = {
                        MessageClass.f_ClassResourceManager.GetString("HEXVIEW_MENUSTRIP_ACTIVE",ResourceMapper.APP_LANGUAGE), 
                        MessageClass.f_ClassResourceManager.GetString("HEXVIEW_MENUSTRIP_DELETED",ResourceMapper.APP_LANGUAGE),  
                        MessageClass.f_ClassResourceManager.GetString("HEXVIEW_MENUSTRIP_SECURED",ResourceMapper.APP_LANGUAGE),  
                        MessageClass.f_ClassResourceManager.GetString("HEXVIEW_MENUSTRIP_UNALLOCATE",ResourceMapper.APP_LANGUAGE)
                    };

                // AddRange appends to any items already present, so a second call would list the
                // entries twice.
                combBoxRecordTypes.Items.AddRange(objRecordItemList);
                combBoxRecordTypes.SelectedIndex = 0;

                lbl_legendsActive.Text = MessageClass.f_ClassResourceManager.GetString("LABEL_LEGENDS_ACTIVE", ResourceMapper.APP_LANGUAGE);
                lbl_legendsDeleted.Text = MessageClass.f_ClassResourceManager.GetString("LABEL_LEGENDS_DELETED", ResourceMapper.APP_LANGUAGE);
                lbl_legendsSecured.Text = MessageClass.f_ClassResourceManager.GetString("LABEL_LEGENDS_SECURED", ResourceMapper.APP_LANGUAGE);
                lbl_legendsUnallocated.Text = MessageClass.f_ClassResourceManager.GetString("LABEL_LEGENDS_UNALLOCTED", ResourceMapper.APP_LANGUAGE);
                lblResultGrid.Text = MessageClass.f_ClassResourceManager.GetString("LABEL_QUERYRESULT_GRID", ResourceMapper.APP_LANGUAGE);
                HexViewTabItem.Text = MessageClass.f_ClassResourceManager.GetString("TAB_HEX", ResourceMapper.APP_LANGUAGE);
                TabularTabItem.Text = MessageClass.f_ClassResourceManager.GetString("TAB_TABULER", ResourceMapper.APP_LANGUAGE);
                DeletedTabItem.Text = MessageClass.f_ClassResourceManager.GetString("TAB_DELETED", ResourceMapper.APP_LANGUAGE);
                SecureDeleteTabItem.Text = MessageClass.f_ClassResourceManager.GetString("TAB_SEARCH", ResourceMapper.APP_LANGUAGE);
                QueryEditorTabItem.Text = MessageClass.f_ClassResourceManager.GetString("TAB_SQLEDITOR", ResourceMapper.APP_LANGUAGE);
                QueryTabItem.Text = MessageClass.f_ClassResourceManager.GetString("TAB_SUBQUERY", ResourceMapper.APP_LANGUAGE);

                // A single ToolTip instance holds the tooltips for all four export buttons.
                var toolTip = new ToolTip();
                toolTip.SetToolTip(btnExportDeletePDF, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_PDF", ResourceMapper.APP_LANGUAGE));
                toolTip.SetToolTip(btnExportDeleteCSV, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_CSV", ResourceMapper.APP_LANGUAGE));
                toolTip.SetToolTip(btnExportTabulerPDF, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_PDF", ResourceMapper.APP_LANGUAGE));
                toolTip.SetToolTip(btnExportTabulerCSV, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_CSV", ResourceMapper.APP_LANGUAGE));
                Export_HexMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_PDF", ResourceMapper.APP_LANGUAGE);
                ExcuteMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("QUERYMENUITEMS_EXECUTE", ResourceMapper.APP_LANGUAGE);
                AddQueryMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("QUERYMENUITEMS_ADD", ResourceMapper.APP_LANGUAGE);
                SaveQueryMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("QUERYMENUITEMS_SAVEQUERY", ResourceMapper.APP_LANGUAGE);
                OpenQueryMenuItems.Text = MessageClass.f_ClassResourceManager.GetString("QUERYMENUITEMS_OPENQUERY", ResourceMapper.APP_LANGUAGE);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabView", "LoadResources", exception);
            }
        }

        /// <summary>
        /// Checks whether stepping to the previous record is possible. Position 0 always fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidatePrevOffset(ref int p_iPostion, Dictionary<ulong, RecordLengInfo> p_objList, string p_strIterator)
        {
            var isValid = true;

            if (p_iPostion == 0)
            {
                isValid = false;
            }

            // At position 0 with no previous page to move to, the previous-record button is turned
            // off and the next-record button on. The buttons are set directly, so this call must
            // run on the UI thread.
            if (!PageNaviagatorHexView.btnPrevious.Enabled && p_iPostion == 0)
            {
                isValid = false;
                btnPrevRecords.Enabled = false;
                btnNextRecords.Enabled = true;
            }
            return isValid;
        }

        /// <summary>
        /// This method is used to validate 'next' record position.
        /// </summary>
        /// <param name="p_iPostion">Record position</param>
        /// <param name="p_objList">List object of records in the current page</param>
        /// <param name="p_strIterator">Previous or next button click</param>
        /// <returns>Return true or false depending on whether record exists or not.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateNextOffset(ref int p_iPostion, Dictionary<ulong, RecordLengInfo> p_objList, string p_strIterator) 
        {
            // A position at or past the end fails, turns the previous-record button on and the
            // next-record button off. An empty list also fails. With an empty list and position 0,
            // the first check matches as well (0 >= 0), so the buttons still toggle.
            var isValid = true;
            if (p_iPostion >= p_objList.Count) 
            {
                isValid = false;
                btnPrevRecords.Enabled = true;
                btnNextRecords.Enabled = false;
            }

            if (p_objList.Count <= 0)
            {
                isValid = false;
            }
            return isValid;
        }
        #endregion
    }
}
