/*
 * Pages through a database file in the hex viewer and marks the records found on the page being
 * shown. The navigator handlers turn a page choice into a byte offset, store it as the hex view's
 * previous offset, fill the page-info grid, load that many bytes from the node's file and then
 * call the highlighting step. Highlighting depends on the storage mode parsed from
 * MessageClass.StorageMode: a direct offset-range query in DataBase or Dataset mode, or a
 * background load behind a modal wait dialog in ReaderBase mode. A background worker steps
 * backwards one page at a time until the filter returns records. Record-by-record selection walks
 * a position through an offset-keyed dictionary and moves to the next or previous page when the
 * position leaves it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using System.Data;
using SQLiteForensicExplorer.Common;
using Forensic.FileCommon;
using FileTypeIdentifier;
using FileItems;
using SQLiteReader;
using Microsoft.Win32;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using HexViewer;
using CommonUtility;

namespace SQLiteForensicExplorer
{
    /// <summary>
    /// Description : Tab View For Displaying Data
    /// </summary>
    public partial class SysTabView : UserControl
    {
        #region Methods

        #region BackGround Worker

        /// <summary>
        /// Completion handler for the backward-reading worker: it flags the wait dialog as stopped
        /// and then closes it, which releases the modal ShowDialog call that was waiting on the
        /// worker; any failure is logged rather than thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void objWorkerForReadprevData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The dialog field can be null when no wait dialog has been created yet, so the
                // close is skipped in that case.
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForReadprevData_RunWorkerCompleted", ex);
            }
        }

        /// <summary>
        /// Steps back one page per pass, reading each page's records, and stops at the first page
        /// whose filtered record set is not empty. It also stops when the wait dialog reports a
        /// forced stop or when the Previous button has been disabled because the start was reached.
        /// The argument must be a ReadHexThreadParams, because the cast fails for any other type
        /// and the exception only reaches the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void objWorkerForReadprevData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ulong l_iOffset = 0;
                Dictionary <ulong ,RecordLengInfo> l_objFilteredList = new Dictionary<ulong, RecordLengInfo> ();

                ReadHexThreadParams l_objReadHexThreadParams = (ReadHexThreadParams)e.Argument;

                // An empty result means the page just read held no matching records, so the loop
                // moves one more page back.
                while (l_objFilteredList.Count == 0)
                {
                    // Disabling Previous further down ends the loop on the next check, but the
                    // page chosen in that same pass is still read first.
                    if (m_objSysWaitProgressView.IsForceStop || !PageNaviagatorHexView.btnPrevious.Enabled)
                    {
                        break;
                    }

                    int l_iPageNo;

                    // Table nodes move through the table's own page list by index, while other
                    // nodes move by raw byte offset.
                    if (l_objReadHexThreadParams.objPageNextInfo.SelectedNodeType == SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE)
                    {
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex != 0)
                        {
                            // The index is decremented before the lookup, and the result is a
                            // 1-based page number. For example, page 5 with a page size of 4096
                            // gives (5 - 1) * 4096 = 16384.
                            l_iPageNo = getTableDataPageNo(--m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);

                            l_iOffset = (ulong)((long)(l_iPageNo - 1) * m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);

                            int l_iFirstTablePage = (int)m_CurrentTablePageList[0];

                            // Reaching the table's first listed page steps the index back up by
                            // one and disables Previous, so the loop stops after this page.
                            if (l_iPageNo == l_iFirstTablePage)
                            {
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex++;
                                EnabledPreviousButton(false);
                            }
                        }

                        else
                        {

                            // At index 0 there is nothing earlier, so the method returns without
                            // reading any page.
                            EnabledPreviousButton(false);
                            return;
                        }

                    }
                    else
                    {

                        if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                        {
                            // 516 is the offset the start-page handler uses for the first journal
                            // page, and 0 is the file start; neither can be stepped back from.
                            // Each journal step moves back a page size plus 8 bytes. With a page
                            // size of 4096, 8724 becomes 8724 - 4104 = 4620, and that value is
                            // stored as the new previous offset.
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset != 516UL && m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset != 0)
                            {
                                l_iOffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset - (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize - 8UL;
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = l_iOffset;

                            }
                            else
                            {
                                // At 516 or 0 the offset stays where it is.
                                l_iOffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset;
                            }
                        }
                        else
                        {
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset != 0)
                            {
                                // For a plain database, one page back is the previous offset minus
                                // one page size. For example, 12288 becomes 8192, and the stored
                                // offset is reduced to match.
                                l_iOffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset - (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset -= (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            }
                            else
                            {
                                l_iOffset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset;
                            }
                        }

                        // The offset is unsigned, so "<= 0" only matches 0. Reaching the file
                        // start, or the first journal page, disables Previous.
                        if (l_iOffset <= 0 || m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset == 0 ||
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset == 516UL)
                        {
                            EnabledPreviousButton(false);
                        }


                    }

                    int l_iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                    // Enum.Parse throws if the stored mode string is not a StorageMode name; the
                    // outer catch logs it and the pass ends.
                    Enumerators.StorageMode l_objCurrentMode =
                        (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode),
                        MessageClass.StorageMode);

                    switch (l_objCurrentMode)
                    {
                        case Enumerators.StorageMode.DataBase:
                        case Enumerators.StorageMode.Dataset:
                            {
                                // The range covers exactly one page: [offset, offset + page size).
                                GetRecordsInPage(l_iOffset, l_iOffset + (ulong)l_iPageSize);
                                break;
                            }
                        case Enumerators.StorageMode.ReaderBase:
                            {
                                // This converts the offset to a 1-based page number. For example,
                                // 8192 / 4096 + 1 = 3.
                                l_iPageNo = (int)(l_iOffset / (ulong)l_iPageSize + 1);
                                {
                                    DatabaseTable l_objCur_Table = m_objViewDTO.m_objSysTreeViewDTO.m_objTable;

                                    // Without a selected table, the owning table is looked up from
                                    // the page number among the node's tables. It is dropped when
                                    // its type does not match the tree's database type, so SQLite
                                    // views only use SQLite tables and other views only use
                                    // journal tables.
                                    if (l_objCur_Table == null)
                                    {

                                        DataSet l_objAllTables = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeId);
                                        l_objCur_Table = m_objManager.getTableObjectFromPageNo(l_iPageNo, l_objAllTables);

                                        if (l_objCur_Table != null)
                                        {
                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                                            {

                                                if (l_objCur_Table.m_objTableType != DatabaseTable.DatabaseTableTypes.SQLITE)
                                                    l_objCur_Table = null;

                                            }
                                            else
                                            {
                                                if (l_objCur_Table.m_objTableType != DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                    l_objCur_Table = null;
                                            }
                                        }

                                    }

                                    // The table passed here may be null when no matching table
                                    // owns the page.
                                    m_objSysTabViewPresenter.GetRecordsFromPage(l_objCur_Table,m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath,l_iPageNo);
                                }
                                break;
                            }
                    }

                    // The filter uses the table ID, ID info and record type from the worker
                    // argument, and its result decides whether the loop continues.
                    l_objFilteredList = GetSpecifiedRecords(l_objReadHexThreadParams.m_strTableID, l_objReadHexThreadParams.m_objIDInfo, l_objReadHexThreadParams.m_enumRecordType);
                }

               
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForReadprevData_DoWork", ex);
            }
        }
        #endregion

        #region Page Navigator Event Handler

        /// <summary>
        /// Handles a navigator page request. The argument is either a PageStates value (start,
        /// fixed page, end) or, in the default case, a zero-based page index that is multiplied by
        /// the page size. The resulting offset becomes the base for later Previous steps, and the
        /// page-info grid, the hex view and the highlights are all rebuilt from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PageNaviagatorHexView_OnLoadFirstPageView(int p_objFirstPageView)
        {

            ulong l_iFirstPageView = 0;
            int l_iSizeOfPage =  m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

            try
            {



                switch (p_objFirstPageView)
                {
                    case (int)Enumerators.PageStates.STARTPAGE:
                        {
                            if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType == Enumerators.NodeTypes.TABLENODE)
                            {
                                // For a table node the start is the first page in the table's page
                                // list, not the start of the file.
                                int l_iFirstPage = (int)m_CurrentTablePageList[0];

                                if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                                {
                                    // A journal table start is shifted by the 516-byte base. For
                                    // example, first page 3 with a page size of 4096 gives 4096 *
                                    // 2 + 516 = 8708.
                                    l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * (l_iFirstPage-1)) + 516UL;
                                }
                                else
                                {
                                    l_iFirstPageView = (ulong)l_iSizeOfPage * (ulong)(l_iFirstPage - 1);
                                    // Resetting the index keeps the worker's backward stepping in
                                    // line with the first table page.
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex = 0;

                                }
                            }
                            else
                            {
                                if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                                {
                                    l_iFirstPageView = 516UL;
                                }
                                else
                                {
                                    l_iFirstPageView = 0;
                                }
                            }

                            // At the start, Next is enabled and Previous is disabled.
                            EnabledNextButton(true);
                            EnabledPreviousButton(false);
                          
                            break;
                        }

                    case (int)Enumerators.PageStates.PAGE1:
                        {
                            // PAGE1 to PAGE5 map to fixed offsets of N page sizes from the file
                            // start, whatever the node type.
                            l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                            break;
                        }
                    case (int)Enumerators.PageStates.PAGE2:
                        {
                            l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * 2);
                            break;
                        }
                    case (int)Enumerators.PageStates.PAGE3:
                        {
                            l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * 3);
                            break;
                        }
                    case (int)Enumerators.PageStates.PAGE4:
                        {
                            l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * 4);
                            break;
                        }
                    case (int)Enumerators.PageStates.PAGE5:
                        {
                            l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * 5);
                            break;
                        }

                    case (int)Enumerators.PageStates.ENDPGAE:
                        {

                            if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType == Enumerators.NodeTypes.TABLENODE)
                            {
                                if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                                {
                                    // A journal table has no end position here, so the request is
                                    // ignored and the view, buttons and navigator are left
                                    // unchanged.
                                    return;
                                }

                                // The end of a table is its last listed page. The index is set to
                                // the last entry so Previous steps back through the list from
                                // there.
                                int l_iLastPage = (int)m_CurrentTablePageList[m_CurrentTablePageList.Count - 1];
                                l_iFirstPageView = (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * (ulong)(l_iLastPage - 1);
                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex = m_CurrentTablePageList.Count - 1;
                            }
                            else
                            {
                                if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                                {
                                    // A journal's last page starts one page size plus 4 bytes
                                    // before the file size; a plain database's starts one page
                                    // size before it. For example, a size of 40960 with a page
                                    // size of 4096 gives 36864 for a plain database.
                                    l_iFirstPageView = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize - 4UL;
                                }
                                else
                                {
                                    l_iFirstPageView = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                }

                            }
                            // At the end, Previous is enabled and Next is disabled.
                            EnabledPreviousButton(true);
                            EnabledNextButton(false);
                            break;
                        }

                    default:
                        {
                            // Any other value is taken as a zero-based page index. For example, 7
                            // with a page size of 4096 gives 28672.
                            l_iFirstPageView = (ulong)(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize * p_objFirstPageView);
                            break;
                        }
                }

                // An unsigned value is never negative, so this block runs for every case that
                // reaches it.
                if (l_iFirstPageView >= (ulong)0)
                {
                    // Storing the offset here is what the backward worker and the previous-page
                    // logic step back from.
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = l_iFirstPageView;
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(l_iFirstPageView, l_iSizeOfPage);

                    m_objPageInfo.PAGE_N0 = CalculatePageNo(l_iFirstPageView, l_iSizeOfPage).ToString();
                    m_objPageInfo.PAGE_SIZE = l_iSizeOfPage.ToString();
                    m_objPageInfo.PAGE_STARTOFFEST = l_iFirstPageView.ToString();
                    // The end offset is exclusive. For example, a start of 8192 with a page size
                    // of 4096 shows 12288.
                    m_objPageInfo.PAGE_ENDOFFSET = (l_iFirstPageView + (ulong)l_iSizeOfPage).ToString();

                    // Old highlights are removed before the new bytes load, so marks from the
                    // previous page do not carry over.
                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                    hexView1.sysHexViewer1.HexViewOfNode((long)l_iFirstPageView, l_iSizeOfPage,
                        HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                    hexView1.propertyGrid1.Update();
                    // The offset dictionary is cleared so that highlighting rebuilds it from this
                    // page alone.
                    m_objDicOffestList.Clear();
                    GetHighliightedHex(l_iFirstPageView, l_iSizeOfPage);
                }
                // The navigator receives the page number text even when the block above did not
                // change it, such as on an early failure.
                m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "PageNaviagatorHexView_OnLoadFirstPageView", ex);
            }
        }

        /// <summary>
        /// Highlights the records of the given page in the hex view
        /// </summary>
        /// <param name="StartOffset"></param>
        /// <param name="PageSize"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GetHighliightedHex(ulong StartOffset, int PageSize)
        {
            // In DataBase or Dataset mode the page's records are queried and highlighted directly.
            // In ReaderBase mode the page is handed to a background worker behind a modal wait
            // dialog. In every mode, unallocated space in the page is marked afterwards.
            try
            {
                Enumerators.StorageMode l_objCurrentMode =
                    (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode),
                    MessageClass.StorageMode);

                switch (l_objCurrentMode)
                {
                    case Enumerators.StorageMode.DataBase:
                    case Enumerators.StorageMode.Dataset:
                        {
                            GetRecordsInPage(StartOffset, StartOffset + (ulong)PageSize);

                            break;
                        }
                    case Enumerators.StorageMode.ReaderBase:
                        {
                            // This is the 1-based page number. For example, a start of 0 gives
                            // page 1.
                            int l_iPageNo = (int)(StartOffset / (ulong)PageSize + 1);
                            if (l_iPageNo != 0)
                            {
                                DatabaseTable l_objCur_Table = m_objViewDTO.m_objSysTreeViewDTO.m_objTable;

                                if (l_objCur_Table == null)
                                {

                                    // Unlike the backward worker, this lookup takes the tables by
                                    // the node's database ID. A table found by page number is kept
                                    // only if its type matches the tree's database type.
                                    DataSet l_objAllTables = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.
                                        m_objIDInfo.DataBaseID);
                                    l_objCur_Table = m_objManager.getTableObjectFromPageNo(l_iPageNo, l_objAllTables);
                                    if (l_objCur_Table != null)
                                    {
                                        if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                                        {

                                            if (l_objCur_Table.m_objTableType != DatabaseTable.DatabaseTableTypes.SQLITE)
                                                l_objCur_Table = null;

                                        }
                                        else
                                        {
                                            if (l_objCur_Table.m_objTableType != DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                l_objCur_Table = null;
                                        }

                                    }
                                }


                                HexViewLoadThreadParams l_objReadHexViewThreadParams = new HexViewLoadThreadParams();
                                l_objReadHexViewThreadParams.m_objDatabaseTable = l_objCur_Table;
                                l_objReadHexViewThreadParams.m_iPageNo = l_iPageNo;

                                m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                // The worker has to start before ShowDialog, because ShowDialog
                                // blocks this thread until the dialog is closed.
                                m_objBgForPrevPage.RunWorkerAsync(l_objReadHexViewThreadParams);
                                // The call returns only once something closes the dialog, so the
                                // unallocated-region step below runs after the modal wait ends.
                                m_objSysWaitProgressView.ShowDialog();
                            }
                            break;
                        }
                }

                // Unallocated regions are marked over the same [start, start + size) range in
                // every storage mode.
                GetUnAllocatedRegionOfPage(StartOffset, StartOffset + (ulong)PageSize);
            }

            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "GetHighliightedHex", ex);
            }


        }

        /// <summary>
        /// Page Navigator Next Record Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnNextPage_Click(object sender, EventArgs e)
        {
            try
            {

                // Only the current node type is passed on; the next-page handler works out the
                // rest from shared view state.
                PageNextInfo l_objNextInfo = new PageNextInfo();
                l_objNextInfo.SelectedNodeType = m_objViewDTO.m_objSysTreeViewDTO.m_NodeType;
                PageNaviagatorHexView_OnLoadNextView(l_objNextInfo);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnNextPage_Click", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnPrevPage_Click(object sender, EventArgs e)
        {
            try
            {

                // Like the Next button, this passes only the node type to the previous-page
                // handler.
                PageNextInfo l_objNextInfo = new PageNextInfo();
                l_objNextInfo.SelectedNodeType = m_objViewDTO.m_objSysTreeViewDTO.m_NodeType;
                PageNaviagatorHexView_OnLoadPrevView(l_objNextInfo);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnPrevPage_Click", ex);
            }
        }




        /*   This section will handle the field properties depend on the type 
         *   of object currently selected
         */
        /// <summary>
        /// Updates the view to fill the property grid.
        /// </summary>
        /// <param name="p_objUpdateView"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_objManager_OnUpdateView(object p_objUpdateView)
        {
            try
            {

                // Shows whatever object the manager sends in the grid, so the grid's fields follow
                // that object's public properties.
                propertyGrid1.SelectedObject = p_objUpdateView;
                propertyGrid1.Update();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "m_objManager_OnUpdateView", ex);
            }

        }

        /// <summary>
        /// Create record from object
        /// </summary>
        /// <param name="p_objPropertyInfo"></param>
        /// <param name="p_objUpdateView"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Record CreateRecordFrmObject(PropertyInfo[] p_objPropertyInfo, object p_objUpdateView)
        {
            // Builds one column per property, holding the property's name and value. Each value is
            // cast to string, so a non-string value throws; the catch then returns the partly
            // filled record. A null value stays null.
            Record l_objRecord = null;
            try
            {
                l_objRecord = new Record();
                l_objRecord.m_ColumnList = new Column[p_objPropertyInfo.Length];

                for (int i = 0; i < p_objPropertyInfo.Length; i++)
                {
                    l_objRecord.m_ColumnList[i] = new Column();
                    l_objRecord.m_ColumnList[i].m_strColumnName = p_objPropertyInfo[i].Name;
                    // GetValue is called with no index arguments, so an indexed property throws
                    // here.
                    l_objRecord.m_ColumnList[i].m_strColumnValue = (string)p_objPropertyInfo[i].GetValue(p_objUpdateView, null);

                }


            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "CreateRecordFrmObject", ex);
            }
            return l_objRecord;
        }

        /// <summary>
        /// Export the Database or Property table properties
        /// </summary>
        /// <param name="p_objPropertyView"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExportPropertyView(object p_objPropertyView)
        {
            try
            {

                Enumerators.ExportType l_objType = m_objViewDTO.m_objExportViewDTO.m_objExportType;
                // The file name is a new GUID plus the export type's name in lower case. For
                // example, a type named Xml would be written as "<dest>\<guid>.xml".
                string l_strDestFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + Guid.NewGuid() + "." +
                    l_objType.ToString().ToLower();

                PropertyInfo[] l_objPropertyInfo = p_objPropertyView.GetType().GetProperties();

                Record l_objRecord;

                // Any object that is not a DataBaseInfo is cast to TableProperties; other types
                // throw and are logged, and nothing is written.
                if (p_objPropertyView.GetType() == typeof(DataBaseInfo))
                {
                    DataBaseInfo l_objDataBaseInfo = (DataBaseInfo)p_objPropertyView;

                    l_objRecord = CreateRecordFrmObject(l_objPropertyInfo, l_objDataBaseInfo);
                }
                else
                {
                    TableProperties l_objTableProperties = (TableProperties)p_objPropertyView;
                  
                    l_objRecord = CreateRecordFrmObject(l_objPropertyInfo, l_objTableProperties);
                }

                // The writer is set up, given the single record and committed, in that order.
                // Saving before it is set up or committing early would leave the export
                // incomplete.
                m_objManager.InitializeWriterObject(l_strDestFilePath, l_objType);

                m_objManager.SaveItem(l_objRecord, l_objType);

                m_objManager.CommitWriterObject();

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportPropertyView", ex);
            }
        }
        #endregion

        #region Method to Get the details

        /// <summary>
        /// Gets the dataset for the currently selected database
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GetTables()
        {
            // The tables of the database selected in the tree are fetched and handed to the
            // manager as its current data set.
            DataSet l_objDataSet = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo.DataBaseID);

            m_objManager.SetDataSet(l_objDataSet);
        }

        /// <summary>
        /// Gets the records in a page for the given tables in dataset
        /// </summary>
        /// <param name="p_iPageStartOffest">Starting Offset</param>
        /// <param name="p_iPageEndOffset">Ending Offset</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GetRecordsInPage(ulong p_iPageStartOffest, ulong p_iPageEndOffset)
        {
            // Clears the offset dictionary, asks the manager for records whose offsets fall in the
            // given range for the current ID and database type, and highlights each returned table
            // together with the zero-based page index.
            DataSet l_objRecords = null;

            int l_iDBIndex = 0;

            if (m_objDicOffestList != null)
            {
                m_objDicOffestList.Clear();
            }

            try
            {
                // This index is zero-based, unlike the 1-based page numbers in ReaderBase mode.
                // For example, 8192 / 4096 = 2.
                l_iDBIndex = (int)(p_iPageStartOffest / (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);

                l_objRecords = m_objManager.GetRecordsInPage(p_iPageStartOffest, p_iPageEndOffset, 
                                                              m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo, 
                                                              m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType);

                // A null result leaves the page without highlights, and the cleared dictionary
                // stays empty.
                if (l_objRecords != null)
                {
                    foreach (DataTable dtRecords in l_objRecords.Tables)
                    {
                        HighLightsRecordsFromPage(dtRecords, l_iDBIndex);
                    }



                }

              
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "GetRecordsInPage", ex);
            }

        }

        #endregion

        /// <summary>
        /// Moves the record selection one step back. A position of -1 means the selection starts
        /// after the last entry, so the first step lands on the last record. When
        /// ValidatePrevOffset reports that the move leaves the page, the previous page is loaded
        /// instead and, if Previous Records is still enabled, its click handler runs again with the
        /// position reset to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectPrevPosition(Dictionary <ulong ,RecordLengInfo > p_objList, ref int p_iPostion, string p_strIterator)
        {
            PageNextInfo l_objNextInfo = new PageNextInfo();

            if (p_iPostion == -1)
            {
                p_iPostion = p_objList.Count;
            }

            int l_iPage = -1;

            try
            {
                // ValidatePrevOffset may adjust the position by reference before the step below
                // uses it.
                bool l_isWithInPage = ValidatePrevOffset(ref p_iPostion, p_objList, p_strIterator);

                if (l_isWithInPage)
                {
                    p_iPostion = p_iPostion - 1;
                    // A position outside the dictionary gives null, and unboxing null throws; the
                    // catch logs this and the selection does not move.
                    KeyValuePair<ulong, RecordLengInfo> l_objElement = (KeyValuePair<ulong, RecordLengInfo>)
                                                                        getElementFromList(p_objList, p_iPostion);
                    // The key is a file offset, so dividing it by the page size gives its
                    // zero-based page.
                    l_iPage = (int)(l_objElement.Key / (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);

                    if (!l_isWithInPage)
                    {
                        PageNaviagatorHexView_OnLoadFirstPageView(l_iPage);
                    }

                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        // For a journal, the in-page position is measured from the 516-byte base.
                        // For example, a key of 5000 with a page size of 4096 gives 4484 % 4096 =
                        // 388.
                        hexView1.sysHexViewer1.SelectRecordPosition((long)((l_objElement.Key - 516UL) %
                            (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize), 1);
                    }
                    else
                    {
                        // For a plain database, the in-page position is the key modulo the page
                        // size. For example, 9000 % 4096 = 808.
                        hexView1.sysHexViewer1.SelectRecordPosition((long)(l_objElement.Key %
                           (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize), 1);
                    }

                }
                else
                {
                    switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                    {
                        case Enumerators.NodeTypes.DATABASENODE:
                            {
                                l_objNextInfo.SelectedNodeType = Enumerators.NodeTypes.DATABASENODE;
                                PageNaviagatorHexView_OnLoadPrevView(l_objNextInfo);
                                if (btnPrevRecords.Enabled)
                                {
                                    // Resetting the position to -1 makes the repeated click start
                                    // from the end of the new page's records.
                                    p_iPostion = -1;
                                    btnPrevRecords_Click(null, null);
                                }

                                break;
                            }

                        case Enumerators.NodeTypes.TABLENODE:
                            {
                                l_objNextInfo.SelectedNodeType = Enumerators.NodeTypes.TABLENODE;
                                PageNaviagatorHexView_OnLoadPrevView(l_objNextInfo);
                                if (btnPrevRecords.Enabled)
                                {
                                    p_iPostion = -1;
                                    btnPrevRecords_Click(null, null);
                                }
                                break;
                            }
                    }
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "SelectPrevPosition", ex);
            }
        }

        /// <summary>
        /// Returns the entry at the given zero-based position in the dictionary's enumeration
        /// order, boxed as an object, or null when the position is at or beyond the count. The walk
        /// is linear in the position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object getElementFromList(Dictionary <ulong ,RecordLengInfo > p_objList, int p_iPostion)
        {
            object l_objElement = null;

            int l_iCount = 0;

            try
            {
                foreach (KeyValuePair<ulong, RecordLengInfo> l_objRecord in p_objList)
                {
                    if (l_iCount == p_iPostion)
                    {
                        l_objElement = l_objRecord;

                        break;
                    }
                    ++l_iCount;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "getElementFromList", ex);
            }

            return l_objElement;

        }

        /// <summary>
        /// Moves the record selection one step forward. It selects the entry at the current
        /// position, shows its page details and then advances the position. When ValidateNextOffset
        /// reports that the move leaves the page, the list is emptied, the next page is loaded and,
        /// if Next Records is still enabled, its click handler runs again from position 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectNextPosition(Dictionary <ulong , RecordLengInfo> p_objList, ref int p_iPostion, string p_strIterator)
        {
            PageNextInfo l_objNextInfo = new PageNextInfo();

            int l_iPage = -1;

            try
            {
                bool l_isWithInPage = ValidateNextOffset(ref p_iPostion, p_objList, p_strIterator);

                if (l_isWithInPage)
                {

                    KeyValuePair<ulong, RecordLengInfo> l_objElement = (KeyValuePair<ulong, RecordLengInfo>)
                                                                       getElementFromList(p_objList, p_iPostion);
                    // This gives the page grid's details from the record's offset. For example, a
                    // key of 9000 with a page size of 4096 gives page 2, start 8192 and end 12288.
                    // The page number shown is zero-based here.
                    l_iPage = (int)(l_objElement.Key / (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                    ulong l_iCurrentPageOffset = (ulong)(l_iPage * m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                    ulong l_iNextPageOffset = l_iCurrentPageOffset + (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    m_objPageInfo.PAGE_N0 = l_iPage.ToString();
                    m_objPageInfo.PAGE_SIZE = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize.ToString();
                    m_objPageInfo.PAGE_STARTOFFEST = l_iCurrentPageOffset.ToString();
                    m_objPageInfo.PAGE_ENDOFFSET = l_iNextPageOffset.ToString();

                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                    hexView1.propertyGrid1.Update();

                    if (!l_isWithInPage)
                    {
                        PageNaviagatorHexView_OnLoadFirstPageView(l_iPage);

                        GetHighliightedHex(l_iCurrentPageOffset, m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                    }




                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        // The journal in-page position is measured after the 516-byte base, the
                        // same way as the backward selection measures it.
                        hexView1.sysHexViewer1.SelectRecordPosition((long)((l_objElement.Key - 516UL) %
                            (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize), 1);
                    }
                    else
                    {
                        hexView1.sysHexViewer1.SelectRecordPosition((long)(l_objElement.Key %
                           (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize), 1);
                    }
                    // The position advances after the selection, so it always points at the next
                    // record to pick.
                    p_iPostion = p_iPostion + 1;

                }
                else
                {
                    // The list is emptied before the next page loads, so only that page's records
                    // fill it.
                    p_objList.Clear();
                    switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                    {
                        case Enumerators.NodeTypes.DATABASENODE:
                            {
                                l_objNextInfo.SelectedNodeType = Enumerators.NodeTypes.DATABASENODE;
                                PageNaviagatorHexView_OnLoadNextView(l_objNextInfo);
                                if (btnNextRecords.Enabled)
                                {
                                    // The position restarts at 0 so that the repeated click
                                    // selects the first record of the newly loaded page.
                                    p_iPostion = 0;
                                    btnNextRecords_Click(null, null);
                                }
                                break;
                            }

                        case Enumerators.NodeTypes.TABLENODE:
                            {
                                l_objNextInfo.SelectedNodeType = Enumerators.NodeTypes.TABLENODE;
                                PageNaviagatorHexView_OnLoadNextView(l_objNextInfo);
                                if (btnNextRecords.Enabled)
                                {
                                    p_iPostion = 0;
                                    btnNextRecords_Click(null, null);
                                }
                                break;
                            }
                    }
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "SelectNextPosition", ex);
            }
        }
        #endregion


    }
}
