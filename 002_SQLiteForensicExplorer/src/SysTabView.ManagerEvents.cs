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
        private void HighLightsRecordsFromPage(DataTable f_dataTable, int p_pageNo)
        {
            int num = -1;
            Color white = Color.White;
            ulong num2 = 0uL;
            ulong num3 = 0uL;
            int num4 = 0;
            int num5 = -1;
            int num6 = -1;
            int num7 = -1;
            ArrayList arrayList = new ArrayList();
            ArrayList arrayList2 = new ArrayList();
            ArrayList arrayList3 = new ArrayList();
            ulong num8 = 0uL;
            ulong num9 = 0uL;
            List<RecordHighlightInfo> list = null;
            RecordHighlightInfo recordHighlightInfo = null;
            try
            {
                m_objRecordHighLightInfoList.Clear();
                num4 = p_pageNo;
                if (m_objDicOffestList != null)
                {
                    m_objDicOffestList.Clear();
                }
                list = new List<RecordHighlightInfo>(f_dataTable.Rows.Count);
                foreach (DataRow row in f_dataTable.Rows)
                {
                    num++;
                    recordHighlightInfo = new RecordHighlightInfo();
                    list.Add(recordHighlightInfo);
                    string text = row["RecordItem_Type"].ToString();
                    num8 = (ulong)Convert.ToInt64(row["RecordItem_StartOffset"]);
                    num9 = (ulong)Convert.ToInt64(row["RecordItem_EndOffset"]);
                    recordHighlightInfo.RecordStartOffset = num8;
                    recordHighlightInfo.RecordEndOffset = num9;
                    string text2 = text;
                    if (text2 != null)
                    {
                        if (!(text2 == "DELETED"))
                        {
                            if (!(text2 == "SECURRED"))
                            {
                                if (text2 == "ACTIVE")
                                {
                                    num5++;
                                    if (num5 == m_objNormalColorList.Count)
                                    {
                                        num5 = 0;
                                    }
                                    if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType.Equals(DatabaseTable.DatabaseTableTypes.JOURNAL))
                                    {
                                        num8 -= 516uL;
                                        num9 -= 516uL;
                                    }
                                    white = GetColorCode(m_objNormalColorList, num5);
                                    num2 = num8 % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                    num3 = num9 % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                    hexView1.sysHexViewer1.ShowHighlightRecord((long)num2, (long)(num9 - num8) + 1L, Color.Black, white);
                                    arrayList2.Add(num2);
                                }
                            }
                            else
                            {
                                num7++;
                                if (num7 == m_objSecuredColorList.Count)
                                {
                                    num7 = 0;
                                }
                                if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType.Equals(DatabaseTable.DatabaseTableTypes.JOURNAL))
                                {
                                    num8 -= 516uL;
                                    num9 -= 516uL;
                                }
                                white = GetColorCode(m_objSecuredColorList, num7);
                                num2 = num8 % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                num3 = num9 % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                                hexView1.sysHexViewer1.ShowHighlightRecord((long)num2, (long)(num9 - num8) + 1L, Color.Black, white);
                                arrayList3.Add(num2);
                            }
                        }
                        else
                        {
                            num6++;
                            if (num6 == m_objDeleteColorList.Count)
                            {
                                num6 = 0;
                            }
                            if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType.Equals(DatabaseTable.DatabaseTableTypes.JOURNAL))
                            {
                                num8 -= 516uL;
                                num9 -= 516uL;
                            }
                            white = GetColorCode(m_objDeleteColorList, num6);
                            num2 = num8 % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            num3 = num9 % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                            hexView1.sysHexViewer1.ShowHighlightRecord((long)num2, (long)(num9 - num8) + 1L, Color.Black, white);
                            arrayList.Add(num2);
                        }
                    }
                    recordHighlightInfo.StartLineNo = (int)(num2 / 16uL);
                    recordHighlightInfo.StartColumnNo = (int)(num2 % 16uL);
                    recordHighlightInfo.EndLineNo = (int)(num3 / 16uL);
                    recordHighlightInfo.EndColumnNo = (int)(num3 % 16uL);
                    recordHighlightInfo.ColorCode = string.Concat("rgb(", white.R, ",", white.G, ",", white.B, ")");
                }
                m_objDicOffestList.Add("NORMAL", arrayList2);
                m_objDicOffestList.Add("DELETED", arrayList);
                m_objDicOffestList.Add("SECURRED", arrayList3);
                if (!m_objRecordHighLightInfoList.ContainsKey(num4))
                {
                    m_objRecordHighLightInfoList.Add(num4, list);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "HighLightsRecordsFromPage", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color GetColorCode(ArrayList p_objList, int pos)
        {
            Color result = Color.Empty;
            result = ColorTranslator.FromHtml(p_objList[pos].ToString());
            return result;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnClearQueryTabs()
        {
            ClearAllTabs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnExecuteQueryOnKeyPress()
        {
            ExecuteSelectedQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnSetTabulerVisibility(bool p_flag)
        {
            setTabulerVisibilty(p_flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnSetHexVisibility(bool p_flag)
        {
            setHexVisibility(p_flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnExoprtRecordComplete()
        {
            if (m_objManager.m_RecordContext != RecordContext.Export)
            {
                return;
            }
            ExportParams exportParams = new ExportParams();
            exportParams.m_intExportPercent = 100;
            m_objManager.UpdateExportProgress(exportParams);
            bool blnExported = m_objManager.CommitWriterObject(((Table)m_objViewDTO.m_objSysTreeViewDTO.m_objTable).m_ObjTableID);
            string @string = MessageClass.f_ClassResourceManager.GetString(blnExported ? "EXPORT_SUCCESSFULLY" : "EXPORT_FAILED", ResourceMapper.APP_LANGUAGE);
            new SysWarningBox(acceptButton: false)
            {
                lblMessage =
                {
                    Text = @string
                }
            }.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnRecordsOffsetForHex(DataTable p_objDataTable)
        {
            int num = -1;
            try
            {
                num = Convert.ToInt32(m_objPageInfo.PAGE_N0);
                HighLightsRecordsFromPage(p_objDataTable, num);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "RegisterManagerEvents", e);
            }
        }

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
                LogClass.Instance.LogError("SysTabView", "RegisterManagerEvents", e);
            }
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetUnAllocatedRegionOffsets(int p_iPageNo, string p_strIteratorType)
        {
            ulong num = 0uL;
            ulong num2 = 0uL;
            try
            {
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
                m_objSysWaitProgressView.ShowDialog();
                ColorTranslator.FromHtml("#fee3ba");
                if (m_objUnAllocatedPageInfo != null)
                {
                    ulong pageUnAllocatedStartOffset = m_objUnAllocatedPageInfo.m_PageUnAllocatedStartOffset;
                    ulong pageUnAllocatedEndOffset = m_objUnAllocatedPageInfo.m_PageUnAllocatedEndOffset;
                    if ((long)pageUnAllocatedStartOffset == m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedStartOffset && (long)pageUnAllocatedEndOffset == m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedEndOffset)
                    {
                        m_objUnAllocatedPageInfo = null;
                    }
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedStartOffset = (int)pageUnAllocatedStartOffset;
                    m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iUnAllocatedEndOffset = (int)pageUnAllocatedEndOffset;
                    PageNaviagatorHexView_OnLoadFirstPageView(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo);
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                    {
                        num = pageUnAllocatedStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        num2 = pageUnAllocatedEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        if (num2 == 0L)
                        {
                            num2 = pageUnAllocatedEndOffset - pageUnAllocatedStartOffset;
                        }
                    }
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        num = (pageUnAllocatedStartOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        num2 = (pageUnAllocatedEndOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    hexView1.sysHexViewer1.SelectRecordPosition((long)num, 1L);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "GetUnAllocatedRegionOffsets", e);
            }
        }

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
            catch (Exception e2)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForUnallocated_RunWorkerCompleted", e2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objWorkerForUnallocated_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                UnallocatedParams unallocatedParams = (UnallocatedParams)e.Argument;
                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = unallocatedParams.m_iPageNo;
                for (; m_objUnAllocatedPageInfo == null; m_objUnAllocatedPageInfo = m_objManager.GetUnAllocatedOffsets(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType))
                {
                    if (m_objSysWaitProgressView.IsForceStop || !PageNaviagatorHexView.btnNext.Enabled)
                    {
                        break;
                    }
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
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo < 0)
                            {
                                EnabledNextRecordButton(p_Flag: true);
                                EnabledPreviousRecordButton(p_Flag: false);
                                break;
                            }
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo--;
                        }
                        continue;
                    }
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType != NodeTypes.TABLENODE)
                    {
                        break;
                    }
                    if (unallocatedParams.m_strIteratorType.Equals("Next"))
                    {
                        if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                        {
                            int num = (int)m_CurrentTablePageList[m_CurrentTablePageList.Count - 1];
                            if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo == num - 1)
                            {
                                EnabledNextRecordButton(p_Flag: false);
                                EnabledPreviousRecordButton(p_Flag: true);
                                break;
                            }
                            int tableDataPageNo = getTableDataPageNo(++m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = tableDataPageNo - 1;
                        }
                        if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                        {
                            EnabledNextRecordButton(p_Flag: false);
                            EnabledPreviousRecordButton(p_Flag: true);
                            break;
                        }
                    }
                    else
                    {
                        int num2 = (int)m_CurrentTablePageList[0];
                        if (m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo == num2 - 1)
                        {
                            EnabledNextRecordButton(p_Flag: true);
                            EnabledPreviousRecordButton(p_Flag: false);
                            break;
                        }
                        int tableDataPageNo2 = getTableDataPageNo(--m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentTablePageIndex);
                        m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = tableDataPageNo2 - 1;
                    }
                }
                e.Result = m_objUnAllocatedPageInfo;
            }
            catch (Exception e2)
            {
                LogClass.Instance.LogError("SysTabView", "objWorkerForUnallocated_DoWork", e2);
            }
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetUnAllocatedRegionOfPage(ulong p_iPageStartOffset, ulong p_iPageEndOffset)
        {
            try
            {
                List<RecordHighlightInfo> list = null;
                RecordHighlightInfo recordHighlightInfo = null;
                int num = (int)(p_iPageStartOffset / (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);
                PageInfo pageInfo = null;
                pageInfo = m_objManager.GetUnAllocatedOffsets(num, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath, m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeDatabaseType);
                Color color = ColorTranslator.FromHtml("#fee3ba");
                if (pageInfo != null)
                {
                    ulong pageUnAllocatedStartOffset = pageInfo.m_PageUnAllocatedStartOffset;
                    ulong pageUnAllocatedEndOffset = pageInfo.m_PageUnAllocatedEndOffset;
                    recordHighlightInfo = new RecordHighlightInfo();
                    ulong num2;
                    ulong num3;
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        num2 = (pageUnAllocatedStartOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        num3 = (pageUnAllocatedEndOffset + 516uL) % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    else
                    {
                        num2 = pageUnAllocatedStartOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        num3 = pageUnAllocatedEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        if (num3 == 0L)
                        {
                            num3 = (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                        }
                    }
                    if (num3 == 0L)
                    {
                        list = m_objRecordHighLightInfoList[num];
                        pageUnAllocatedEndOffset = list[0].RecordStartOffset;
                        num3 = pageUnAllocatedEndOffset % (ulong)m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                    }
                    hexView1.sysHexViewer1.ShowHighlightRecord((long)num2, (long)(num3 - num2), Color.Black, color);
                    recordHighlightInfo.StartLineNo = (int)num2 / 16;
                    recordHighlightInfo.StartColumnNo = (int)num2 % 16;
                    recordHighlightInfo.EndLineNo = (int)num3 / 16;
                    recordHighlightInfo.EndColumnNo = (int)num3 % 16;
                    recordHighlightInfo.ColorCode = string.Concat("rgb(", color.R, ",", color.G, ",", color.B, ")");
                    if (m_objRecordHighLightInfoList.ContainsKey(num))
                    {
                        list = m_objRecordHighLightInfoList[num];
                        if (!list.Contains(recordHighlightInfo))
                        {
                            list.Add(recordHighlightInfo);
                        }
                        m_objRecordHighLightInfoList[num] = list;
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "GetUnAllocatedRegionOffsets", e);
            }
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridViewForTabuler_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewX dataGridViewX = (DataGridViewX)sender;
                RecordLengInfo p_iOffset = (RecordLengInfo)dataGridViewX.Rows[dataGridViewX.CurrentCell.RowIndex].Cells["RecordInfo"].Value;
                if (OnSelectedRecordInfo != null)
                {
                    OnSelectedRecordInfo(p_iOffset);
                }
            }
            catch (Exception e2)
            {
                LogClass.Instance.LogError("SysTabView", "dataGridViewForTabuler_Click", e2);
            }
        }
    }
}
