/*
 * Handles the previous-records button. The selected menu item (NORMAL, DELETED, SECURRED or
 * UNALLOCATED) and the kind of tree node chosen decide whether the view steps backward through
 * record offsets or shows a page in the hex viewer. When records of the chosen type are already
 * loaded, the handler only passes them to SelectPrevPosition with that type's position field. When
 * none are loaded, it runs a BackgroundWorker behind a modal wait view, reads the records again,
 * and tries other record types if the set is still empty. It then works out the page holding the
 * first record and refreshes the hex view, property grid, highlights, unallocated region and
 * navigator page number. Exceptions are logged and not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Linq;
using SQLiteForensicExplorer.Properties;
using HexViewer;
using System.Runtime.CompilerServices;
using SQLiteReader;
using static SQLiteReader.DatabaseTable;
using SQLiteForensicExplorer.Common;
using Logger;
using ISearch;
using SQLiteForensicExplorer.View;
using FileItems;
using DevComponents.DotNetBar;
using static SQLiteForensicExplorer.Common.Enumerators;
using System.Drawing;
using ULONG = System.UInt64;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        /// <summary>
        /// btnPrevRecords_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrevRecords_Click(object sender, EventArgs e)
        {
            // The button images and the next button's enabled state change before any record
            // lookup. They stay changed even when the lookup below finds nothing or throws.
            btnPrevRecords.Image = Resources.RECORD_PREV_2;
            btnNextRecords.Image = Resources.RECORD_NEXT_1;
            btnNextRecords.Enabled = true;
            // Record dictionaries map a ULONG file offset to its RecordLengInfo. When records had
            // to be loaded, the first offset the dictionary yields picks the page that is shown.
            Dictionary<ULONG, RecordLengInfo> dicRecords = null;
            IDInfo objIDInfo = null;
            string strTableID = null;

            try
            {
                // IDInfo and the node ID come from the tree view DTO's current selection. Only the
                // table-node branches pass strTableID to GetSpecifiedRecords; the database and
                // journal branches pass null.
                objIDInfo = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_objIDInfo;
                strTableID = m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;


                // A new worker is built on every click but is started only in branches where no
                // records of the selected type were found. RunWorkerAsync hands its
                // ReadHexThreadParams argument to the DoWork handler.
                BackgroundWorker objWorkerForReadprevData = new BackgroundWorker();
                objWorkerForReadprevData.DoWork += new DoWorkEventHandler(objWorkerForReadprevData_DoWork);
                objWorkerForReadprevData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objWorkerForReadprevData_RunWorkerCompleted);

                // The string form of the selected menu item picks the record type. A value that
                // matches none of the four cases leaves the method with only the button changes
                // made.
                switch (objSelectedMenuItem.ToString())
                {
                    case "NORMAL":
                        // Within NORMAL, the node type sets the scope. TABLENODE queries with the
                        // table ID, while DATABASENODE and JOURNAL share one block that queries
                        // with null. Any other node type reaches the break and nothing further
                        // happens.
                        switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                        {
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE:
                                {

                                    // Looks up active records for this table only. If some are
                                    // already present, the loading block is skipped and the case
                                    // ends by calling SelectPrevPosition directly.
                                    dicRecords = GetSpecifiedRecords(strTableID, objIDInfo, RECORD_TYPE.ACTIVE);

                                    // An empty result means no active records are loaded for this
                                    // table yet, so the worker is started before the view tries to
                                    // step backwards.
                                    if (dicRecords.Count == 0)
                                    {
                                        // The node type, IDInfo, record type and table ID are
                                        // packed into ReadHexThreadParams, which becomes the
                                        // worker's argument.
                                        PageNextInfo objPageNextInfo = new PageNextInfo();
                                        objPageNextInfo.SelectedNodeType = SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE;

                                        SQLiteForensicExplorer.Common.ReadHexThreadParams objReadThreadParams = new SQLiteForensicExplorer.Common.ReadHexThreadParams();
                                        objReadThreadParams.m_objIDInfo = objIDInfo;
                                        objReadThreadParams.objPageNextInfo = objPageNextInfo;
                                        objReadThreadParams.m_enumRecordType = RECORD_TYPE.ACTIVE;
                                        objReadThreadParams.m_strTableID = strTableID;
                                        // A new wait view is created each time. Its title, header
                                        // and message all use the same localized MESSAGE_LOADING
                                        // string.
                                        m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);

                                        // The worker must start before ShowDialog because
                                        // ShowDialog blocks this handler until the wait view
                                        // closes. Only after that does the second lookup below
                                        // run.
                                        objWorkerForReadprevData.RunWorkerAsync(objReadThreadParams);
                                        m_objSysWaitProgressView.ShowDialog();
                                        // Records are fetched again once the wait view returns.
                                        // This second lookup passes null as the table ID, unlike
                                        // the first lookup in this case.
                                        dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);

                                        bool bPreviousrecord = false;
                                        int iPageno = 0;
                                        // If active records are still missing, the normal position
                                        // resets to 0 and other record types are tried.
                                        // bPreviousrecord marks that a fallback set is in use,
                                        // which later skips record selection.
                                        if (dicRecords.Count == 0)
                                        {
                                            m_NormalRecordPos = 0;
                                            dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.SECURRED);
                                            // DELETED records are consulted only when the SECURRED
                                            // set is also empty.
                                            if (dicRecords.Count == 0)
                                                dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.DELETED);

                                            bPreviousrecord = true;
                                        }
                                        else
                                        {
                                            // When active records were found, a position at or
                                            // below zero wraps to Count. For example, 5 records
                                            // and a position of 0 gives 5, so stepping back starts
                                            // from the last entry.
                                            if (m_NormalRecordPos <= 0)
                                                m_NormalRecordPos = dicRecords.Count;
                                        }

                                        int iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                        string strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                        // The view is refreshed only for a non-empty set. In this
                                        // table-node case, a set that is still empty after every
                                        // fallback leads straight to the return with the view
                                        // unchanged.
                                        if (dicRecords.Count > 0)
                                        {
                                            // Only the first key yielded is used. Integer division
                                            // by the page size gives its page index; for example,
                                            // offset 10000 with 4096-byte pages gives 2.
                                            foreach (ULONG ulong_Key in dicRecords.Keys)
                                            {
                                                iPageno = (int)(ulong_Key / (ULONG)iPageSize);
                                                break;
                                            }
                                            ulong Offset;
                                            // For SQLite, the page starts at index times page
                                            // size, so page 2 of 4096 bytes gives 8192. Other
                                            // database types subtract 516 minus 8 bytes per page
                                            // index: page 2 gives 8192 - (516 - 16) = 7692.
                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTableTypes.SQLITE)
                                            {
                                                Offset = (ulong)((long)iPageno * m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                                            }
                                            else
                                                Offset = (ulong)((long)iPageno * m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize - (516 - 2 * (iPageno * 4)));
                                            // m_objPageInfo is the object shown in the property
                                            // grid. Its page number comes from CalculatePageNo
                                            // applied to the start offset, and its end offset is
                                            // the start plus one page, e.g. 8192 to 12288.
                                            m_objPageInfo.PAGE_N0 = CalculatePageNo(Offset, m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize).ToString();
                                            m_objPageInfo.PAGE_SIZE = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = Offset.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (Offset + (ULONG)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize).ToString();

                                            // m_intPrevOffset stores where this page starts.
                                            // m_iCurrentPageNo is first set from CalculatePageNo
                                            // so that the page-list lookup below uses that value;
                                            // it is overwritten with iPageno at the end.
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = Offset;
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(Offset, m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);

                                            // If the page appears in the current table's page
                                            // list, the stored table page index moves to its
                                            // position there. Otherwise the previous index is
                                            // kept.
                                            if (m_CurrentTablePageList.Contains(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo))
                                            {
                                                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex = m_CurrentTablePageList.IndexOf(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo);
                                            }
                                            // Earlier highlights are removed before the viewer
                                            // loads one page-size block of the file at Offset, so
                                            // marks from a previous page do not remain.
                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((long)Offset, m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                                            hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                            hexView1.propertyGrid1.Update();
                                            // The offset list is cleared before the page's records
                                            // are highlighted. Highlighting runs only when the
                                            // manager returns a record info table.
                                            m_objDicOffestList.Clear();
                                            DataTable dtRecordInfo = m_objManager.GetRecordInfoTable();
                                            if (dtRecordInfo != null)
                                                HighLightsRecordsFromPage(dtRecordInfo, iPageno);
                                            // The unallocated region is computed for the span from
                                            // Offset to Offset plus one page. The page number
                                            // string is then passed to the navigator.
                                            GetUnAllocatedRegionOfPage(Offset, Offset + (ULONG)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                                            m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);

                                            // SelectPrevPosition runs only when records of the
                                            // requested type were found. After a fallback, the
                                            // page is shown without stepping to a record.
                                            if (!bPreviousrecord)
                                                SelectPrevPosition(dicRecords, ref m_NormalRecordPos, "Next");

                                            // The stored page number ends up as the raw quotient
                                            // iPageno, replacing the CalculatePageNo value set
                                            // above.
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPageno;


                                        }
                                        return;
                                    }


                                    // Active records were already loaded, so the normal position
                                    // is stepped directly, using the dictionary in the order it
                                    // yields entries. Nothing is reloaded and the page view is not
                                    // redrawn here.
                                    SelectPrevPosition(dicRecords, ref m_NormalRecordPos, "Next");
                                    return;
                                }
                            // Database and journal nodes query all records with a null table ID.
                            // Their worker parameters carry no table ID and are tagged
                            // DATABASENODE, even when the selected node is a journal.
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.DATABASENODE:
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.JOURNAL:
                                {

                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);
                            if (dicRecords.Count == 0)
                            {
                                // The worker is prepared the same way as for tables, except that
                                // m_strTableID is left unset in its parameters.
                                PageNextInfo objPageNextInfo = new PageNextInfo();
                                objPageNextInfo.SelectedNodeType = SQLiteForensicExplorer.Common.Enumerators.NodeTypes.DATABASENODE;

                                SQLiteForensicExplorer.Common.ReadHexThreadParams objReadThreadParams = new SQLiteForensicExplorer.Common.ReadHexThreadParams();
                                objReadThreadParams.m_objIDInfo = objIDInfo;
                                objReadThreadParams.objPageNextInfo = objPageNextInfo;
                                objReadThreadParams.m_enumRecordType = RECORD_TYPE.ACTIVE;
                                m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                objWorkerForReadprevData.RunWorkerAsync(objReadThreadParams);
                                m_objSysWaitProgressView.ShowDialog();

                                // The second lookup after the wait view uses the same null scope
                                // as the first.
                                dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);
                                bool bPreviousrecord = false;
                                int iPageno = 0;
                                if (dicRecords.Count == 0)
                                {
                                    m_NormalRecordPos = 0;
                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.SECURRED);
                                    if (dicRecords.Count == 0)
                                        dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.DELETED);
                                    bPreviousrecord = true;

                                    // Unlike the table-node case, when all three record types are
                                    // empty here the view calls GetRecordsFromCurrentTable and
                                    // returns without drawing a page.
                                    if (dicRecords.Count == 0)
                                    {
                                        GetRecordsFromCurrentTable();
                                        return;
                                    }
                                }
                                else
                                {
                                    // Same wrap rule as for tables: a non-positive normal position
                                    // becomes the record count.
                                    if (m_NormalRecordPos <= 0)
                                        m_NormalRecordPos = dicRecords.Count;
                                }


                                int iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                string strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                if (dicRecords.Count > 0)
                                {
                                    // Both branches stop after the first key. For non-SQLite
                                    // types, 516 is removed before dividing: key 9000 with
                                    // 4096-byte pages gives (9000 - 516) / 4096 = 2.
                                    foreach (ULONG ulong_Key in dicRecords.Keys)
                                    {
                                        if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTableTypes.SQLITE)
                                        {
                                            iPageno = (int)((ulong_Key) / (ULONG)iPageSize);
                                            break;
                                        }
                                        else
                                        {
                                            iPageno = (int)((ulong_Key - 516) / (ULONG)iPageSize);
                                            break;
                                        }

                                    }
                                    ulong Offset;
                                    // For non-SQLite types, this offset adds 516 plus 8 bytes per
                                    // page index, the opposite sign from the table-node formula.
                                    // Page 2 with 4096-byte pages gives 8192 + 516 + 16 = 8724.
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTableTypes.SQLITE)
                                    {
                                        Offset = (ulong)((long)iPageno * iPageSize);

                                    }
                                    else
                                        Offset = (ulong)((long)iPageno * iPageSize + 516 + 2 * (iPageno * 4));
                                    m_objPageInfo.PAGE_N0 = CalculatePageNo(Offset, iPageSize).ToString();
                                    m_objPageInfo.PAGE_SIZE = iPageSize.ToString();
                                    m_objPageInfo.PAGE_STARTOFFEST = Offset.ToString();
                                    m_objPageInfo.PAGE_ENDOFFSET = (Offset + (ULONG)iPageSize).ToString();

                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = Offset;
                                    // No page-list lookup is done for database nodes. Only the
                                    // offset and page number are stored before the hex view is
                                    // redrawn.
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(Offset, iPageSize);

                                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                                    hexView1.sysHexViewer1.HexViewOfNode((long)Offset, iPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                    hexView1.propertyGrid1.Update();
                                    m_objDicOffestList.Clear();
                                    DataTable dtRecordInfo = m_objManager.GetRecordInfoTable();
                                    if (dtRecordInfo!=null)
                                        HighLightsRecordsFromPage(dtRecordInfo, iPageno);
                                    // Unallocated bytes are looked up for exactly one page
                                    // starting at the computed offset, and the navigator receives
                                    // the page number string from m_objPageInfo.
                                    GetUnAllocatedRegionOfPage(Offset, Offset + (ULONG)iPageSize);
                                    m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);
                                    if (!bPreviousrecord)
                                        SelectPrevPosition(dicRecords, ref m_NormalRecordPos, "Next");

                                    // As in the table case, the final stored page number is
                                    // iPageno.
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPageno;


                                }
                                return;
                            }


                                    // Active records were already loaded for the whole database,
                                    // so the normal position field is stepped directly.
                                    SelectPrevPosition(dicRecords, ref m_NormalRecordPos, "Next");
                                    return;
                                }
                        }
                        break;
                    // DELETED uses m_DeletedRecordPos. Unlike NORMAL, it passes SelectPrevPosition
                    // a copy of the records sorted by descending offset.
                    case "DELETED":
                        switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                        {
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE:
                                {
                            // Looks up deleted records for this table only. The second lookup
                            // after loading also uses strTableID.
                            dicRecords = GetSpecifiedRecords(strTableID, objIDInfo, RECORD_TYPE.DELETED);


                            if (dicRecords.Count == 0)
                            {
                                PageNextInfo objPageNextInfo = new PageNextInfo();
                                objPageNextInfo.SelectedNodeType = SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE;

                                SQLiteForensicExplorer.Common.ReadHexThreadParams objReadThreadParams = new SQLiteForensicExplorer.Common.ReadHexThreadParams();
                                objReadThreadParams.m_objIDInfo = objIDInfo;
                                objReadThreadParams.objPageNextInfo = objPageNextInfo;
                                objReadThreadParams.m_enumRecordType = RECORD_TYPE.DELETED;
                                objReadThreadParams.m_strTableID = strTableID;
                                m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);

                                objWorkerForReadprevData.RunWorkerAsync(objReadThreadParams);
                                m_objSysWaitProgressView.ShowDialog();

                                dicRecords = GetSpecifiedRecords(strTableID, objIDInfo, RECORD_TYPE.DELETED);
                                bool bPreviousrecord = false;
                                int iPageno = 0;
                                // Here the fallback order is SECURRED then ACTIVE, and the deleted
                                // position is reset to 0.
                                if (dicRecords.Count == 0)
                                {
                                    m_DeletedRecordPos = 0;
                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.SECURRED);
                                    if (dicRecords.Count == 0)
                                        dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);
                                    bPreviousrecord = true;
                                }
                                else
                                {
                                    // A non-positive deleted position wraps to the number of
                                    // deleted records found.
                                    if (m_DeletedRecordPos <= 0)
                                        m_DeletedRecordPos = dicRecords.Count;
                                }


                                int iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                string strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                if (dicRecords.Count > 0)
                                {
                                    foreach (ULONG ulong_Key in dicRecords.Keys)
                                    {
                                        iPageno = (int)(ulong_Key / (ULONG)iPageSize);
                                        break;
                                    }
                                    // Uses the same offset rule as the NORMAL table case,
                                    // including the non-SQLite adjustment of 516 minus 8 bytes per
                                    // page index.
                                    ulong Offset;
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTableTypes.SQLITE)
                                    {
                                        Offset = (ulong)((long)iPageno * iPageSize);

                                    }
                                    else
                                        Offset = (ulong)((long)iPageno * iPageSize - (516 - 2 * (iPageno * 4)));
                                    m_objPageInfo.PAGE_N0 = CalculatePageNo(Offset, iPageSize).ToString();
                                    m_objPageInfo.PAGE_SIZE = iPageSize.ToString();
                                    m_objPageInfo.PAGE_STARTOFFEST = Offset.ToString();
                                    m_objPageInfo.PAGE_ENDOFFSET = (Offset + (ULONG)iPageSize).ToString();

                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = Offset;
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(Offset, iPageSize);

                                    // This lookup searches the page list for the computed page
                                    // number plus one, whereas the NORMAL and SECURRED table cases
                                    // search for the number itself.
                                    if (m_CurrentTablePageList.Contains(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo + 1))
                                    {
                                        m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex = m_CurrentTablePageList.IndexOf(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo + 1);
                                    }
                                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                                    hexView1.sysHexViewer1.HexViewOfNode((long)Offset, iPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                    hexView1.propertyGrid1.Update();
                                    m_objDicOffestList.Clear();
                                    DataTable dtRecordInfo = m_objManager.GetRecordInfoTable();
                                    if (dtRecordInfo != null)
                                        HighLightsRecordsFromPage(dtRecordInfo, iPageno);
                                    GetUnAllocatedRegionOfPage(Offset, Offset + (ULONG)iPageSize);
                                    m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);

                                    if (!bPreviousrecord)
                                    {
                                        // The copy is filled from entries ordered by descending
                                        // key, e.g. offsets 300, 200, 100, so SelectPrevPosition
                                        // receives them inserted from the highest offset down.
                                        var sortedDict = from entry in dicRecords orderby entry.Key descending select entry;
                                        Dictionary<ULONG, RecordLengInfo> dicCopy = sortedDict.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                                        SelectPrevPosition(dicCopy, ref m_DeletedRecordPos, "Next");
                                    }

                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPageno;


                                }
                                return;

                            }

                            // For deleted records that were already loaded, a descending-key copy
                            // is built on each click and stepped with m_DeletedRecordPos. The
                            // original dictionary is not modified.
                            var sortedDict2 = from entry in dicRecords orderby entry.Key descending select entry;
                            Dictionary<ULONG, RecordLengInfo> dicCopy1 = sortedDict2.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                            SelectPrevPosition(dicCopy1, ref m_DeletedRecordPos, "Next");
                            return;


                                }
                            // For database and journal nodes, deleted records fall back to ACTIVE
                            // then SECURRED. If all three are empty, GetRecordsFromCurrentTable is
                            // called.
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.DATABASENODE:
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.JOURNAL:
                                {

                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.DELETED);
                            if (dicRecords.Count == 0)
                            {
                                PageNextInfo objPageNextInfo = new PageNextInfo();
                                objPageNextInfo.SelectedNodeType = SQLiteForensicExplorer.Common.Enumerators.NodeTypes.DATABASENODE;

                                SQLiteForensicExplorer.Common.ReadHexThreadParams objReadThreadParams = new SQLiteForensicExplorer.Common.ReadHexThreadParams();
                                objReadThreadParams.m_objIDInfo = objIDInfo;
                                objReadThreadParams.objPageNextInfo = objPageNextInfo;
                                objReadThreadParams.m_enumRecordType = RECORD_TYPE.DELETED;
                                m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                objWorkerForReadprevData.RunWorkerAsync(objReadThreadParams);
                                m_objSysWaitProgressView.ShowDialog();
                                // Deleted records are read again after the modal wait view
                                // returns, still scoped to the whole database.
                                dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.DELETED);
                                bool bPreviousrecord = false;
                                int iPageno = 0;
                                if (dicRecords.Count == 0)
                                {
                                    m_DeletedRecordPos = 0;
                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);
                                    if (dicRecords.Count == 0)
                                        dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.SECURRED);
                                    bPreviousrecord = true;

                                    if (dicRecords.Count == 0)
                                    {
                                        GetRecordsFromCurrentTable();
                                        return;
                                    }
                                }
                                else
                                {
                                    // Same wrap rule: a non-positive deleted position becomes the
                                    // record count.
                                    if (m_DeletedRecordPos <= 0)
                                        m_DeletedRecordPos = dicRecords.Count;
                                }


                                int iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                string strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                if (dicRecords.Count > 0)
                                {
                                    foreach (ULONG ulong_Key in dicRecords.Keys)
                                    {
                                        iPageno = (int)(ulong_Key / (ULONG)iPageSize);
                                        break;
                                    }
                                    // Here the offset is always index times page size, with no
                                    // adjustment for the database type. Page 3 of 4096 bytes gives
                                    // 12288.
                                    ulong Offset = (ulong)((long)iPageno * iPageSize);
                                    m_objPageInfo.PAGE_N0 = CalculatePageNo(Offset, iPageSize).ToString();
                                    m_objPageInfo.PAGE_SIZE = iPageSize.ToString();
                                    m_objPageInfo.PAGE_STARTOFFEST = Offset.ToString();
                                    m_objPageInfo.PAGE_ENDOFFSET = (Offset + (ULONG)iPageSize).ToString();

                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = Offset;
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(Offset, iPageSize);

                                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                                    hexView1.sysHexViewer1.HexViewOfNode((long)Offset, iPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                    hexView1.propertyGrid1.Update();
                                    m_objDicOffestList.Clear();
                                    DataTable dtRecordInfo = m_objManager.GetRecordInfoTable();
                                    if (dtRecordInfo!=null)
                                        HighLightsRecordsFromPage(dtRecordInfo, iPageno);
                                    GetUnAllocatedRegionOfPage(Offset, Offset + (ULONG)iPageSize);
                                    m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);

                                    if (!bPreviousrecord)
                                    {
                                        var sortedDict = from entry in dicRecords orderby entry.Key descending select entry;
                                        Dictionary<ULONG, RecordLengInfo> dicCopy = sortedDict.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                                        SelectPrevPosition(dicCopy, ref m_DeletedRecordPos, "Next");
                                    }
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPageno;
                                }
                                return;
                            }

                            // For deleted records already loaded across the database, a
                            // descending-key copy is stepped with m_DeletedRecordPos.
                            var sortedDict2 = from entry in dicRecords orderby entry.Key descending select entry;
                            Dictionary<ULONG, RecordLengInfo> dicCopy1 = sortedDict2.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                            SelectPrevPosition(dicCopy1, ref m_DeletedRecordPos, "Next");
                            return;

                                }
                        }
                        break;
                    // SECURRED follows the DELETED pattern, using m_SecuredRecordPos and a
                    // descending-key copy. Its fallback order is ACTIVE then DELETED.
                    case "SECURRED":
                        switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                        {
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE:
                                {
                            // Looks up secured records for this table only. If any exist, the
                            // descending-key copy at the end of this case is stepped without
                            // loading.
                            dicRecords = GetSpecifiedRecords(strTableID, objIDInfo, RECORD_TYPE.SECURRED);
                            if (dicRecords.Count == 0)
                            {
                                PageNextInfo objPageNextInfo = new PageNextInfo();
                                objPageNextInfo.SelectedNodeType = SQLiteForensicExplorer.Common.Enumerators.NodeTypes.TABLENODE;

                                SQLiteForensicExplorer.Common.ReadHexThreadParams objReadThreadParams = new SQLiteForensicExplorer.Common.ReadHexThreadParams();
                                objReadThreadParams.m_objIDInfo = objIDInfo;
                                objReadThreadParams.objPageNextInfo = objPageNextInfo;
                                objReadThreadParams.m_enumRecordType = RECORD_TYPE.SECURRED;
                                objReadThreadParams.m_strTableID = strTableID;
                                m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);

                                objWorkerForReadprevData.RunWorkerAsync(objReadThreadParams);
                                m_objSysWaitProgressView.ShowDialog();
                                // Secured records for this table are read again after the wait
                                // view returns.
                                dicRecords = GetSpecifiedRecords(strTableID, objIDInfo, RECORD_TYPE.SECURRED);
                                bool bPreviousrecord = false;
                                int iPageno = 0;
                                if (dicRecords.Count == 0)
                                {
                                    m_SecuredRecordPos = 0;
                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);
                                    if (dicRecords.Count == 0)
                                        dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.DELETED);
                                    bPreviousrecord = true;
                                }
                                else
                                {
                                    // A non-positive secured position wraps to the number of
                                    // secured records found.
                                    if (m_SecuredRecordPos <= 0)
                                        m_SecuredRecordPos = dicRecords.Count;
                                }
                                int iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                string strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                if (dicRecords.Count > 0)
                                {
                                    foreach (ULONG ulong_Key in dicRecords.Keys)
                                    {
                                        iPageno = (int)(ulong_Key / (ULONG)iPageSize);
                                        break;
                                    }
                                    ulong Offset;
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTableTypes.SQLITE)
                                    {
                                        Offset = (ulong)((long)iPageno * iPageSize);
                                    }
                                    else
                                        Offset = (ulong)((long)iPageno * iPageSize - (516 - 2 * (iPageno * 4)));
                                    m_objPageInfo.PAGE_N0 = CalculatePageNo(Offset, iPageSize).ToString();
                                    m_objPageInfo.PAGE_SIZE = iPageSize.ToString();
                                    m_objPageInfo.PAGE_STARTOFFEST = Offset.ToString();
                                    m_objPageInfo.PAGE_ENDOFFSET = (Offset + (ULONG)iPageSize).ToString();

                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = Offset;
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(Offset, iPageSize);

                                    // As in NORMAL, the page-list lookup uses the computed page
                                    // number itself.
                                    if (m_CurrentTablePageList.Contains(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo))
                                    {
                                        m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex = m_CurrentTablePageList.IndexOf(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo);
                                    }
                                    hexView1.sysHexViewer1.RemoveHighlightPosition();
                                    hexView1.sysHexViewer1.HexViewOfNode((long)Offset, iPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                                    hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                    hexView1.propertyGrid1.Update();
                                    m_objDicOffestList.Clear();
                                    DataTable dtRecordInfo = m_objManager.GetRecordInfoTable();
                                    if (dtRecordInfo != null)
                                        HighLightsRecordsFromPage(dtRecordInfo, iPageno);
                                    GetUnAllocatedRegionOfPage(Offset, Offset + (ULONG)iPageSize);
                                    m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);

                                    if (!bPreviousrecord)
                                    {
                                        var sortedDict = from entry in dicRecords orderby entry.Key descending select entry;
                                        Dictionary<ULONG, RecordLengInfo> dicCopy = sortedDict.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                                        SelectPrevPosition(dicCopy, ref m_SecuredRecordPos, "Next");
                                    }
                                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPageno;


                                }
                                return;
                            }


                            var sortedDict2 = from entry in dicRecords orderby entry.Key descending select entry;
                            Dictionary<ULONG, RecordLengInfo> dicCopy1 = sortedDict2.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                            SelectPrevPosition(dicCopy1, ref m_SecuredRecordPos, "Next");
                            return;

                                }
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.DATABASENODE:
                            case SQLiteForensicExplorer.Common.Enumerators.NodeTypes.JOURNAL:
                                {
                                    // Secured records across the whole database or journal. If
                                    // none are loaded, the worker runs with SECURRED and no table
                                    // ID.
                                    dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.SECURRED);
                                    if (dicRecords.Count == 0)
                                    {
                                        PageNextInfo objPageNextInfo = new PageNextInfo();
                                        objPageNextInfo.SelectedNodeType = SQLiteForensicExplorer.Common.Enumerators.NodeTypes.DATABASENODE;

                                        SQLiteForensicExplorer.Common.ReadHexThreadParams objReadThreadParams = new SQLiteForensicExplorer.Common.ReadHexThreadParams();
                                        objReadThreadParams.m_objIDInfo = objIDInfo;
                                        objReadThreadParams.objPageNextInfo = objPageNextInfo;
                                        objReadThreadParams.m_enumRecordType = RECORD_TYPE.SECURRED;
                                        m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadprevData.RunWorkerAsync(objReadThreadParams);
                                        m_objSysWaitProgressView.ShowDialog();
                                        // Secured records are read again after the modal wait view
                                        // returns.
                                        dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.SECURRED);
                                        bool bPreviousrecord = false;
                                        int iPageno = 0;
                                        if (dicRecords.Count == 0)
                                        {
                                            m_SecuredRecordPos = 0;
                                            dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.ACTIVE);
                                            if (dicRecords.Count == 0)
                                                dicRecords = GetSpecifiedRecords(null, objIDInfo, RECORD_TYPE.DELETED);
                                            bPreviousrecord = true;

                                            // When all three record types are empty, the current
                                            // table's records are loaded instead of showing a
                                            // page.
                                            if (dicRecords.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }
                                        else
                                        {
                                            // Same wrap rule for the secured position.
                                            if (m_SecuredRecordPos <= 0)
                                                m_SecuredRecordPos = dicRecords.Count;
                                        }
                                        int iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                        string strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                        if (dicRecords.Count > 0)
                                        {
                                            foreach (ULONG ulong_Key in dicRecords.Keys)
                                            {
                                                iPageno = (int)(ulong_Key / (ULONG)iPageSize);
                                                break;
                                            }
                                            // As in the DELETED database case, the offset here
                                            // ignores the database type: index times page size.
                                            ulong Offset = (ulong)((long)iPageno * iPageSize);
                                            m_objPageInfo.PAGE_N0 = CalculatePageNo(Offset, iPageSize).ToString();
                                            m_objPageInfo.PAGE_SIZE = iPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = Offset.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (Offset + (ULONG)iPageSize).ToString();

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset = Offset;
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = CalculatePageNo(Offset, iPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((long)Offset, iPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
                                            hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                            hexView1.propertyGrid1.Update();
                                            m_objDicOffestList.Clear();
                                            DataTable dtRecordInfo = m_objManager.GetRecordInfoTable();
                                            if (dtRecordInfo != null)
                                                HighLightsRecordsFromPage(dtRecordInfo, iPageno);
                                            GetUnAllocatedRegionOfPage(Offset, Offset + (ULONG)iPageSize);
                                            m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);
                                            if (!bPreviousrecord)
                                            {
                                                var sortedDict = from entry in dicRecords orderby entry.Key descending select entry;
                                                Dictionary<ULONG, RecordLengInfo> dicCopy = sortedDict.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                                                SelectPrevPosition(dicCopy, ref m_SecuredRecordPos, "Next");
                                            }
                                            // The stored page number again ends as iPageno.
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPageno;
                                        }
                                        return;
                            }

                            // Secured records that were already loaded are stepped from a
                            // descending-key copy using m_SecuredRecordPos.
                            var sortedDict2 = from entry in dicRecords orderby entry.Key descending select entry;
                            Dictionary<ULONG, RecordLengInfo> dicCopy1 = sortedDict2.ToDictionary<KeyValuePair<ULONG, RecordLengInfo>, ULONG, RecordLengInfo>(pair => pair.Key, pair => pair.Value);
                            SelectPrevPosition(dicCopy1, ref m_SecuredRecordPos, "Next");
                            return;

                                }
                        }
                        break;
                    // UNALLOCATED does no record lookup. It passes the stored current page number
                    // and the direction string "Previous" to GetUnAllocatedRegionOffsets and
                    // returns, leaving the worker unstarted.
                    case "UNALLOCATED":
                        GetUnAllocatedRegionOffsets(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo, "Previous");
                        return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches is logged with the class and method name and
                // then swallowed, so the button changes made at the start remain.
                LogClass.Instance.LogError("SysTabView", "btnPrevRecords_Click", ex);
            }
        }
    }
}
