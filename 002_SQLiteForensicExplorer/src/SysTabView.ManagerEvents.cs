/*
 * Wires this view to manager and page-navigator events, paints record and unallocated-space
 * highlights into the hex viewer, and searches page by page for unallocated regions. Record rows
 * arrive from the manager as a DataTable. HighLightsRecordsFromPage turns each row's absolute file
 * offsets into in-page byte positions and 16-byte-row line and column numbers. It caches them per
 * page in m_objRecordHighLightInfoList, which GetUnAllocatedRegionOfPage later reads and extends.
 * The unallocated search runs on a BackgroundWorker while a modal wait dialog blocks the UI
 * thread; the two share m_objUnAllocatedPageInfo and m_objSysWaitProgressView.
 * InitializeCommonObjects must run first, because every handler here dereferences the view DTO and
 * manager it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Forensic.FileCommon;
using FileItems;
using SQLiteForensicExplorer.Common;
using static SQLiteForensicExplorer.Common.Enumerators;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using SQLiteReader;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HighLightsRecordsFromPage(DataTable p_objDataTable, int p_pageNo)
        {
            Color objHighlightColor = Color.White;
            ulong ulStartPosInPage = 0uL;
            ulong ulEndPosInPage = 0uL;
            int iPageNo = 0;
            // Each colour index starts at -1 so that the first increment for its record type
            // selects palette entry 0.
            int iNormalColorIndex = -1;
            int iDeletedColorIndex = -1;
            int iSecuredColorIndex = -1;
            // These collect the in-page start position of every highlighted record, grouped by
            // kind, and are published in m_objDicOffestList at the end.
            ArrayList objDeletedOffsetList = new ArrayList();
            ArrayList objNormalOffsetList = new ArrayList();
            ArrayList objSecuredOffsetList = new ArrayList();
            ulong ulRecordStartOffset = 0uL;
            ulong ulRecordEndOffset = 0uL;
            List<RecordHighlightInfo> objRecordHighlightInfoList = null;
            RecordHighlightInfo recordHighlightInfo = null;
            try
            {
                // The cache is emptied before filling, so after a successful call it holds only
                // the entry for p_pageNo.
                m_objRecordHighLightInfoList.Clear();
                iPageNo = p_pageNo;
                // The per-kind lists are reset here because the same three keys are added to this
                // collection again below.
                if (m_objDicOffestList != null)
                {
                    m_objDicOffestList.Clear();
                }
                // One RecordHighlightInfo per row, kept in row order, so index 0 is the page's
                // first record row; GetUnAllocatedRegionOfPage relies on that entry.
                objRecordHighlightInfoList = new List<RecordHighlightInfo>(p_objDataTable.Rows.Count);
                foreach (DataRow row in p_objDataTable.Rows)
                {
                    recordHighlightInfo = new RecordHighlightInfo();
                    objRecordHighlightInfoList.Add(recordHighlightInfo);
                    string strRecordType = row["RecordItem_Type"].ToString();
                    // Convert.ToInt64 followed by an unchecked cast to ulong, so a negative stored
                    // offset becomes a very large value.
                    ulRecordStartOffset = (ulong)Convert.ToInt64(row["RecordItem_StartOffset"]);
                    ulRecordEndOffset = (ulong)Convert.ToInt64(row["RecordItem_EndOffset"]);
                    // The stored offsets are the unadjusted absolute values, taken before any
                    // journal subtraction below.
                    recordHighlightInfo.RecordStartOffset = ulRecordStartOffset;
                    recordHighlightInfo.RecordEndOffset = ulRecordEndOffset;
                    if (strRecordType != null)
                    {
                        // The negated comparisons pick DELETED, then SECURRED, then ACTIVE. A row
                        // with any other type draws nothing and keeps the position and colour left
                        // by the previous row.
                        if (!(strRecordType == "DELETED"))
                        {
                            if (!(strRecordType == "SECURRED"))
                            {
                                if (strRecordType == "ACTIVE")
                                {
                                    // Round-robin over the palette: with three colours, successive
                                    // ACTIVE rows use indices 0, 1, 2, 0, 1 and so on.
                                    iNormalColorIndex++;
                                    if (iNormalColorIndex == m_objNormalColorList.Count)
                                    {
                                        iNormalColorIndex = 0;
                                    }
                                    // For journal nodes both offsets are shifted down by 516
                                    // before being mapped into the page; the cached
                                    // RecordStartOffset keeps the unshifted value.
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType.Equals(DatabaseTable.DatabaseTableTypes.JOURNAL))
                                    {
                                        ulRecordStartOffset -= 516uL;
                                        ulRecordEndOffset -= 516uL;
                                    }
                                    objHighlightColor = GetColorCode(m_objNormalColorList, iNormalColorIndex);
                                    // Example with page size 1024: an offset of 3100 maps to
                                    // in-page position 3100 % 1024 = 28.
                                    ulStartPosInPage = ulRecordStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                    ulEndPosInPage = ulRecordEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                    // The length counts both ends: start 28 and end 37 give 10
                                    // bytes. The text is drawn black on the palette colour.
                                    hexView1.sysHexViewer1.ShowHighlightRecord((long)ulStartPosInPage, (long)(ulRecordEndOffset - ulRecordStartOffset) + 1L, Color.Black, objHighlightColor);
                                    // ACTIVE records are collected here and published under the
                                    // key NORMAL, not ACTIVE.
                                    objNormalOffsetList.Add(ulStartPosInPage);
                                }
                            }
                            else
                            {
                                // Same steps as the ACTIVE branch, but using the secured palette
                                // and its own rotating index.
                                iSecuredColorIndex++;
                                if (iSecuredColorIndex == m_objSecuredColorList.Count)
                                {
                                    iSecuredColorIndex = 0;
                                }
                                if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType.Equals(DatabaseTable.DatabaseTableTypes.JOURNAL))
                                {
                                    ulRecordStartOffset -= 516uL;
                                    ulRecordEndOffset -= 516uL;
                                }
                                objHighlightColor = GetColorCode(m_objSecuredColorList, iSecuredColorIndex);
                                ulStartPosInPage = ulRecordStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                ulEndPosInPage = ulRecordEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                hexView1.sysHexViewer1.ShowHighlightRecord((long)ulStartPosInPage, (long)(ulRecordEndOffset - ulRecordStartOffset) + 1L, Color.Black, objHighlightColor);
                                objSecuredOffsetList.Add(ulStartPosInPage);
                            }
                        }
                        else
                        {
                            // Same steps as the ACTIVE branch, but using the deleted palette and
                            // its own rotating index.
                            iDeletedColorIndex++;
                            if (iDeletedColorIndex == m_objDeleteColorList.Count)
                            {
                                iDeletedColorIndex = 0;
                            }
                            if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType.Equals(DatabaseTable.DatabaseTableTypes.JOURNAL))
                            {
                                ulRecordStartOffset -= 516uL;
                                ulRecordEndOffset -= 516uL;
                            }
                            objHighlightColor = GetColorCode(m_objDeleteColorList, iDeletedColorIndex);
                            ulStartPosInPage = ulRecordStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            ulEndPosInPage = ulRecordEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            hexView1.sysHexViewer1.ShowHighlightRecord((long)ulStartPosInPage, (long)(ulRecordEndOffset - ulRecordStartOffset) + 1L, Color.Black, objHighlightColor);
                            objDeletedOffsetList.Add(ulStartPosInPage);
                        }
                    }
                    recordHighlightInfo.StartLineNo = (int)(ulStartPosInPage / 16uL);
                    recordHighlightInfo.StartColumnNo = (int)(ulStartPosInPage % 16uL);
                    recordHighlightInfo.EndLineNo = (int)(ulEndPosInPage / 16uL);
                    recordHighlightInfo.EndColumnNo = (int)(ulEndPosInPage % 16uL);
                    // Colour stored as an rgb(r,g,b) string; for example, pure red becomes
                    // rgb(255,0,0).
                    recordHighlightInfo.ColorCode = string.Concat("rgb(", objHighlightColor.R, ",", objHighlightColor.G, ",", objHighlightColor.B, ")");
                }
                // Published under NORMAL, DELETED and SECURRED, even when a list is empty.
                m_objDicOffestList.Add("NORMAL", objNormalOffsetList);
                m_objDicOffestList.Add("DELETED", objDeletedOffsetList);
                m_objDicOffestList.Add("SECURRED", objSecuredOffsetList);
                // Because of the Clear at the top, this check only matters if the key appeared
                // during this call, so the page's list is normally added here.
                if (!m_objRecordHighLightInfoList.ContainsKey(iPageNo))
                {
                    m_objRecordHighLightInfoList.Add(iPageNo, objRecordHighlightInfoList);
                }
            }
            catch (Exception e)
            {
                // Any failure, including an empty palette, abandons the remaining rows. Highlights
                // already drawn stay on screen and the error is only logged.
                LogClass.Instance.LogError("SysTabView", "HighLightsRecordsFromPage", e);
            }
        }

        /// <summary>
        /// Parses palette entry pos with ColorTranslator.FromHtml, which accepts forms such as
        /// "#RRGGBB" or a known colour name. An index outside the list throws
        /// ArgumentOutOfRangeException to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color GetColorCode(ArrayList p_objList, int pos)
        {
            Color result = Color.Empty;
            result = ColorTranslator.FromHtml(p_objList[pos].ToString());
            return result;
        }

        /// <summary>
        /// Subscribes this view's handlers to the manager's events. Each call adds another
        /// subscription, so calling it twice would make every handler run twice per event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterManagerEvents()
        {
            try
            {
                m_objManager.OnUpdateTabSelection += m_objManager_OnUpdateTabSelection;
                m_objManager.OnClearHexData += m_objManager_OnClearHexData;
                m_objManager.OnUpdateView += m_objManager_OnUpdateView;
                m_objManager.OnRecordsOffsetForHex += m_objManager_OnRecordsOffsetForHex;
                m_objManager.OnDeletedRecordSet += m_objManager_OnDeletedRecordSet;
                m_objManager.OnRecordReadCompleteOrStop += m_objManager_OnRecordReadCompleteOrStop;
                m_objManager.OnExoprtRecordComplete += m_objManager_OnExoprtRecordComplete;
                m_objManager.OnSetHexVisibility += m_objManager_OnSetHexVisibility;
                m_objManager.OnSetTabulerVisibility += m_objManager_OnSetTabulerVisibility;
                m_objManager.OnExecuteQueryOnKeyPress += m_objManager_OnExecuteQueryOnKeyPress;
                m_objManager.OnClearQueryTabs += m_objManager_OnClearQueryTabs;
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "RegisterManagerEvents", e);
            }
        }

        /// <summary>
        /// Manager request to empty the query tabs; it is forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnClearQueryTabs()
        {
            ClearAllTabs();
        }

        /// <summary>
        /// Manager signal, raised on a key press, to run the currently selected query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnExecuteQueryOnKeyPress()
        {
            ExecuteSelectedQuery();
        }

        /// <summary>
        /// Passes the requested tabular-view visibility straight to setTabulerVisibilty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnSetTabulerVisibility(bool p_flag)
        {
            setTabulerVisibilty(p_flag);
        }

        /// <summary>
        /// Passes the requested hex-view visibility straight to setHexVisibility.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnSetHexVisibility(bool p_flag)
        {
            setHexVisibility(p_flag);
        }

        /// <summary>
        /// Finishes an export. It reports 100 percent, commits the writer for the current table's
        /// ID, and shows a localized success or failure message in a modal box. Unlike the other
        /// handlers here it has no try/catch, so an exception, such as a failed cast of m_objTable
        /// to Table, reaches whoever raised the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnExoprtRecordComplete()
        {
            // The event is also raised outside exports; nothing happens unless the manager's
            // record context is Export.
            if (m_objManager.m_RecordContext != RecordContext.Export)
            {
                return;
            }
            ExportParams exportParams = new ExportParams();
            exportParams.m_intExportPercent = 100;
            m_objManager.UpdateExportProgress(exportParams);
            bool blnExported = m_objManager.CommitWriterObject(((Table)m_objViewDTO.m_objSysTreeViewDTO.m_objTable).m_ObjTableID);
            string strMessage = MessageClass.f_ClassResourceManager.GetString(blnExported ? "EXPORT_SUCCESSFULLY" : "EXPORT_FAILED", ResourceMapper.APP_LANGUAGE);
            new SysWarningBox(acceptButton: false)
            {
                lblMessage =
                {
                    Text = strMessage
                }
            }.ShowDialog();
        }

        /// <summary>
        /// Highlights the records the manager sent for the page currently shown. The page number is
        /// parsed from the PAGE_N0 string in the page info, so a non-numeric value is logged and
        /// nothing is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnRecordsOffsetForHex(DataTable p_objDataTable)
        {
            int iPageNo = -1;
            try
            {
                iPageNo = Convert.ToInt32(m_objPageInfo.PAGE_N0);
                HighLightsRecordsFromPage(p_objDataTable, iPageNo);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "m_objManager_OnRecordsOffsetForHex", e);
            }
        }

        /// <summary>
        /// Hands a non-null data set back to the manager; a null one is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnDeletedRecordSet(DataSet p_objDataSet)
        {
            try
            {
                if (p_objDataSet != null)
                {
                    m_objManager.SetDataSet(p_objDataSet);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "m_objManager_OnDeletedRecordSet", e);
            }
        }

        /// <summary>
        /// Closes the wait dialog when record reading completes or stops. IsStopWorking is set
        /// before Close so the dialog treats the close as finished work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnRecordReadCompleteOrStop()
        {
            try
            {
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "m_objManager_OnRecordReadCompleteOrStop", e);
            }
        }

        /// <summary>
        /// Resets the hex side to an empty state. The viewer is cleaned, the four page-info fields
        /// and the total-page count become "0", the navigator shows page "0", and the record-length
        /// list is emptied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnClearHexData()
        {
            try
            {
                hexView1.sysHexViewer1.CleanUp();
                m_objPageInfo.PAGE_N0 = 0.ToString();
                m_objPageInfo.PAGE_ENDOFFSET = 0.ToString();
                m_objPageInfo.PAGE_SIZE = 0.ToString();
                m_objPageInfo.PAGE_STARTOFFEST = 0.ToString();
                // Reassigning SelectedObject makes the property grid show the zeroed values.
                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages = 0.ToString();
                m_objManager.SetPageNoIntoNavigator(m_objPageInfo.PAGE_N0);
                m_recordLengInfoList.Clear();
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "m_objManager_OnClearHexData", e);
            }
        }

        /// <summary>
        /// Reloads the hex view only while the hex tab is selected and the tree node is a database,
        /// table or journal node; any other node type leaves the view as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnUpdateTabSelection(string p_strFileName, string p_strNodeName)
        {
            try
            {
                TabNames selectedTabName = m_objViewDTO.m_objSysTabViewDTO.SelectedTabName;
                if (selectedTabName == TabNames.HexTab)
                {
                    switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                    {
                        case NodeTypes.DATABASENODE:
                        case NodeTypes.TABLENODE:
                        case NodeTypes.JOURNAL:
                            LoadHexView();
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "m_objManager_OnUpdateTabSelection", e);
            }
        }

        /// <summary>
        /// Moves from the current page to the next or previous page that has an unallocated region,
        /// then shows it. The worker searches while ShowDialog blocks this thread, and
        /// objWorkerForUnallocated_RunWorkerCompleted stores the result and closes the dialog,
        /// which lets the code after ShowDialog continue. A null result means nothing was found or
        /// the search stopped, and the view is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetUnAllocatedRegionOffsets(int p_iPageNo, string p_strIteratorType)
        {
            ulong ulUnAllocatedStartPos = 0uL;
            ulong ulUnAllocatedEndPos = 0uL;
            try
            {
                // The worker's loop runs only while this field is null, so it must be cleared
                // before the worker starts.
                m_objUnAllocatedPageInfo = null;
                UnallocatedParams unallocatedParams = new UnallocatedParams();
                unallocatedParams.m_iPageNo = p_iPageNo;
                unallocatedParams.m_strIteratorType = p_strIteratorType;
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += objWorkerForUnallocated_DoWork;
                backgroundWorker.RunWorkerCompleted += objWorkerForUnallocated_RunWorkerCompleted;
                m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                backgroundWorker.RunWorkerAsync(unallocatedParams);
                // Blocks here until the completed handler closes the dialog; by then
                // m_objUnAllocatedPageInfo holds the worker's result.
                m_objSysWaitProgressView.ShowDialog();
                ColorTranslator.FromHtml("#fee3ba");
                if (m_objUnAllocatedPageInfo != null)
                {
                    ulong pageUnAllocatedStartOffset = m_objUnAllocatedPageInfo.m_PageUnAllocatedStartOffset;
                    ulong pageUnAllocatedEndOffset = m_objUnAllocatedPageInfo.m_PageUnAllocatedEndOffset;
                    // When the region found equals the stored one, the field is cleared. The rest
                    // of this block still runs using the copied offsets.
                    if ((long)pageUnAllocatedStartOffset == m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedStartOffset && (long)pageUnAllocatedEndOffset == m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedEndOffset)
                    {
                        m_objUnAllocatedPageInfo = null;
                    }
                    // The found range is stored as ints in the shared hex-view info, and the page
                    // the worker stopped on is then loaded.
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedStartOffset = (int)pageUnAllocatedStartOffset;
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedEndOffset = (int)pageUnAllocatedEndOffset;
                    PageNaviagatorHexView_OnLoadFirstPageView(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo);
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                    {
                        // In-page start position for SQLite files; for example, with page size
                        // 4096 an offset of 4200 becomes 104.
                        ulUnAllocatedStartPos = pageUnAllocatedStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        ulUnAllocatedEndPos = pageUnAllocatedEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        if (ulUnAllocatedEndPos == 0L)
                        {
                            ulUnAllocatedEndPos = pageUnAllocatedEndOffset - pageUnAllocatedStartOffset;
                        }
                    }
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        // For journal files, 516 is added before the modulo, where
                        // HighLightsRecordsFromPage subtracts it.
                        ulUnAllocatedStartPos = (pageUnAllocatedStartOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        ulUnAllocatedEndPos = (pageUnAllocatedEndOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    // Places the hex viewer's selection on a single byte at the start of the
                    // region.
                    hexView1.sysHexViewer1.SelectRecordPosition((long)ulUnAllocatedStartPos, 1L);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "GetUnAllocatedRegionOffsets", e);
            }
        }

        /// <summary>
        /// Runs after DoWork returns. BackgroundWorker raises this on the thread that started it
        /// when that thread has a WinForms synchronization context. e.Result is null when the
        /// search found nothing or DoWork hit an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objWorkerForUnallocated_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                m_objUnAllocatedPageInfo = (PageInfo)e.Result;
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForUnallocated_RunWorkerCompleted", ex);
            }
        }

        /// <summary>
        /// Background search loop. The for-condition keeps going while no region is found, and its
        /// increment step asks the manager for the unallocated offsets of the current page. The
        /// body runs before the first query, so the search starts one page away from the starting
        /// page rather than on it. For example, starting at page 5 with "Next", page 6 is queried
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objWorkerForUnallocated_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                UnallocatedParams unallocatedParams = (UnallocatedParams)e.Argument;
                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = unallocatedParams.m_iPageNo;
                for (; m_objUnAllocatedPageInfo == null; m_objUnAllocatedPageInfo = m_objManager.GetUnAllocatedOffsets(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType))
                {
                    // Stops on a forced stop from the wait dialog, or when the navigator button
                    // for this direction is already disabled.
                    if (m_objSysWaitProgressView.IsForceStop || (unallocatedParams.m_strIteratorType.Equals("Next") ? !PageNaviagatorHexView.btnNext.Enabled : !PageNaviagatorHexView.btnPrevious.Enabled))
                    {
                        break;
                    }
                    // Database nodes step one page at a time between 0 and m_iNoOfPages. Reaching
                    // either end toggles the record buttons and ends the search with no result.
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType == NodeTypes.DATABASENODE)
                    {
                        if (unallocatedParams.m_strIteratorType.Equals("Next"))
                        {
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo == m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iNoOfPages)
                            {
                                EnabledNextRecordButton(p_Flag: false);
                                EnabledPreviousRecordButton(p_Flag: true);
                                break;
                            }
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo++;
                        }
                        else
                        {
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo <= 0)
                            {
                                EnabledNextRecordButton(p_Flag: true);
                                EnabledPreviousRecordButton(p_Flag: false);
                                break;
                            }
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo--;
                        }
                        continue;
                    }
                    // Node types other than database and table end the search at once.
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType != NodeTypes.TABLENODE)
                    {
                        break;
                    }
                    if (unallocatedParams.m_strIteratorType.Equals("Next"))
                    {
                        if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                        {
                            // For table nodes, current page numbers are one less than the entries
                            // in m_CurrentTablePageList. For example, with list entries 3, 7 and
                            // 9, "Next" stops when the current page is 8.
                            int iLastTablePageNo = (int)m_CurrentTablePageList[m_CurrentTablePageList.Count - 1];
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo == iLastTablePageNo - 1)
                            {
                                EnabledNextRecordButton(p_Flag: false);
                                EnabledPreviousRecordButton(p_Flag: true);
                                break;
                            }
                            // Advances the table page index first and then sets the current page
                            // to whatever getTableDataPageNo returns for that index, minus one.
                            int iNextTableDataPageNo = getTableDataPageNo(++m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iNextTableDataPageNo - 1;
                        }
                        // Journal table nodes do not page forward; "Next" disables itself and ends
                        // the search.
                        if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                        {
                            EnabledNextRecordButton(p_Flag: false);
                            EnabledPreviousRecordButton(p_Flag: true);
                            break;
                        }
                    }
                    else
                    {
                        // The "Previous" direction stops at the first entry of the table's page
                        // list, minus one, and otherwise steps the table page index back; it does
                        // not check the database type.
                        int iFirstTablePageNo = (int)m_CurrentTablePageList[0];
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo == iFirstTablePageNo - 1)
                        {
                            EnabledNextRecordButton(p_Flag: true);
                            EnabledPreviousRecordButton(p_Flag: false);
                            break;
                        }
                        int iPrevTableDataPageNo = getTableDataPageNo(--m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                        m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = iPrevTableDataPageNo - 1;
                    }
                }
                // The result stays null when the loop ended through a break without a region being
                // found.
                e.Result = m_objUnAllocatedPageInfo;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForUnallocated_DoWork", ex);
            }
        }

        /// <summary>
        /// Sets the record buttons for the edges of the page range. At or past m_iNoOfPages, Next
        /// is disabled; at 0, Previous is disabled. If both hold, for example with zero pages and
        /// page 0, the second check wins and Next ends up enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidatePageNo(int p_iPageNo)
        {
            try
            {
                if (p_iPageNo >= m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iNoOfPages)
                {
                    btnNextRecords.Enabled = false;
                    btnPrevRecords.Enabled = true;
                }
                if (p_iPageNo == 0)
                {
                    btnNextRecords.Enabled = true;
                    btnPrevRecords.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Highlights the unallocated span of the page containing p_iPageStartOffset and appends it
        /// to that page's cached highlight list. The manager is queried synchronously on the
        /// calling thread. The page number is the start offset divided by the page size, so 12388
        /// with page size 4096 gives page 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetUnAllocatedRegionOfPage(ulong p_iPageStartOffset, ulong p_iPageEndOffset)
        {
            try
            {
                List<RecordHighlightInfo> objRecordHighlightInfoList = null;
                RecordHighlightInfo recordHighlightInfo = null;
                int iPageNo = (int)(p_iPageStartOffset / (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                PageInfo pageInfo = null;
                pageInfo = m_objManager.GetUnAllocatedOffsets(iPageNo, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType);
                // Fixed highlight colour for unallocated space, used for both the drawing and the
                // cached rgb string.
                Color color = ColorTranslator.FromHtml("#fee3ba");
                if (pageInfo != null)
                {
                    ulong pageUnAllocatedStartOffset = pageInfo.m_PageUnAllocatedStartOffset;
                    ulong pageUnAllocatedEndOffset = pageInfo.m_PageUnAllocatedEndOffset;
                    recordHighlightInfo = new RecordHighlightInfo();
                    ulong ulUnAllocatedStartPos;
                    ulong ulUnAllocatedEndPos;
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        ulUnAllocatedStartPos = (pageUnAllocatedStartOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        ulUnAllocatedEndPos = (pageUnAllocatedEndOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    else
                    {
                        // For SQLite, an end that falls exactly on a page boundary becomes the
                        // full page size. Example with page size 4096: start 12388 and end 16384
                        // give positions 100 and 4096, a 3996-byte span.
                        ulUnAllocatedStartPos = pageUnAllocatedStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        ulUnAllocatedEndPos = pageUnAllocatedEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        if (ulUnAllocatedEndPos == 0L)
                        {
                            ulUnAllocatedEndPos = (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        }
                    }
                    // Only the journal branch can still reach here with a zero end. The end then
                    // becomes the start of the page's first cached record, which requires a
                    // cached, non-empty entry for iPageNo.
                    if (ulUnAllocatedEndPos == 0L)
                    {
                        objRecordHighlightInfoList = m_objRecordHighLightInfoList[iPageNo];
                        pageUnAllocatedEndOffset = objRecordHighlightInfoList[0].RecordStartOffset;
                        ulUnAllocatedEndPos = pageUnAllocatedEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    // Unlike record highlights, this length does not add 1: the end position is
                    // excluded.
                    hexView1.sysHexViewer1.ShowHighlightRecord((long)ulUnAllocatedStartPos, (long)(ulUnAllocatedEndPos - ulUnAllocatedStartPos), Color.Black, color);
                    // The int cast applies before the division, which gives the same result
                    // because in-page positions fit in an int.
                    recordHighlightInfo.StartLineNo = (int)ulUnAllocatedStartPos / 16;
                    recordHighlightInfo.StartColumnNo = (int)ulUnAllocatedStartPos % 16;
                    recordHighlightInfo.EndLineNo = (int)ulUnAllocatedEndPos / 16;
                    recordHighlightInfo.EndColumnNo = (int)ulUnAllocatedEndPos % 16;
                    recordHighlightInfo.ColorCode = string.Concat("rgb(", color.R, ",", color.G, ",", color.B, ")");
                    // The unallocated entry is stored only for pages that
                    // HighLightsRecordsFromPage has already cached.
                    if (m_objRecordHighLightInfoList.ContainsKey(iPageNo))
                    {
                        objRecordHighlightInfoList = m_objRecordHighLightInfoList[iPageNo];
                        if (!objRecordHighlightInfoList.Contains(recordHighlightInfo))
                        {
                            objRecordHighlightInfoList.Add(recordHighlightInfo);
                        }
                        m_objRecordHighLightInfoList[iPageNo] = objRecordHighlightInfoList;
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "GetUnAllocatedRegionOfPage", e);
            }
        }

        /// <summary>
        /// Zero-based page number from a byte offset by integer division, so 8192 with page size
        /// 4096 is page 2 and 8191 is page 1. A page size of 0 throws DivideByZeroException, which
        /// is logged, and -1 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalculatePageNo(ulong p_iStartOffset, int p_iPageSize)
        {
            int result = -1;
            try
            {
                result = (int)(p_iStartOffset / (ulong)p_iPageSize);
                return result;
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "CalculatePageNo", e);
                return result;
            }
        }

        /// <summary>
        /// Connects the hex page navigator's next, previous and first-page events to this view's
        /// loaders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterPageNavigatorEvents()
        {
            try
            {
                PageNaviagatorHexView.OnLoadNextView += PageNaviagatorHexView_OnLoadNextView;
                PageNaviagatorHexView.OnLoadPrevView += PageNaviagatorHexView_OnLoadPrevView;
                PageNaviagatorHexView.OnLoadFirstPageView += PageNaviagatorHexView_OnLoadFirstPageView;
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "RegisterPageNavigatorEvents", e);
            }
        }

        /// <summary>
        /// Stores the shared DTO, navigator and manager, builds this view's presenter, and passes
        /// the same objects to both page navigators. Manager events are registered last, after
        /// m_objManager is set, because RegisterManagerEvents subscribes on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeCommonObjects(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            try
            {
                m_objViewDTO = p_objViewDTO;
                m_objNavigator = p_objNavigator;
                m_objManager = p_objManager;
                m_objSysTabViewPresenter = new SysTabViewPresenter(m_objViewDTO, m_objNavigator, this);
                PageNaviagatorHexView.InitializeCommonObjects(m_objViewDTO, m_objNavigator, m_objManager);
                sysPageNavigatorTabularView.InitializeCommonObjects(m_objViewDTO, m_objNavigator, m_objManager);
                RegisterManagerEvents();
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "InitializeCommonObjects", e);
            }
        }

        /// <summary>
        /// Raises OnSelectedRecordInfo with the RecordLengInfo held in the RecordInfo cell of the
        /// clicked grid's current row. With no current cell, or a cell holding another type, the
        /// resulting exception is logged and no event is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridViewForTabuler_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewX dataGridViewX = (DataGridViewX)sender;
                RecordLengInfo objRecordLengInfo = (RecordLengInfo)dataGridViewX.Rows[dataGridViewX.CurrentCell.RowIndex].Cells["RecordInfo"].Value;
                if (OnSelectedRecordInfo != null)
                {
                    OnSelectedRecordInfo(objRecordLengInfo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "dataGridViewForTabuler_Click", ex);
            }
        }
    }
}
