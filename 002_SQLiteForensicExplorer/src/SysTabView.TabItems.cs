/*
 * Handles the tab switches of the system tab view: the hex tab, the tabular tab and the
 * deleted-records tab. Each handler raises OnSelectedTab, sets the matching Is*Selected flag and
 * SelectedTabName in the shared m_objViewDTO (clearing the other flags), and calls
 * SetRecordViewPanel(false). It then loads content according to the current tree node type.
 * MessageClass.StorageMode is parsed into a storage mode that chooses the loading path: DataBase
 * and Dataset modes ask the manager for records directly, while ReaderBase mode starts a
 * background worker and blocks on a modal wait dialog until the work is done. State carried
 * between calls includes m_objPageInfo, m_CurrentTablePageList and m_strlastLoadNodeId, which
 * stops the deleted tab from reloading the same node.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.View;
using HexViewer;
using SQLiteForensicExplorer.Presenter;
using DevComponents.DotNetBar;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        /// <summary>
        /// Finds the node's hex view state through NodeStatusInfo and picks the page start offset.
        /// It fills m_objPageInfo (page number, size, start and end offsets) and draws one page of
        /// raw bytes. Then, per node type and storage mode, it loads the page's records and its
        /// unallocated region and pushes the page number to the navigator. Any exception is logged
        /// and swallowed, so steps done before the failure stay applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadHexView()
        {
            try
            {
                // Subscribers are told the hex tab index before any of this tab's state changes.
                if (this.OnSelectedTab != null)
                    this.OnSelectedTab((int)Enumerators.TabNames.HexTab);
                EnabledNextButton(true);
                this.btnNextRecords.Enabled = true;
              // Enum.Parse throws if the configured string names no StorageMode member; the catch
              // below then logs it and the rest of the load is skipped.
              Enumerators.StorageMode storageModeEnum = (Enumerators.StorageMode)System.Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                // Only one of the Is*Selected flags ends up true; the tabular and deleted handlers
                // set the same group the same way.
                this.m_objViewDTO.m_objSysTabViewDTO.IsHexTabSelected = true;
                this.m_objViewDTO.m_objSysTabViewDTO.IsDeletedTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsPropertyTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsSecuredDelTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsTabularTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsSearchTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.HexTab;
                this.m_objManager.SetRecordViewPanel(false);
                StatusInfo statusInfo = null;
                // The status entry is keyed by the current node's id, and its hex view DTO
                // supplies m_intPrevOffset, which decides where the displayed page starts.
                statusInfo = NodeStatusInfo.NodeStatusInfoInstance.GetNodeStatusInfo(this.m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeId);
                this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo = statusInfo.m_objHexViewDTO;
                // A journal node that has no previous offset starts at 516 instead of 0; in every
                // other case the start is the previous offset. Example: prev 0 on a JOURNAL
                // database gives start 516, and prev 8192 gives start 8192.
                if (this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset == 0UL && this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                {
                    this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = 516UL;
                    this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset = this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset;
                }
                else
                    this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset = this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset;
                // These page-info values are provisional; the table case recomputes them once it
                // knows the table's own start page.
                string strFileName = this.m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                int dbPageSize = this.m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                this.m_objPageInfo.PAGE_N0 = CalculatePageNo(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, dbPageSize).ToString();
                this.m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                this.m_objPageInfo.PAGE_STARTOFFEST = this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset.ToString();
                // The end offset is start plus one page, for example start 4096 with page size
                // 1024 gives 5120.
                this.m_objPageInfo.PAGE_ENDOFFSET = (this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset + (ulong)dbPageSize).ToString();
                // Each node type draws the page differently and sets m_strTotalPages for the page
                // navigator; other node types only get the page-info values above and the
                // navigator update after the switch.
                switch (this.m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                {
                    case Enumerators.NodeTypes.TABLENODE:
                        ulong tableStartOffset = 0;
                        ulong startOffset = 0;
                      // Each row's Table_DataPageNoList bytes are turned back into an ArrayList of
                      // page numbers. If the DataSet holds several rows, the last row read
                      // supplies both the list and Table_StartOffset.
                      DataSet pageNoList = this.m_objManager.GetTablePageNoList(this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID, this.m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo, this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType);
                        // With a null DataSet, tableStartOffset stays 0 and m_CurrentTablePageList
                        // is left as it was.
                        if (pageNoList != null)
                        {
                            foreach (DataTable table in pageNoList.Tables)
                            {
                              foreach (DataRow dataRow in table.Rows)
                                {
                                    this.m_CurrentTablePageList = (ArrayList)this.m_objManager.GetObjectFromByte((byte[])dataRow["Table_DataPageNoList"]);
                                    tableStartOffset = (ulong)Convert.ToInt32(dataRow["Table_StartOffset"]);
                                }
                            }
                        }
                        // Clears highlights from the previously shown page before new bytes are
                        // drawn.
                        this.hexView1.sysHexViewer1.RemoveHighlightPosition();
                        if (this.m_CurrentTablePageList != null && this.m_CurrentTablePageList.Count > 0)
                        {
                            // For SQLite databases the page list drives navigation; for journal
                            // tables only the table's start offset is used, and the navigator
                            // shows a single page.
                            if (this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                            {
                                // Page numbers are 1-based, so the byte offset is (page - 1) *
                                // pageSize. m_iCurrentTablePageIndex selects an entry in the list.
                                // Example: list [3, 7], index 1 and page size 4096 give (7 - 1) *
                                // 4096 = 24576. The total page count is the list length.
                                startOffset = (ulong)(Convert.ToInt64(this.m_CurrentTablePageList[this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex]) - 1L) * (ulong)dbPageSize;
                                this.m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages = this.m_CurrentTablePageList.Count.ToString();
                            }
                            else
                            {
                                startOffset = tableStartOffset;
                                this.m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages = 1.ToString();
                            }
                        }
                        else
                        {
                            // With no page list, the start is the table's start offset, which is 0
                            // when no row was found, and the navigator shows one page.
                            startOffset = tableStartOffset;
                            this.m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages = 1.ToString();
                        }
                        // Both offsets are reset to the table page so later navigation continues
                        // from it, and the page info written earlier is recomputed for this start.
                        this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset = startOffset;
                        this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = startOffset;
                        this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, dbPageSize);
                        this.m_objPageInfo.PAGE_N0 = CalculatePageNo(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, dbPageSize).ToString();
                        this.m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                        this.m_objPageInfo.PAGE_STARTOFFEST = this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset.ToString();
                        this.m_objPageInfo.PAGE_ENDOFFSET = (this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset + (ulong)dbPageSize).ToString();
                        // Displays dbPageSize bytes of the node's file beginning at startOffset.
                        this.hexView1.sysHexViewer1.HexViewOfNode((long)startOffset, dbPageSize, STREAM_POSITION.POSITION_CURRENT, strFileName);
                        // The property grid shows m_objPageInfo, and Update forces it to repaint
                        // with the new values.
                        this.hexView1.propertyGrid1.SelectedObject = this.m_objPageInfo;
                        this.hexView1.propertyGrid1.Update();
                        // DataBase and Dataset modes read the records in the page's byte range
                        // directly. ReaderBase mode hands the table and page number to
                        // m_objBgForPrevPage and waits on a modal dialog.
                        switch (storageModeEnum)
                        {
                            case Enumerators.StorageMode.DataBase:
                            case Enumerators.StorageMode.Dataset:
                                this.GetRecordsInPage(startOffset, startOffset + (ulong)dbPageSize);
                                break;
                            case Enumerators.StorageMode.ReaderBase:
                                // Turns the offset back into a 1-based page number, for example
                                // 24576 / 4096 + 1 = 7.
                                int PageNo = (int)(startOffset / (ulong)dbPageSize + 1UL);
                                HexViewLoadThreadParams viewLoadThreadParams = new HexViewLoadThreadParams();
                                viewLoadThreadParams.m_objDatabaseTable = this.m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                                viewLoadThreadParams.m_iPageNo = PageNo;
                                this.m_objSysWaitProgressView = new SysWaitProgressView(this.m_objViewDTO, this.m_objNavigator, this.m_objManager);
                                this.m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                // The worker is started before ShowDialog because ShowDialog
                                // blocks until the dialog closes; the reverse order would only
                                // start the work after the dialog was gone. If the worker is still
                                // busy, RunWorkerAsync throws InvalidOperationException, and the
                                // catch below logs it.
                                this.m_objBgForPrevPage.RunWorkerAsync(viewLoadThreadParams);
                                this.m_objSysWaitProgressView.ShowDialog();
                                break;
                        }
                        // Runs after the records are loaded, which in ReaderBase mode means after
                        // the wait dialog has closed.
                        this.GetUnAllocatedRegionOfPage(startOffset, startOffset + (ulong)dbPageSize);
                        break;
                    // A database node pages through the whole file from the offset chosen at the
                    // top of the method. The page count comes from the database info, and
                    // Convert.ToInt32 throws if No_Of_Pages is not numeric.
                    case Enumerators.NodeTypes.DATABASENODE:
                        this.hexView1.sysHexViewer1.RemoveHighlightPosition();
                        this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iNoOfPages = Convert.ToInt32(statusInfo.m_objDataBaseInfo.No_Of_Pages);
                        this.m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages = statusInfo.m_objDataBaseInfo.No_Of_Pages;
                        this.hexView1.sysHexViewer1.HexViewOfNode((long)this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, dbPageSize, STREAM_POSITION.POSITION_CURRENT, strFileName);
                        this.hexView1.propertyGrid1.SelectedObject = this.m_objPageInfo;
                        this.hexView1.propertyGrid1.Update();
                        switch (storageModeEnum)
                        {
                            case Enumerators.StorageMode.DataBase:
                            case Enumerators.StorageMode.Dataset:
                                this.GetRecordsInPage(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset + (ulong)dbPageSize);
                                break;
                            case Enumerators.StorageMode.ReaderBase:
                                // Page number from the offset: for example, offset 0 gives page 1
                                // and offset 8192 with 4096-byte pages gives page 3.
                                int pageNo = (int)(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset / (ulong)dbPageSize) + 1;
                                // On a SQLite database, page 1 loads no records. The record
                                // property table is cleared and the navigator updated here because
                                // the early return skips the background load, the
                                // unallocated-region step and the navigator update at the end.
                                if (pageNo == 1 && this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                {
                                    this.m_objManager.ClearRecordInfoPropertyTable();
                                    this.m_objManager.SetPageNoIntoNavigator(this.m_objPageInfo.PAGE_N0);
                                    return;
                                }
                                HexViewLoadThreadParams viewLoadThreadParams = new HexViewLoadThreadParams();
                                viewLoadThreadParams.m_objDatabaseTable = this.m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                                viewLoadThreadParams.m_iPageNo = pageNo;
                                // When the tree DTO carries no table, the table that owns this
                                // page is looked up from the node's tables. A found table is kept
                                // only if its type matches the database type (SQLITE with SQLITE,
                                // otherwise JOURNAL); a mismatch sends the worker a null table.
                                if (viewLoadThreadParams.m_objDatabaseTable == null)
                                {
                                    if (this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                    {
                                        DataSet tables = this.m_objManager.GetTables(this.m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeId);
                                        viewLoadThreadParams.m_objDatabaseTable = this.m_objManager.getTableObjectFromPageNo(viewLoadThreadParams.m_iPageNo, tables);
                                        if (viewLoadThreadParams.m_objDatabaseTable != null)
                                        {
                                            if (this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                            {
                                                if (viewLoadThreadParams.m_objDatabaseTable.m_objTableType != SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                                    viewLoadThreadParams.m_objDatabaseTable = null;
                                            }
                                            else if (viewLoadThreadParams.m_objDatabaseTable.m_objTableType != SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                viewLoadThreadParams.m_objDatabaseTable = null;
                                        }
                                    }
                                    else if (this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset >= 516UL)
                                    {
                                      // For non-SQLite databases the lookup happens only when the
                                      // start offset is at least 516; below that, the worker gets
                                      // whatever table the tree DTO held, which is null in this
                                      // branch.
                                      DataSet tables = this.m_objManager.GetTables(this.m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeId);
                                        viewLoadThreadParams.m_objDatabaseTable = this.m_objManager.getTableObjectFromPageNo(viewLoadThreadParams.m_iPageNo, tables);
                                        if (viewLoadThreadParams.m_objDatabaseTable != null)
                                        {
                                            if (this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                            {
                                                if (viewLoadThreadParams.m_objDatabaseTable.m_objTableType != SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                                    viewLoadThreadParams.m_objDatabaseTable = null;
                                            }
                                            else if (viewLoadThreadParams.m_objDatabaseTable.m_objTableType != SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                viewLoadThreadParams.m_objDatabaseTable = null;
                                        }
                                    }
                                }
                                // Same wait pattern as the table case: the dialog is prepared, the
                                // worker is started, and then the method blocks until the dialog
                                // is closed.
                                this.m_objSysWaitProgressView = new SysWaitProgressView(this.m_objViewDTO, this.m_objNavigator, this.m_objManager);
                                this.m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objBgForPrevPage.RunWorkerAsync(viewLoadThreadParams);
                                this.m_objSysWaitProgressView.ShowDialog();
                                break;
                        }
                        // Computes the unallocated region for the same page range once records
                        // have been loaded.
                        this.GetUnAllocatedRegionOfPage(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset + (ulong)dbPageSize);
                        break;
                    // A journal node shows the page at the start offset chosen at the top of the
                    // method. Only ReaderBase mode loads the page's records and unallocated region
                    // here; in the other modes this case shows bytes and page info only.
                    case Enumerators.NodeTypes.JOURNAL:
                        this.hexView1.sysHexViewer1.RemoveHighlightPosition();
                        this.hexView1.sysHexViewer1.HexViewOfNode((long)this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, dbPageSize, STREAM_POSITION.POSITION_CURRENT, strFileName);
                        this.hexView1.propertyGrid1.SelectedObject = this.m_objPageInfo;
                        this.hexView1.propertyGrid1.Update();
                        this.m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages = statusInfo.m_objDataBaseInfo.No_Of_Pages;
                        switch (storageModeEnum)
                        {
                            case Enumerators.StorageMode.ReaderBase:
                                int journalPageNo = (int)(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset / (ulong)dbPageSize) + 1;
                                HexViewLoadThreadParams journalThreadParams = new HexViewLoadThreadParams();
                                journalThreadParams.m_objDatabaseTable = this.m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                                journalThreadParams.m_iPageNo = journalPageNo;
                                if (journalThreadParams.m_objDatabaseTable == null)
                                {
                                    // Unlike the database-node case, the tables are fetched by the
                                    // node's DataBaseID rather than its NodeId. The same type
                                    // match then decides whether the found table is kept.
                                    DataSet journalTables = this.m_objManager.GetTables(this.m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_objIDInfo.DataBaseID);
                                    journalThreadParams.m_objDatabaseTable = this.m_objManager.getTableObjectFromPageNo(journalThreadParams.m_iPageNo, journalTables);
                                    if (journalThreadParams.m_objDatabaseTable != null)
                                    {
                                        if (this.m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                        {
                                            if (journalThreadParams.m_objDatabaseTable.m_objTableType != SQLiteReader.DatabaseTable.DatabaseTableTypes.SQLITE)
                                                journalThreadParams.m_objDatabaseTable = null;
                                        }
                                        else if (journalThreadParams.m_objDatabaseTable.m_objTableType != SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                            journalThreadParams.m_objDatabaseTable = null;
                                    }
                                }
                                this.m_objSysWaitProgressView = new SysWaitProgressView(this.m_objViewDTO, this.m_objNavigator, this.m_objManager);
                                this.m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                this.m_objBgForPrevPage.RunWorkerAsync(journalThreadParams);
                                this.m_objSysWaitProgressView.ShowDialog();
                                // Here the unallocated region is computed inside the ReaderBase
                                // case, after the wait dialog closes, so other modes skip it.
                                this.GetUnAllocatedRegionOfPage(this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset, this.m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intStartOffset + (ulong)dbPageSize);
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // Reached for every node type except the SQLite page-1 early return, which updates
                // the navigator itself.
                this.m_objManager.SetPageNoIntoNavigator(this.m_objPageInfo.PAGE_N0);
            }
            catch (System.Exception ex)
            {
                // Logged and not rethrown, so the UI keeps any flags, offsets or page info already
                // set.
                LogClass.Instance.LogError(nameof(SysTabView), nameof(LoadHexView), ex);
            }
        }
        /// <summary>
        /// Switches to the tabular tab. It disables the tabular export buttons, clears the record
        /// view, sets the tabular flags, and loads records into the grid for table nodes only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TabularTabItem_Click(object sender, EventArgs e)
        {
            btnExportTabulerCSV.Enabled = false;
            btnExportTabulerPDF.Enabled = false;
          DataSet recordsDataSet = null;
            try
            {
                if (this.OnSelectedTab != null)
                    this.OnSelectedTab((int)Enumerators.TabNames.TabularTab);
                // The record view is cleared before the node-type check, so non-table nodes are
                // left with an empty view.
                this.m_objManager.ClearRecordView();
                if (!m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled)
                {
                    btnExportTabulerCSV.Enabled = false;
                    btnExportTabulerPDF.Enabled = false;
                }
                this.m_objViewDTO.m_objSysTabViewDTO.IsHexTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsDeletedTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsPropertyTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsSecuredDelTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsTabularTabSelected = true;
                this.m_objViewDTO.m_objSysTabViewDTO.IsSearchTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.TabularTab;
                this.m_objManager.SetRecordViewPanel(false);
                // Non-table nodes stop here with the tab flags set but no records loaded and the
                // grid's visibility unchanged.
                if (this.m_objViewDTO.m_objSysTreeViewDTO.m_NodeType != Enumerators.NodeTypes.TABLENODE)
                    return;
                sysDotNetBarDataGridView1.Visible = true;
             Enumerators.StorageMode mode = (Enumerators.StorageMode)System.Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                switch (mode)
                {
                    case Enumerators.StorageMode.DataBase:
                    case Enumerators.StorageMode.Dataset:
                      // In DataBase and Dataset modes the records arrive as a DataSet that is
                      // handed back to the manager for the tabular grid.
                      recordsDataSet = this.m_objManager.GetRecords(m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID, m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo, m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType);
                        this.m_objManager.setDataSetForTabulerView(recordsDataSet);
                        break;
                    case Enumerators.StorageMode.ReaderBase:
                        // m_RecordContext is set before GetRecords so the Tabuler value is already
                        // in place when the manager reads the table from the file.
                        this.m_objManager.m_RecordContext = Enumerators.RecordContext.Tabuler;
                        this.m_objManager.GetRecords(this.m_objViewDTO.m_objSysTreeViewDTO.m_objTable, this.m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError(nameof(SysTabView), nameof(TabularTabItem_Click), ex);
            }
        }
        /// <summary>
        /// The tab click and the background worker below share one implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeletedTabItem_Click(object sender, EventArgs e)
        {
            DeletedTabItemClick();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // DeletedTabItemClick catches and logs its own exceptions, so this catch only sees
                // failures that escape it.
                DeletedTabItemClick();
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError(nameof(SysTabView), nameof(objBackgroundWorker_DoWork), ex);
            }
        }

        /// <summary>
        /// Switches to the deleted-records tab. It loads data only when the current node differs
        /// from m_strlastLoadNodeId. Database and deleted nodes set the root node id and name and
        /// call GetTables synchronously. Table nodes run objBWTableDeletedRecords_DoWork on a new
        /// worker behind a modal wait dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeletedTabItemClick()
        {
            try
            {
                if (this.OnSelectedTab != null)
                    this.OnSelectedTab((int)Enumerators.TabNames.DeletedTab);
                // The record view is cleared on every switch, even when the node was already
                // loaded and the method returns early.
                this.m_objManager.ClearRecordView();
                if (m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled)
                {
                    btnExportDeletePDF.Enabled = false;
                    btnExportDeleteCSV.Enabled = false;
                }
                else
                {
                    btnExportDeletePDF.Enabled = false;
                    btnExportDeleteCSV.Enabled = false;
                }
                this.m_objViewDTO.m_objSysTabViewDTO.IsHexTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsDeletedTabSelected = true;
                this.m_objViewDTO.m_objSysTabViewDTO.IsPropertyTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsSecuredDelTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsTabularTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.IsSearchTabSelected = false;
                this.m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.DeletedTab;
                this.m_objManager.SetRecordViewPanel(false);
                
                switch (this.m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                {
                    case Enumerators.NodeTypes.DATABASENODE:
                    // Skips reloading when this node was the last one loaded. m_strlastLoadNodeId
                    // is shared by all three node types, so moving to any other node and back
                    // triggers a fresh load. Because both sides can be null, a null node id
                    // matches a null last id and returns.
                    if (this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId == this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID)
                        return   ;
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strRootNodeID = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strRootNodeName = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName;
                        this.GetTables();
                        // The last-loaded id is written only after GetTables returns, so if
                        // GetTables throws, the id stays unchanged and the next click tries again.
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                        break;
                    case Enumerators.NodeTypes.TABLENODE:
                    // Same rule as the database case: selecting the last-loaded table again does
                    // nothing.
                    if (this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId == this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID)
                        return;
                        // A new worker is created on each load. Both handlers are attached before
                        // RunWorkerAsync so the completion event cannot be missed.
                        BackgroundWorker backgroundWorker = new BackgroundWorker();
                        backgroundWorker.DoWork += new DoWorkEventHandler(this.objBWTableDeletedRecords_DoWork);
                        backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.objBWTableDeletedRecords_RunWorkerCompleted);
                        backgroundWorker.RunWorkerAsync();
                        // The dialog field is assigned after the worker starts. The completion
                        // handler reads this field, checks it for null, and closes it, which ends
                        // the ShowDialog call below.
                        this.m_objSysWaitProgressView = new SysWaitProgressView(this.m_objViewDTO, this.m_objNavigator, this.m_objManager);
                        this.m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                        this.m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                        this.m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                        this.m_objSysWaitProgressView.ShowDialog();
                        // Recorded only after the dialog closes, so a repeat click during the load
                        // does not see this node as loaded yet.
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                        break;
                    case Enumerators.NodeTypes.DELETED:
                        // Unlike the other two cases, a null last id never counts as a match here,
                        // so a deleted node with a null id still loads.
                        if (this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId != null && this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId == this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID)
                            return;
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strRootNodeID = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strRootNodeName = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName;
                        // Loading goes through the same GetTables call as database nodes, with the
                        // deleted node set as root.
                        this.GetTables();
                        this.m_objViewDTO.m_objSysTreeListViewDTO.m_strlastLoadNodeId = this.m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError(nameof(SysTabView), nameof(DeletedTabItemClick), ex);
            }
        }
        /// <summary>
        /// Completion handler for the deleted-records worker. It sets IsStopWorking and closes the
        /// wait dialog, which returns control from ShowDialog in DeletedTabItemClick. With no
        /// dialog assigned, it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBWTableDeletedRecords_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_objSysWaitProgressView == null)
                return;
            m_objSysWaitProgressView.IsStopWorking = true;
            m_objSysWaitProgressView.Close();
        }
    }
}
