/*
 * Holds the query tab's event handlers for opening saved queries, exporting results and paging
 * through them. Opening saved queries creates one styled editor tab per selected grid row. Export
 * and paging share one pattern: a click handler builds a BackgroundWorker and a new wait dialog in
 * the shared m_objSysWaitProgressView field, starts the worker, then blocks in ShowDialog. The
 * worker's completion handler runs back on the UI thread, closes that dialog and applies the
 * result. Export reads sysDataGridSQLite1.m_dtFilteredSource and streams each row through
 * m_objManager's writer. Paging asks m_objManager for the next or previous block and reloads the
 * grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FileItems;
using NReco.PdfGenerator;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using SysDataGridSQLite;



namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {

        #region Methods
      
         /// <summary>
         /// For each selected row, builds a new query tab whose title is cell 0 and whose editor
         /// text is cell 1. Because "as string" is used, a non-string cell value becomes null
         /// rather than throwing. Every iteration selects its new tab, so with three rows selected
         /// the third row's tab is the one left showing. An exception part way through is logged
         /// and stops the loop, and tabs already created stay open.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void objSysOpenQuery_OnSelectedRows(DataGridViewSelectedRowCollection p_objSelectedRowsCol)
        {
            DataGridViewRow objDgvRow = null;
            SuperTabItem objTabItem = null;
            Color[] TabBackColor;
            DataGridViewCell objDgvCell = null;
            string strQueryName = string.Empty;
            string strQueryValu = string.Empty;

            try
            {
                for (int intIndex = 0; intIndex < p_objSelectedRowsCol.Count; intIndex++)
                {
                    objDgvRow = p_objSelectedRowsCol[intIndex];
                    objDgvCell = objDgvRow.Cells[0];

                    strQueryName = objDgvCell.Value as string;

                    objDgvCell = objDgvRow.Cells[1];
                    strQueryValu = objDgvCell.Value as string;

                    // CreateTab both adds the tab to QueryTabControl and returns it, so the
                    // styling below applies to the tab the user will see.
                    objTabItem = QueryTabControl.CreateTab(strQueryName);

                    TabBackColor = objTabItem.TabColor.Default.Disabled.Background.Colors;
                    // Each state's background gets a fresh one-element array, so that index 0 can
                    // be written directly on the next lines. The value read from the tab just
                    // before is replaced without being used.
                    TabBackColor = new Color[1];

                    objTabItem.TabColor.Default.Disabled.Background.Colors = TabBackColor;
                    objTabItem.TabColor.Default.Disabled.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                    objTabItem.TabColor.Default.Disabled.InnerBorder = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                    objTabItem.TabColor.Default.Disabled.OuterBorder = System.Drawing.ColorTranslator.FromHtml("183, 183, 183");

                    TabBackColor = objTabItem.TabColor.Default.MouseOver.Background.Colors;
                    TabBackColor = new Color[1];

                    objTabItem.TabColor.Default.MouseOver.Background.Colors = TabBackColor;
                    objTabItem.TabColor.Default.MouseOver.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("201,201,201");
                    objTabItem.TabColor.Default.MouseOver.InnerBorder = System.Drawing.ColorTranslator.FromHtml("201,201,201");
                    objTabItem.TabColor.Default.MouseOver.OuterBorder = System.Drawing.ColorTranslator.FromHtml("183, 183, 183");

                    TabBackColor = objTabItem.TabColor.Default.Normal.Background.Colors;
                    TabBackColor = new Color[1];

                    objTabItem.TabColor.Default.Normal.Background.Colors = TabBackColor;
                    objTabItem.TabColor.Default.Normal.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                    objTabItem.TabColor.Default.Normal.InnerBorder = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                    objTabItem.TabColor.Default.Normal.OuterBorder = System.Drawing.ColorTranslator.FromHtml("183, 183, 183");

                    // Selected and SelectedMouseOver use the same fill and borders with white
                    // text, so a selected tab keeps its look while the pointer is over it.
                    TabBackColor = objTabItem.TabColor.Default.Selected.Background.Colors;
                    TabBackColor = new Color[1];
                    objTabItem.TabColor.Default.Selected.Background.Colors = TabBackColor;
                    objTabItem.TabColor.Default.Selected.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                    objTabItem.TabColor.Default.Selected.InnerBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                    objTabItem.TabColor.Default.Selected.OuterBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                    objTabItem.TabColor.Default.Selected.Text = Color.White;

                    TabBackColor = objTabItem.TabColor.Default.SelectedMouseOver.Background.Colors;
                    TabBackColor = new Color[1];

                    objTabItem.TabColor.Default.SelectedMouseOver.Background.Colors = TabBackColor;
                    objTabItem.TabColor.Default.SelectedMouseOver.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                    objTabItem.TabColor.Default.SelectedMouseOver.InnerBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                    objTabItem.TabColor.Default.SelectedMouseOver.OuterBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");

                    // The editor shares this view's manager and navigator, and its query box is
                    // made writable and filled with the saved query text. Fill docking makes it
                    // take the whole tab page.
                    QueryEditorCntrl objQueryEditorCntrl = new QueryEditorCntrl(m_objManager, m_objNavigator);
                    objQueryEditorCntrl.BackColor = Color.White;
                    objQueryEditorCntrl.pnlExecuteQuery.BackColor = Color.White;
                    objQueryEditorCntrl.txtbxQuery.BackColor = Color.White;
                    objQueryEditorCntrl.txtbxQuery.ReadOnly = false;
                    objQueryEditorCntrl.txtbxQuery.Text = strQueryValu;
                    objQueryEditorCntrl.Dock = DockStyle.Fill;
                    objTabItem.AttachedControl.Controls.Add(objQueryEditorCntrl);
                    QueryTabControl.SelectedTab = objTabItem;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objSysOpenQuery_OnSelectedRows", ex);
            }
        }

        /// <summary>
        /// Copies a DataRow into a Record, with one Column per item holding the table's column name
        /// and the value as a string. Convert.ToString turns null and DBNull into an empty string,
        /// so empty cells export as blank values. If copying fails part way, the error is logged
        /// and the partly filled Record is still returned. The export loop passes such a record on
        /// to SaveItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private Record CreateRecordObjectFromDgvRow(DataRow p_objDataRow)
        {
            Record objRecord = null;

            try
            {
                objRecord = new Record();
                objRecord.m_ColumnList = new Column[p_objDataRow.ItemArray.Length];

                for (int intIndex = 0; intIndex < p_objDataRow.ItemArray.Length; intIndex++)
                {
                    objRecord.m_ColumnList[intIndex] = new Column();
                    objRecord.m_ColumnList[intIndex].m_strColumnName = p_objDataRow.Table.Columns[intIndex].ColumnName;
                    objRecord.m_ColumnList[intIndex].m_strColumnValue = Convert.ToString(p_objDataRow.ItemArray[intIndex]);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTabView", "CreateRecordObjectFromDgvRow", e);
            }

            return objRecord;
        }

        /// <summary>
        /// Sets up a CSV export, but only starts the worker when the ContextExport dialog returns
        /// OK. That dialog works on m_objViewDTO, which the worker later reads for the destination
        /// path. Cancelling leaves the worker unused and the wait view never shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCSV_Click(object sender, EventArgs e)
        {
            try
            {
                BackgroundWorker objBgExportQueryResult = new BackgroundWorker();
                objBgExportQueryResult.DoWork += new DoWorkEventHandler(objBgExportQueryResult_DoWork);
                objBgExportQueryResult.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgExportQueryResult_RunWorkerCompleted);

                m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);

                ContextExport objContextExport = new ContextExport(m_objViewDTO);

                if (objContextExport.ShowDialog() == DialogResult.OK)
                {
                    // The worker must be started before ShowDialog, because ShowDialog blocks this
                    // handler until the completion handler closes the wait view.
                    objBgExportQueryResult.RunWorkerAsync(Enumerators.ExportType.CSV);
                    m_objSysWaitProgressView.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnCSV_Click", ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread once the export worker ends, whether the export succeeded or not.
        /// It flags the shared wait view as stopped and closes it, which returns control from the
        /// ShowDialog call in btnCSV_Click or btnPDF_Click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void objBgExportQueryResult_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgExportQueryResult_RunWorkerCompleteds", ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread with the export type passed to RunWorkerAsync. It builds the
        /// output path, opens m_objManager's writer, saves every row of the filtered grid table,
        /// then commits and reports the outcome. The calls must run in the order
        /// InitializeWriterObject, SaveItem for each row, then CommitWriterObject. Because every
        /// exception is caught here, the completion handler never sees an error, and failures show
        /// up only as the EXPORT_FAILED message and a log entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void objBgExportQueryResult_DoWork(object sender, DoWorkEventArgs e)
        {
            string strShowMessage = string.Empty;
            DataRow objDataRow = null;
            Record objRecord = null;

            try
            {
                Enumerators.ExportType eExportType = (Enumerators.ExportType)e.Argument;
                string queryResultFilename = m_objManager.RemoveInvalidCharsFromFileName(m_objViewDTO.m_objAddQueryViewDTO.m_strQueryTabName);
                // For example, a destination of C:\out with ExportType.CSV gives C:\out\<cleaned
                // tab name>.csv, since the enum name is lower-cased to form the extension.
                string strExportPath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + queryResultFilename + "." + eExportType.ToString().ToLower();
                // The path returned by getNewFileSequence replaces the one built above and is the
                // path the writer opens.
                strExportPath = m_objManager.getNewFileSequence(strExportPath);
                m_objManager.InitializeWriterObject(strExportPath, eExportType);

                // Reads m_dtFilteredSource, so only rows left after the grid's filtering are
                // exported. Zero rows still lead to a commit.
                for (int intIndex = 0; intIndex < sysDataGridSQLite1.m_dtFilteredSource.Rows.Count; intIndex++)
                {
                    objDataRow = sysDataGridSQLite1.m_dtFilteredSource.Rows[intIndex];
                    objRecord = CreateRecordObjectFromDgvRow(objDataRow);
                  
                    m_objManager.SaveItem(objRecord, eExportType);
                }

                bool blnExported = m_objManager.CommitWriterObject();
                // The bool returned by the commit alone decides whether the success or the failure
                // message is shown.
                strShowMessage = MessageClass.f_ClassResourceManager.GetString(blnExported ? "EXPORT_SUCCESSFULLY" : "EXPORT_FAILED", ResourceMapper.APP_LANGUAGE);

                ShowMessage(strShowMessage);
            }
            catch (Exception ex)
            {
                ShowMessage(MessageClass.f_ClassResourceManager.GetString("EXPORT_FAILED", ResourceMapper.APP_LANGUAGE));
                LogClass.Instance.LogError("SysTabView", "objBgExportQueryResult_DoWork", ex);
            }
        }

        /// <summary>
        /// Does the same as btnCSV_Click but passes ExportType.PDF, so the shared DoWork handler
        /// writes a .pdf file through the same writer calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    BackgroundWorker objBgExportQueryResult = new BackgroundWorker();
                    objBgExportQueryResult.DoWork += new DoWorkEventHandler(objBgExportQueryResult_DoWork);
                    objBgExportQueryResult.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgExportQueryResult_RunWorkerCompleted);

                    m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                    m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);

                    ContextExport objContextExport = new ContextExport(m_objViewDTO);

                    if (objContextExport.ShowDialog() == DialogResult.OK)
                    {
                        objBgExportQueryResult.RunWorkerAsync(Enumerators.ExportType.PDF);
                        m_objSysWaitProgressView.ShowDialog();
                    }
                }

                catch (Exception ex)
                {
                    LogClass.Instance.LogError("SysTabView", "btnPDF_Click", ex);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnPDF_Click", ex);
            }
        }

        /// <summary>
        /// Tells any OnSelectedTab subscriber that the SQL editor tab was chosen, passing the enum
        /// value as an int. It then records that tab in the view DTO before ExecuteSelectedQuery
        /// runs, so the query step sees the updated selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void QueryEditorTabItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnSelectedTab != null)
                {
                    OnSelectedTab.Invoke((int)Enumerators.TabNames.SQLEditorTab);
                }

                m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.SQLEditorTab;
                ExecuteSelectedQuery();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "QueryEditorTabItem_Click", ex);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Loads the next block of results for the current query. The grid's rows and columns are
        /// cleared first, so the old page is gone while the wait view is up. The query text and
        /// database path are read here on the UI thread and handed to the worker in
        /// ExecuteQueryThreadParams. ShowDialog then blocks until
        /// objBgNextQueryExecution_RunWorkerCompleted closes the wait view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnNextPageRecord_Click(object sender, EventArgs e)
        {
            try
            {
                BackgroundWorker objBgQueryExecution = new BackgroundWorker();
                objBgQueryExecution.DoWork += new DoWorkEventHandler(objBgNextQueryExecution_DoWork);
                objBgQueryExecution.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgNextQueryExecution_RunWorkerCompleted);

                sysDataGridSQLite1.ClearSysGridView();
                sysDataGridSQLite1.PrimaryGrid.Columns.Clear();

                // Uses the query text stored in the view DTO, trimmed, rather than whatever is
                // currently typed in an editor.
                string queryString = m_objViewDTO.m_objAddQueryViewDTO.m_strQueryText.Trim();

                ExecuteQueryThreadParams objExecuteQueryThreadParams = new ExecuteQueryThreadParams();
                objExecuteQueryThreadParams.m_strQueryText = queryString;
                // The database file is the one belonging to the node currently selected in the
                // tree view DTO.
                objExecuteQueryThreadParams.m_strDBFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                objBgQueryExecution.RunWorkerAsync(objExecuteQueryThreadParams);
                m_objSysWaitProgressView.ShowDialog();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnNextPageRecord_Click", ex);
            }
        }

        /// <summary>
        /// Applies a next-page result on the UI thread after closing the wait view. With rows, it
        /// loads them and re-enables Prev. Next is disabled when fewer than 500 rows came back: 500
        /// keeps Next on, while 120 turns it off. A null or empty table disables Next and enables
        /// Prev. The worker's own failures also arrive as a null result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void objBgNextQueryExecution_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataTable objDataTable = null;

            try
            {
                objDataTable = (DataTable)e.Result;

                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }

                if ((objDataTable != null) && (objDataTable.Rows.Count > 0))
                {
                    loadSysGridView(objDataTable);                    
                    btnPrevPageRecords.Enabled = true;
                    if (objDataTable.Rows.Count < 500)
                    {

                        btnNextPageRecord.Enabled = false;
                    }
                    
                }
                else
                {
                    btnNextPageRecord.Enabled = false;
                    btnPrevPageRecords.Enabled = true;
                   
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgNextQueryExecution_RunWorkerCompleted", ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread and only fetches the page, leaving all control updates to the
        /// completion handler. If GetNextPageQueryResult throws, the error is logged and e.Result
        /// stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void objBgNextQueryExecution_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable objDataTable = null;
            ExecuteQueryThreadParams objThreadParams = null;

            try
            {
                objThreadParams = (ExecuteQueryThreadParams)e.Argument;
                objDataTable = m_objManager.GetNextPageQueryResult(objThreadParams.m_strDBFilePath, objThreadParams.m_strQueryText);

                e.Result = objDataTable;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgNextQueryExecution_DoWork", ex);
            }
        }

        /// <summary>
        /// Does the same as btnNextPageRecord_Click but wires the previous-page handlers, so the
        /// manager is asked for the preceding block of results for the same query and database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void btnPrevPageRecords_Click(object sender, EventArgs e)
        {
            try
            {
                BackgroundWorker objBgQueryExecution = new BackgroundWorker();
                objBgQueryExecution.DoWork += new DoWorkEventHandler(objBgPrevQueryExecution_DoWork);
                objBgQueryExecution.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgPrevQueryExecution_RunWorkerCompleted);

                sysDataGridSQLite1.ClearSysGridView();
                sysDataGridSQLite1.PrimaryGrid.Columns.Clear();

                string queryString = m_objViewDTO.m_objAddQueryViewDTO.m_strQueryText.Trim();

                ExecuteQueryThreadParams objExecuteQueryThreadParams = new ExecuteQueryThreadParams();
                objExecuteQueryThreadParams.m_strQueryText = queryString;
                objExecuteQueryThreadParams.m_strDBFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
                m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                objBgQueryExecution.RunWorkerAsync(objExecuteQueryThreadParams);
                m_objSysWaitProgressView.ShowDialog();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnPrevPageRecords_Click", ex);
            }

        }

        /// <summary>
        /// Applies a previous-page result on the UI thread. Unlike the next-page handler, it also
        /// clears the shared wait view field after closing it. With rows, it loads them and
        /// re-enables Next. An empty or null result disables Prev and enables Next.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void objBgPrevQueryExecution_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataTable objDataTable = null;

            try
            {
                objDataTable = (DataTable)e.Result;

                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                    m_objSysWaitProgressView = null;
                }

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    loadSysGridView(objDataTable);
                    btnNextPageRecord.Enabled = true;
                    // A result of fewer than 500 rows turns off Prev, so for example a 120-row
                    // block leaves no way to page further back.
                    if (objDataTable.Rows.Count < 500)
                    {
                        btnPrevPageRecords.Enabled = false;
                        btnNextPageRecord.Enabled = false;
                    }
                    
                }
                else
                {
                    btnPrevPageRecords.Enabled = false;
                    btnNextPageRecord.Enabled = true;
                   
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgPrevQueryExecution_RunWorkerCompleted", ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It stores the manager's previous-page table as the result,
        /// and if GetPrevPageQueryResult throws, it logs the error and leaves the result null,
        /// which the completion handler treats as an empty page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void objBgPrevQueryExecution_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable objDataTable = null;
            ExecuteQueryThreadParams objThreadParams = null;

            try
            {
                objThreadParams = (ExecuteQueryThreadParams)e.Argument;
                objDataTable = m_objManager.GetPrevPageQueryResult(objThreadParams.m_strDBFilePath, objThreadParams.m_strQueryText);
                e.Result = objDataTable;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgPrevQueryExecution_DoWork", ex);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the container of designer-created components only on an explicit dispose, then
        /// lets the base UserControl release the control and its children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
