/*
 * Handles moving the hex tab page by page through the file of the selected node, plus loading
 * deleted records in the background and switching to the secure-delete tab. The previous and next
 * handlers each work out a byte offset. For a table node it comes from m_CurrentTablePageList and
 * m_iCurrentTablePageIndex; otherwise it comes from m_intPrevOffset. Each handler then stores the
 * new offset and page number in the view DTO, fills m_objPageInfo for the property grid and
 * redraws the hex viewer. Next it gathers that page's records, either directly or through
 * m_objBgForPrevPage while a modal wait dialog blocks the handler. That worker's completion
 * handler closes the dialog, which lets the navigation handler go on to the unallocated region and
 * the navigator's page number. The previous and next buttons are switched off as either end is
 * reached.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using HexViewer;
using SQLiteReader;
using Forensic.FileCommon;
using FileItems;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;

namespace SQLiteForensicExplorer
{
    /// <summary>
    /// Tab View having different tab as property base reference to the selected node.
    /// </summary>
    public partial class SysTabView : UserControl
    {
        #region Private Methods

        #region objBWTableDeletedRecords_DoWork
        /// <summary>
        /// Runs as a background worker's DoWork. It copies the selected node's database ID, node
        /// ID, name and type from the tree view DTO into the tree list view DTO, then fetches
        /// deleted records in the way the storage mode asks for. Exceptions are logged and not
        /// rethrown, so a failed fetch ends the worker normally and leaves the manager's data set
        /// as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBWTableDeletedRecords_DoWork(object sender, DoWorkEventArgs e)
        {
            DataSet objDataSet = null;
            try
            {
                // The tree list view DTO is made to describe the same node as the tree view DTO
                // before the fetch, so both views refer to one database and node.
                m_objViewDTO.m_objSysTreeListViewDTO.m_strRootNodeID = m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo.DataBaseID;
                m_objViewDTO.m_objSysTreeListViewDTO.m_strNodeID = m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                m_objViewDTO.m_objSysTreeListViewDTO.m_strNodeName = m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName;
                m_objViewDTO.m_objSysTreeListViewDTO.m_DataBaseType = m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType;


                // Enum.Parse throws when the StorageMode string is not a member name; the catch
                // below then logs it and nothing is fetched.
                Enumerators.StorageMode objStorageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);

                // Any mode other than these three leaves objDataSet null, so SetDataSet is
                // skipped.
                switch (objStorageMode)
                {
                    case Enumerators.StorageMode.DataBase:
                    case Enumerators.StorageMode.Dataset:
                        objDataSet = m_objManager.GetDeletedRecords(m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID, m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo.DataBaseID, m_objViewDTO.m_objSysTreeListViewDTO.m_DataBaseType);
                        break;
                    case Enumerators.StorageMode.ReaderBase:
                            // The record context on the shared manager is set to Delete before the
                            // reader-based fetch, and it stays set after this call returns.
                            m_objManager.m_RecordContext = Enumerators.RecordContext.Delete;
                            objDataSet = m_objManager.GetDeletedRecords(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.objTable, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                        break;
                }
                if (objDataSet != null)
                {
                    m_objManager.SetDataSet(objDataSet);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBWTableDeletedRecords_DoWork", ex);
            }
        }
        #endregion

        #region SecureDeleteTabItem_Click
        /// <summary>
        /// Raises OnSelectedTab first, then clears every tab flag except the secured-delete one, so
        /// exactly one Is…Selected flag is true afterwards and SelectedTabName matches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SecureDeleteTabItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnSelectedTab != null)
                {
                    OnSelectedTab((int)Enumerators.TabNames.SecuredDeleteTab);
                }
                m_objViewDTO.m_objSysTabViewDTO.IsHexTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsDeletedTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsPropertyTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsSecuredDelTabSelected = true;
                m_objViewDTO.m_objSysTabViewDTO.IsTabularTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.IsSearchTabSelected = false;
                m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.SecuredDeleteTab;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "SecureDeleteTabItem_Click", ex);
            }
        }
        #endregion
        #region PageNaviagatorHexView_OnLoadPrevView-CheckToAdjustOffets
        /// <summary>
        /// Moves the hex view back one page. For a table node it steps back through the table's own
        /// page list. For a journal node it steps back one page plus 8 bytes, and for other nodes
        /// one page. It then redraws the hex viewer, loads the records on that page and refreshes
        /// the navigator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageNaviagatorHexView_OnLoadPrevView(PageNextInfo p_objNextView)
        {
            UInt64 offset = 0;
            // Going back always leaves a page after the current one, so Next is turned on before
            // any early return.
            PageNaviagatorHexView.btnNext.Enabled = true;
            try
            {
                if (p_objNextView.SelectedNodeType == Enumerators.NodeTypes.TABLENODE)
                {
                    // Index 0 is the first entry of the table's page list; there is nothing
                    // earlier, so Previous is disabled and nothing is redrawn.
                    if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex != 0)
                    {
                        int iPageNo;
                        // The index is decremented before the lookup, so it already points at the
                        // page being shown. Page numbers start at 1, so page 3 with a 4096-byte
                        // page size gives offset (3-1)*4096 = 8192.
                        iPageNo = getTableDataPageNo(--m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                        offset = (UInt64)(iPageNo - 1) * (UInt64)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        // Previous is disabled once the first page in the table's list is shown.
                        int intFirstTablePageNo = (int)m_CurrentTablePageList[0];
                        if (iPageNo == intFirstTablePageNo)
                        {
                            PageNaviagatorHexView.btnPrevious.Enabled = false;
                        }
                    }
                    else
                    {
                        PageNaviagatorHexView.btnPrevious.Enabled = false;
                        return;
                    }
                }
                else
                {
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        // When the offset is 516 or 0, it is kept as is. Any other offset steps
                        // back by page size plus 8; with 4096-byte pages, 8724 becomes 8724 - 4104
                        // = 4620, and 4620 becomes 516.
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset != 516 && m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset != 0)//while dealing with wal journal file.
                        {
                            offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset - ((UInt64)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize + 8);
                        }
                        else
                        {
                            offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset;
                        }
                    }
                    else
                    {
                        // Outside journals a step back is one page, so 8192 with 4096-byte pages
                        // becomes 4096. An offset of 0 stays 0.
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset != 0)
                        {
                            offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset - ((UInt64)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                        }
                        else
                        {
                            offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset;
                        }
                    }
                    // Offset is unsigned, so offset <= 0 only means it equals 0. Previous is
                    // disabled at the start of the file or at any offset up to 516.
                    if (offset <= 0 || m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset == 0 || offset <= 516)
                    {
                        PageNaviagatorHexView.btnPrevious.Enabled = false;
                    }
                }
                int intPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                // A table node needs a non-zero offset. For a database node the test always passes
                // because offset is unsigned. A journal node needs at least 516. Any other node
                // type goes to the else branch and only disables Previous.
                if ((p_objNextView.SelectedNodeType == Enumerators.NodeTypes.TABLENODE && offset > 0) || ((p_objNextView.SelectedNodeType == Enumerators.NodeTypes.DATABASENODE && offset >= 0) || (p_objNextView.SelectedNodeType == Enumerators.NodeTypes.JOURNAL && offset >= 516)))
                {
                    m_objPageInfo.PAGE_N0 = CalculatePageNo(offset, intPageSize).ToString();
                    m_objPageInfo.PAGE_SIZE = intPageSize.ToString();
                    m_objPageInfo.PAGE_STARTOFFEST = offset.ToString();
                    m_objPageInfo.PAGE_ENDOFFSET = (offset + (UInt64)intPageSize).ToString();
                    // The new offset is stored as the starting point for the next previous or next
                    // step.
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = offset;
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(offset, intPageSize);
                    // Highlights from the page shown before are removed before the viewer reloads
                    // pageSize bytes from the new offset of the node's file.
                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                    hexView1.sysHexViewer1.HexViewOfNode((long)offset, intPageSize, STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                    hexView1.propertyGrid1.Update();
                    // The offset dictionary is emptied before this page's records are gathered.
                    m_objDicOffestList.Clear();
                    Enumerators.StorageMode objStorageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                    switch (objStorageMode)
                    {
                        case Enumerators.StorageMode.DataBase:
                        case Enumerators.StorageMode.Dataset:
                            GetRecordsInPage(offset, offset + (UInt64)intPageSize);
                            break;
                        case Enumerators.StorageMode.ReaderBase:
                            // The 1-based page number is derived from the offset: 8192 / 4096 + 1
                            // = 3, and a journal offset of 4620 gives 4620 / 4096 + 1 = 2.
                            int iPageNo = (int)((offset / (UInt64)intPageSize) + 1);
                            DatabaseTable objTable = m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                            // With no table on the tree view DTO, the table that owns the page is
                            // looked up. It is kept only if its type matches the database type:
                            // SQLITE for an SQLite database, JOURNAL otherwise. Failing that, a
                            // null table is passed to the worker.
                            if (objTable == null)
                            {
                                DataSet objTables = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_objIDInfo.DataBaseID);
                                objTable = m_objManager.getTableObjectFromPageNo(iPageNo, objTables);
                                if (objTable != null)
                                {
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                                    {
                                        if (objTable.m_objTableType != DatabaseTable.DatabaseTableTypes.SQLITE)
                                        {
                                            objTable = null;
                                        }
                                    }
                                    else
                                    {
                                        if (objTable.m_objTableType != DatabaseTable.DatabaseTableTypes.JOURNAL)
                                        {
                                            objTable = null;
                                        }
                                    }
                                }
                            }
                            HexViewLoadThreadParams objLoadThreadParams = new HexViewLoadThreadParams();
                            objLoadThreadParams.m_objDatabaseTable = objTable;
                            objLoadThreadParams.m_iPageNo = iPageNo;
                            // A new wait dialog is created for each load. The worker and its
                            // completion handler read this field, so it has to be assigned before
                            // RunWorkerAsync is called.
                            m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                            m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                            m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                            m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                            // The worker starts before ShowDialog blocks this handler. The
                            // completion handler closes the dialog, ShowDialog returns, and the
                            // dialog is disposed here.
                            m_objBgForPrevPage.RunWorkerAsync(objLoadThreadParams);
                            m_objSysWaitProgressView.ShowDialog();
                            m_objSysWaitProgressView.Dispose();
                            break;
                    }
                    // The unallocated region is computed for every storage mode, over the same
                    // byte range that is shown in the hex view.
                    GetUnAllocatedRegionOfPage(offset, offset + (UInt64)intPageSize);
                    m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);
                }
                else
                {
                    // Nodes whose offset fails the test above get no redraw; only Previous is
                    // turned off.
                    PageNaviagatorHexView.btnPrevious.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "PageNaviagatorHexView_OnLoadPrevView", ex);
            }
        }
        #endregion

        #region objBgForPrevPage_RunWorkerCompleted
        /// <summary>
        /// Sets IsStopWorking and closes the wait dialog; closing the dialog releases the
        /// ShowDialog call in the navigation handler. The null check covers a run with no dialog
        /// assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBgForPrevPage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_objSysWaitProgressView != null)
            {
                m_objSysWaitProgressView.IsStopWorking = true;
                m_objSysWaitProgressView.Close();
            }
        }
        #endregion

        #region objBgForPrevPage_DoWork
        /// <summary>
        /// Worker body for a page load. It reads the records of the given page and table through
        /// the presenter. It then raises OnHexViewOFPage with the resulting table and page number,
        /// and this runs on the worker's thread. Exceptions are logged and the worker still
        /// completes, so the wait dialog is still closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBgForPrevPage_DoWork(object sender, DoWorkEventArgs e)
        {
            HexViewLoadThreadParams objLoadThreadParams = null;
            try
            {
                objLoadThreadParams = (HexViewLoadThreadParams)e.Argument;
                System.Data.DataTable objDataTable = m_objSysTabViewPresenter.GetRecordsFromPage(objLoadThreadParams.m_objDatabaseTable,m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath, objLoadThreadParams.m_iPageNo);
                // The force-stop flag is checked only after the read has finished. A stopped load
                // still does the read but does not pass its records on.
                if (m_objSysWaitProgressView.IsForceStop == true)
                {
                    return;
                }
                if (OnHexViewOFPage != null)
                {
                    OnHexViewOFPage(objDataTable,objLoadThreadParams.m_iPageNo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgForPrevPage_DoWork", ex);
            }
        }
        #endregion

        #region PageNaviagatorHexView_OnLoadNextView-CheckToAdjustOffets
        /// <summary>
        /// Moves the hex view forward one page; it mirrors the previous handler. For a table node
        /// it advances through the page list. For a journal node it goes from 0 to 516 and then
        /// steps one page plus 8 bytes; for other nodes it steps one page. It redraws and loads
        /// records only while the offset stays inside the database size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageNaviagatorHexView_OnLoadNextView(PageNextInfo p_objNextView)
        {
            // Going forward always leaves a page before the current one, so Previous is turned on.
            PageNaviagatorHexView.btnPrevious.Enabled = true;
            UInt64 offset = 0;
            try
            {
                if (p_objNextView.SelectedNodeType == Enumerators.NodeTypes.TABLENODE)
                {
                    // The last index in the table's page list means there is no next page, so Next
                    // is disabled and nothing is redrawn.
                    if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex != (m_CurrentTablePageList.Count - 1))
                    {
                        int iPageNo;
                        // The index is incremented before the lookup, so it points at the page now
                        // being shown.
                        iPageNo = getTableDataPageNo(++m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                        offset = (UInt64)(iPageNo - 1) * (UInt64)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        int intLastTablePageNo = (int)m_CurrentTablePageList[m_CurrentTablePageList.Count - 1];
                        if (intLastTablePageNo == iPageNo)
                        {
                            PageNaviagatorHexView.btnNext.Enabled = false;
                        }
                    }
                    else
                    {
                        PageNaviagatorHexView.btnNext.Enabled = false;
                        return;
                    }
                }
                else
                {
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        // From offset 0 the first journal step goes straight to 516. Later steps
                        // add page size plus 8, so 516 with 4096-byte pages gives 4620, then 8724.
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset == 0)
                        {
                            offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset + 516;

                        }
                        else
                        {
                            offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset + (UInt64)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize + 8;
                        }
                    }
                    else
                    {
                        offset = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset + (UInt64)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        // Next is disabled when the journal offset equals database size minus page
                        // size minus 4. A size of 12824 with 4096-byte pages stops at 8724.
                        if ((long)offset == (long)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize - 4)
                        {
                            PageNaviagatorHexView.btnNext.Enabled = false;
                        }
                    }
                    else
                    {
                        // The last full page starts at database size minus page size, e.g. 12288
                        // for a 16384-byte file with 4096-byte pages. Only an exact match disables
                        // Next here; other overruns are caught by the bounds test below.
                        if ((long)offset == (long)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize - m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize)
                        {
                            PageNaviagatorHexView.btnNext.Enabled = false;
                        }
                    }
                }

                int intPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                // The offset must be non-zero and below the database size. Otherwise
                // m_intPrevOffset is left unchanged and only Next is disabled.
                if (offset < m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize && offset > 0)
                {
                    // The offset is stored before the redraw, so the next previous or next step
                    // starts from it.
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = offset;
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(offset, intPageSize);
                    m_objPageInfo.PAGE_N0 = CalculatePageNo(offset, intPageSize).ToString();
                    m_objPageInfo.PAGE_SIZE = intPageSize.ToString();
                    m_objPageInfo.PAGE_STARTOFFEST = offset.ToString();
                    m_objPageInfo.PAGE_ENDOFFSET = (offset + (UInt64)intPageSize).ToString();
                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                    hexView1.sysHexViewer1.HexViewOfNode((long)offset, intPageSize, STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                    hexView1.propertyGrid1.Update();
                    m_objDicOffestList.Clear();
                    Enumerators.StorageMode objStorageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                    switch (objStorageMode)
                    {
                        case Enumerators.StorageMode.DataBase:
                        case Enumerators.StorageMode.Dataset:
                            GetRecordsInPage(offset, offset + (UInt64)intPageSize);
                            break;
                        case Enumerators.StorageMode.ReaderBase:
                            int iPageNo = (int)((offset / (UInt64)intPageSize) + 1);
                            DatabaseTable objTable = m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                            if (objTable == null)
                            {
                                // Here the tables are looked up by the current node's NodeId; the
                                // previous handler uses the node's database ID.
                                DataSet objTables = m_objManager.GetTables(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeId);
                                objTable = m_objManager.getTableObjectFromPageNo(iPageNo, objTables);
                                if (objTable != null)
                                {
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                                    {
                                        if (objTable.m_objTableType != DatabaseTable.DatabaseTableTypes.SQLITE)
                                        {
                                            objTable = null;
                                        }
                                    }
                                    else
                                    {
                                        if (objTable.m_objTableType != DatabaseTable.DatabaseTableTypes.JOURNAL)
                                        {
                                            objTable = null;
                                        }
                                    }
                                }
                            }
                            HexViewLoadThreadParams objLoadThreadParams = new HexViewLoadThreadParams();
                            objLoadThreadParams.m_objDatabaseTable = objTable;
                            objLoadThreadParams.m_iPageNo = iPageNo;
                            m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                            m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                            m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                            m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                            // Same pattern as the previous handler: the worker runs while the
                            // modal wait dialog blocks here, until the completion handler closes
                            // it.
                            m_objBgForPrevPage.RunWorkerAsync(objLoadThreadParams);
                            m_objSysWaitProgressView.ShowDialog();
                            m_objSysWaitProgressView.Dispose();
                            // The next-records button is turned back on only after a reader-based
                            // page load.
                            btnNextRecords.Enabled = true;
                            break;
                    }
                    // As in the previous handler, the unallocated region and navigator page number
                    // are refreshed for every storage mode once the records are in.
                    GetUnAllocatedRegionOfPage(offset, offset + (UInt64)intPageSize);
                    m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);
                }
                else
                {
                    PageNaviagatorHexView.btnNext.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "PageNaviagatorHexView_OnLoadNextView", ex);
            }
        }
        #endregion
        #endregion
    }
}
