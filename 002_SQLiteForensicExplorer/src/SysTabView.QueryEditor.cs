/*
 * Runs SELECT queries typed into tabbed query editors against the SQLite database chosen in the
 * tree, and shows any grid cell's bytes in a hex and preview dialog. A query starts in
 * ExecuteSelectedQuery, which reads the selected tab's editor, passes the text, tab name and
 * database path to a BackgroundWorker, and blocks on a modal wait dialog.
 * objBgForQueryExecution_DoWork quotes the parsed table name and asks m_objManager for a
 * DataTable, and objBgForQueryExecution_RunWorkerCompleted closes the wait dialog and loads the
 * grid. Each tab's panel holds its QueryEditorCntrl as Controls[0], which every tab handler relies
 * on. Clicking a cell writes its bytes to a GUID-named file under PreViewTemp, raises
 * OnSelectedRecordInfo and opens the preview dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using LocalLibrary;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SysDataGridSQLite;
using DevComponents.DotNetBar.SuperGrid.Style;
using CommonUtility;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        #region <<<<<<<< Private Methods >>>>>>>>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadSysGridView_backup(DataTable p_objDataTable)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearAllTabs()
        {
            // Keeps tab 0 with an empty editor and an empty grid, and closes every other tab; any
            // exception is logged, not rethrown.
            ControlCollection objControlCollection = null;
            int intTotalTab = QueryTabControl.Tabs.Count;

            try
            {
                // Walks from the last tab to the first so closing a tab does not shift the indexes
                // still to be visited; with 3 tabs, tabs 2 and 1 are closed and tab 0 is reset.
                for (int i = intTotalTab - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        // The editor is found as the first control of the tab's attached panel,
                        // the same layout AddQueryMenuItem_Click builds.
                        SuperTabControlPanel objSuperTabControlPanel = (SuperTabControlPanel)((SuperTabItem)QueryTabControl.Tabs[i]).AttachedControl;
                        objControlCollection = ((Control)objSuperTabControlPanel).Controls;
                        View.QueryEditorCntrl objQueryEditor = (View.QueryEditorCntrl)objControlCollection[0];
                        ((Control)objQueryEditor.txtbxQuery).Text = string.Empty;
                        // Clearing Tag drops the database path that
                        // objBgForQueryExecution_RunWorkerCompleted stores after a successful
                        // query.
                        objQueryEditor.Tag = null;

                        //Clear sys Grid view..
                        sysDataGridSQLite1.ClearSysGridView();
                        // Columns are cleared as well as rows, so the next result can bring its
                        // own column set.
                        sysDataGridSQLite1.PrimaryGrid.Columns.Clear();
                    }
                    else //close the all other tabs.....
                    {
                        this.QueryTabControl.CloseTab(((SuperTabItem)QueryTabControl.Tabs[i]));
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysDataGridSQLite1_CellClick(object sender, GridCellClickEventArgs e)
        {
            // Copies the clicked cell's bytes to a temporary file, describes that file as a record
            // spanning offset 0 to its length, and hands it to OnSelectedRecordInfo and
            // ShowContentOfCell.
            byte[] data = null;
            object objFromFile = null;
            try
            {
                // Temporary files go in a PreViewTemp folder under the application's startup
                // folder, created on first use; each click adds a new GUID-named file.
                string documentsPath = Application.StartupPath + @"\" + "PreViewTemp";
                if (!Directory.Exists(documentsPath))
                {
                    Directory.CreateDirectory(documentsPath);
                }

                // A cell's Tag, when set, is preferred over its Value as the source for the text
                // fallback below.
                if (e.GridCell.Tag == null)
                {
                    objFromFile = e.GridCell.Value;
                }
                else
                {
                    objFromFile = e.GridCell.Tag;
                }

                TypeConverter converter;
                try
                {
                    // GetConverter throws when Value is null, which drops to the text fallback.
                    converter = TypeDescriptor.GetConverter(e.GridCell.Value.GetType());

                    // Image values use ImageConverter to become bytes; any other value is cast
                    // straight to byte[].
                    if (converter.GetType().Equals(typeof(byte[])) || converter.GetType().Equals(typeof(System.Drawing.ImageConverter)))
                    {
                        data = (byte[])converter.ConvertTo(e.GridCell.Value, typeof(byte[]));
                    }
                    else
                    {
                        data = (byte[])e.GridCell.Value;
                    }
                }
                catch (Exception ex)
                {
                    // Values that are not byte arrays fail the cast and land here, so they are
                    // stored as UTF-8 text; an integer 42 becomes the two bytes of "42". If both
                    // Tag and Value are null, ToString throws and the outer catch logs it.
                    data = Encoding.UTF8.GetBytes(objFromFile.ToString());
                }

                string filePath = documentsPath + @"\" + Guid.NewGuid().ToString() + ".txt";
                File.WriteAllBytes(filePath, data);

                // The record covers the whole file: with 10 bytes written, RecordStartOffset is 0
                // and RecordEndOffset is 10.
                RecordLengInfo objRecordLengInfo = new RecordLengInfo();
                objRecordLengInfo.RecordStartOffset = 0;
                objRecordLengInfo.RecordEndOffset = (ulong)data.Length;
                objRecordLengInfo.m_strFilePath = filePath;

                // The event fires only when a handler is subscribed, and before the preview dialog
                // opens.
                if (OnSelectedRecordInfo != null)
                {
                    OnSelectedRecordInfo(objRecordLengInfo);
                }

                ShowContentOfCell(e.GridCell ,objRecordLengInfo);
            }
            catch(Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "sysDataGridSQLite1_CellClick", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ObjectToBytes(Object o)
        {
            // A null object gives null, not an empty array.
            if (o == null)
                return null;

             // The byte count is the object's unmanaged size as reported by Marshal.SizeOf, and
             // each byte is read with Marshal.ReadByte at offsets 0 to size minus 1.
             int objsize = Marshal.SizeOf(o);
            byte[] arr = new byte[objsize];

            for (int i = 0; i < objsize; i++)
            {
                arr[i] = Marshal.ReadByte(o, i);
            }
            return arr;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SerializeBase64(object o)
        {
            // Serializes the object with BinaryFormatter and returns the stream length, a colon
            // and the Base64 of those bytes, for example "120:AAEAAAD...".
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, o);
            long len = ms.Length;
            // GetBuffer can be longer than the data written, so only the first len bytes are
            // encoded.
            byte[] bytes = ms.GetBuffer();
           string result = len + ":" + Convert.ToBase64String(bytes, 0, (int)len, Base64FormattingOptions.None);
           return result;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysDataGridSQLite1_CellInfoClick(object sender, GridCellClickEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysDataGridSQLite1_CellDoubleClick(object sender, GridCellDoubleClickEventArgs e)
        {
            // A double click reuses the single-click path, so it also writes a temp file, raises
            // OnSelectedRecordInfo and opens a preview.
            sysDataGridSQLite1_CellClick(sender, new GridCellClickEventArgs(e.GridPanel, e.GridCell));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowContentOfCell(GridCell gridCell, RecordLengInfo objRecordLengInfo)
        {
            // Reads the record range from the file in objRecordLengInfo, writes it to a second
            // temp file for the hex viewer, and shows the preview dialog modally.
            byte[] data = null;
            View.SysPreview frmPreview = null;
            MemoryStream objdata = null;
            string documentsPath = string.Empty;

            try
            {
                // Cells with a negative row index are ignored and open no dialog.
                if (gridCell.RowIndex < 0)
                {
                    return;
                }

                objdata = new MemoryStream();
                // The preview form shares m_objViewDTO, whose SysPreview settings are set just
                // before it is shown.
                frmPreview = new View.SysPreview(this.m_objViewDTO);

                int intRow = gridCell.RowIndex;
                int intColumn = gridCell.ColumnIndex;
                string filePath = objRecordLengInfo.m_strFilePath;
                ulong StartOffset = objRecordLengInfo.RecordStartOffset;
                ulong EndOffset = objRecordLengInfo.RecordEndOffset;


                documentsPath = Application.StartupPath + @"\" + "PreViewTemp";
                if (!Directory.Exists(documentsPath))
                {
                    Directory.CreateDirectory(documentsPath);
                }

                string previewFilePath = documentsPath + @"\" + Guid.NewGuid().ToString() + ".txt";

                //Get the data from file..............
                data = readData(StartOffset, (int)(EndOffset - StartOffset), filePath);
                objdata.Write(data, 0, data.Length);

                byte[] previewData = objdata.ToArray();
                File.WriteAllBytes(previewFilePath, previewData);

                // An empty cell value gives zero bytes, so no dialog is shown and the form is
                // disposed at once.
                if (previewData.Length > 0)
                {
                    // The hex viewer loads the copy in previewFilePath, starting at position 0.
                    frmPreview.HexViewerOfClmn.HexViewOfNode(0, (long)previewData.Length, HexViewer.STREAM_POSITION.POSITION_CURRENT, previewFilePath);

                    // The bytes passed to SetColumnData come from the hex viewer's byte provider
                    // over the original file, not from the copy.
                    data = frmPreview.HexViewerOfClmn.GetByteProvider(0, (long)previewData.Length, filePath);

                    // Both tab flags are reset before the dialog opens.
                    m_objViewDTO.m_objSysPreviewDTO.IsHexTabSelected = false;
                    m_objViewDTO.m_objSysPreviewDTO.IsPreviewTabSelected = false;
                    frmPreview.SetColumnData(data);
                    frmPreview.ShowDialog();
                }
                // Dispose is reached only when no exception was thrown above.
                frmPreview.Dispose();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "ShowContentOfCell", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvForQueryResult_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #region <<<<<<< Events >>>>>>>>>>>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddQueryMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a new query tab with its own editor, styles its states, selects it and
            // empties the result grid.
            SuperTabItem objNewTabItem = null;
            Color[] bColor;

            string strDefaultTabTitle = string.Empty;
            try
            {
                // The title is a localized resource plus the tab count before creation; with 2
                // tabs open the new one is named with suffix 2.
                strDefaultTabTitle = MessageClass.f_ClassResourceManager.GetString("TAB_SUBQUERY", ResourceMapper.APP_LANGUAGE);

                objNewTabItem = QueryTabControl.CreateTab(strDefaultTabTitle + QueryTabControl.Tabs.Count);

                //change Tab color
                bColor = objNewTabItem.TabColor.Default.Disabled.Background.Colors;
                // Each state gets a fresh one-element colour array, so that index 0 exists before
                // it is written.
                bColor = new Color[1];
                objNewTabItem.TabColor.Default.Disabled.Background.Colors = bColor;
                // FromHtml takes comma-separated red, green, blue values here.
                objNewTabItem.TabColor.Default.Disabled.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                objNewTabItem.TabColor.Default.Disabled.InnerBorder = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                objNewTabItem.TabColor.Default.Disabled.OuterBorder = System.Drawing.ColorTranslator.FromHtml("183, 183, 183");
                objNewTabItem.TabColor.Default.Disabled.CloseMarker = Color.Black;

                bColor = objNewTabItem.TabColor.Default.MouseOver.Background.Colors;
                bColor = new Color[1];
                objNewTabItem.TabColor.Default.MouseOver.Background.Colors = bColor;
                objNewTabItem.TabColor.Default.MouseOver.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("201,201,201");
                objNewTabItem.TabColor.Default.MouseOver.InnerBorder = System.Drawing.ColorTranslator.FromHtml("201,201,201");
                objNewTabItem.TabColor.Default.MouseOver.OuterBorder = System.Drawing.ColorTranslator.FromHtml("183, 183, 183");
                objNewTabItem.TabColor.Default.MouseOver.CloseMarker = Color.Black;

                bColor = objNewTabItem.TabColor.Default.Normal.Background.Colors;
                bColor = new Color[1];
                objNewTabItem.TabColor.Default.Normal.Background.Colors = bColor;
                objNewTabItem.TabColor.Default.Normal.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                objNewTabItem.TabColor.Default.Normal.InnerBorder = System.Drawing.ColorTranslator.FromHtml("238,238,238");
                objNewTabItem.TabColor.Default.Normal.OuterBorder = System.Drawing.ColorTranslator.FromHtml("183, 183, 183");
                objNewTabItem.TabColor.Default.Normal.CloseMarker = Color.Black;

                bColor = objNewTabItem.TabColor.Default.Selected.Background.Colors;
                bColor = new Color[1];
                objNewTabItem.TabColor.Default.Selected.Background.Colors = bColor;
                // Only the selected states use the highlight colour, and only Selected turns the
                // text white.
                objNewTabItem.TabColor.Default.Selected.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                objNewTabItem.TabColor.Default.Selected.InnerBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                objNewTabItem.TabColor.Default.Selected.OuterBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                objNewTabItem.TabColor.Default.Selected.Text = Color.White;
                objNewTabItem.TabColor.Default.Selected.CloseMarker = Color.Black;

                bColor = objNewTabItem.TabColor.Default.SelectedMouseOver.Background.Colors;
                bColor = new Color[1];
                objNewTabItem.TabColor.Default.SelectedMouseOver.Background.Colors = bColor;
                objNewTabItem.TabColor.Default.SelectedMouseOver.Background.Colors[0] = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                objNewTabItem.TabColor.Default.SelectedMouseOver.InnerBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                objNewTabItem.TabColor.Default.SelectedMouseOver.OuterBorder = System.Drawing.ColorTranslator.FromHtml("1,168,236");
                objNewTabItem.TabColor.Default.SelectedMouseOver.CloseMarker = Color.Black;
                // The editor is built with the shared manager and navigator, and must be the
                // panel's first control for the other tab handlers to find it.
                View.QueryEditorCntrl objQueryEditorUserControl = new View.QueryEditorCntrl(m_objManager, m_objNavigator);
                SuperTabControlPanel objSuperTabControlPanel = new SuperTabControlPanel();
                objQueryEditorUserControl.BackColor = System.Drawing.Color.White;
                objQueryEditorUserControl.pnlExecuteQuery.BackColor = System.Drawing.Color.White;
                objQueryEditorUserControl.txtbxQuery.BackColor = System.Drawing.Color.White;
                objQueryEditorUserControl.txtbxQuery.ReadOnly = false;
                objQueryEditorUserControl.Dock = DockStyle.Fill;
                objNewTabItem.AttachedControl.Controls.Add(objQueryEditorUserControl);
                // Selecting the new tab raises QueryTabControl_SelectedTabChanged, which runs
                // ExecuteSelectedQuery; an empty editor only clears the grid.
                QueryTabControl.SelectedTab = objNewTabItem;

                //Clear sys Grid view..
                sysDataGridSQLite1.ClearSysGridView();
                sysDataGridSQLite1.PrimaryGrid.Columns.Clear();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "AddQueryMenuItem_Click", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueryTabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            try
            {
                // Switching tabs reruns the newly selected tab's query, so the grid always shows
                // that tab's result or nothing.
                ExecuteSelectedQuery();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveQueryMenuItem_Click(object sender, EventArgs e)
        {
            ControlCollection objControlCollection = null;
            string strMessage = string.Empty;

            try
            {
                // Reads the selected tab's editor; empty text opens a warning box, and non-SELECT
                // text gets the unsupported-query message.
                SuperTabControlPanel objSuperTabControlPanel = (SuperTabControlPanel)((SuperTabItem)QueryTabControl.Tabs[QueryTabControl.SelectedTabIndex]).AttachedControl;
                objControlCollection = ((Control)objSuperTabControlPanel).Controls;
                View.QueryEditorCntrl objQueryEditor = (View.QueryEditorCntrl)objControlCollection[0];

                if (!string.IsNullOrEmpty(objQueryEditor.txtbxQuery.Text.Trim()))
                {
                    // The check is a case-insensitive prefix after trimming, so " select * from t"
                    // passes and "WITH x AS ..." does not.
                    if (objQueryEditor.txtbxQuery.Text.Trim().StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // AddQuery opens modeless, prefilled with the trimmed query text.
                        View.AddQuery objAddQuery = new View.AddQuery(m_objManager, m_objNavigator, m_objViewDTO);
                        objAddQuery.txtQuery.Text = objQueryEditor.txtbxQuery.Text.Trim();

                        objAddQuery.Show();
                    }
                    else
                    {
                        strMessage = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_SUPPORTEDQUERY", ResourceMapper.APP_LANGUAGE);
                        ShowMessage(strMessage);
                    }
                }
                else
                {

                    SQLiteForensicExplorer.View.SysWarningBox frmAddSourceWarnigBox = new SQLiteForensicExplorer.View.SysWarningBox(false);
                    frmAddSourceWarnigBox.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_SAVE_QUERY", ResourceMapper.APP_LANGUAGE);
                    frmAddSourceWarnigBox.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "SaveQueryMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Executed the selecied query and load the data onto the grid
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteSelectedQuery()
        {
            ControlCollection objControlCollection = null;

            try
            {
                // A new worker is created for each run, with DoWork and RunWorkerCompleted
                // attached before it starts.
                BackgroundWorker objBgForQueryExecution = new BackgroundWorker();

                objBgForQueryExecution.DoWork += new DoWorkEventHandler(objBgForQueryExecution_DoWork);
                objBgForQueryExecution.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgForQueryExecution_RunWorkerCompleted);

                SuperTabControlPanel objSuperTabControlPanel = (SuperTabControlPanel)((SuperTabItem)QueryTabControl.Tabs[QueryTabControl.SelectedTabIndex]).AttachedControl;
                objControlCollection = ((Control)objSuperTabControlPanel).Controls;

                View.QueryEditorCntrl objQueryEditor = (View.QueryEditorCntrl)objControlCollection[0];

                // Empty text clears the grid without querying; whitespace-only text is not empty,
                // so it runs and DoWork discards it after trimming.
                if (!string.IsNullOrEmpty(objQueryEditor.txtbxQuery.Text))
                {
                    ExecuteQueryThreadParams objThreadParams = new ExecuteQueryThreadParams();
                    objThreadParams.m_strQueryText = objQueryEditor.txtbxQuery.Text;
                    objThreadParams.m_strTabName = objSuperTabControlPanel.TabItem.Text;
                    // A database node must be selected in the tree; without it the user is warned
                    // and nothing runs.
                    if (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo != null)
                    {
                        objThreadParams.m_strDBFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                    }
                    else
                    {
                        string strMessage1 = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_SELECTDB", ResourceMapper.APP_LANGUAGE);

                        ShowMessage(strMessage1);
                        return;
                    }


                    // The wait dialog is kept in a field so that
                    // objBgForQueryExecution_RunWorkerCompleted can close it.
                    m_objSysWaitProgressView = new SQLiteForensicExplorer.View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                    m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);

                    sysDataGridSQLite1.PrimaryGrid.Columns.Clear();
                    sysDataGridSQLite1.PrimaryGrid.Rows.Clear();
                    // The worker starts before ShowDialog, which blocks here until the completion
                    // handler closes the dialog.
                    objBgForQueryExecution.RunWorkerAsync(objThreadParams);
                    m_objSysWaitProgressView.ShowDialog();
                }
                else
                {
                    sysDataGridSQLite1.ClearSysGridView();
                    sysDataGridSQLite1.PrimaryGrid.Columns.Clear();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBgForQueryExecution_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ControlCollection objControlCollection = null;

            try
            {

                // The wait dialog is closed first, which lets ExecuteSelectedQuery return from its
                // ShowDialog call.
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }


                // The result is attached to whichever tab is selected when the worker finishes.
                SuperTabControlPanel objSuperTabControlPanel = (SuperTabControlPanel)((SuperTabItem)QueryTabControl.Tabs[QueryTabControl.SelectedTabIndex]).AttachedControl;
                objControlCollection = ((Control)objSuperTabControlPanel).Controls;

                View.QueryEditorCntrl objQueryEditor = (View.QueryEditorCntrl)objControlCollection[0];

                // A non-null result stores the current database path in the editor's Tag;
                // ClearAllTabs resets it to null.
                if (e.Result != null)
                {
                    objQueryEditor.Tag = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                }

                // Export buttons are disabled each time a new result arrives.
                btnPDF.Enabled = false;
                btnCSV.Enabled = false;

                btnPDF.Enabled = false;
                btnCSV.Enabled = false;
                
                // Results of 500 rows or more enable the next-page button; 499 rows disable it. A
                // null Result throws here and is logged.
                if (((DataTable)e.Result).Rows.Count < 500)
                {
                    btnNextPageRecord.Enabled = false;
                }
                else
                {
                    btnNextPageRecord.Enabled = true;
                }

                loadSysGridView((DataTable)e.Result);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgForQueryExecution_RunWorkerCompleted", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBgForQueryExecution_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, and sets e.Result only when the manager returns a
            // DataTable.
            DataTable objDataTable = new DataTable();
            string strDBFilePath = string.Empty;
            string strResponse = string.Empty;
            string strResult = string.Empty;
            string strQueryText = string.Empty;
            bool isSQuareBracket = false;
            try
            {
                ExecuteQueryThreadParams objExecuteQueryThreadParams = (ExecuteQueryThreadParams)e.Argument;


                // The query is trimmed before every check; an empty result does nothing and leaves
                // e.Result null.
                strQueryText = objExecuteQueryThreadParams.m_strQueryText.Trim();

                if (!string.IsNullOrEmpty(strQueryText))
                {
                    // The tree's current node type must be a database node, checked again because
                    // the tree selection may have changed.
                    if (!this.m_objViewDTO.m_objSysTreeViewDTO.m_NodeType.Equals(Enumerators.NodeTypes.DATABASENODE))
                    {
                        strResult = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_SELECTDB", ResourceMapper.APP_LANGUAGE);
                        ShowMessage(strResult);
                        return;
                    }
                    
                    strDBFilePath = objExecuteQueryThreadParams.m_strDBFilePath;
                    // Only queries starting with SELECT, ignoring case, are run; others get a
                    // select-database or unsupported-query message depending on the path.
                    if (strQueryText.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase))
                    {
                        string strTableName = ParseTableNameFromQuery(strQueryText.Trim() ,out isSQuareBracket);
                        // Tab name, query text, database path and table name are stored in the
                        // shared AddQuery DTO before any quoting, so a later save sees the
                        // original text.
                        m_objViewDTO.m_objAddQueryViewDTO.m_strQueryTabName = objExecuteQueryThreadParams.m_strTabName;
                        m_objViewDTO.m_objAddQueryViewDTO.m_strQueryText = strQueryText;
                        m_objViewDTO.m_objAddQueryViewDTO.m_strDBName = strDBFilePath;
                        m_objViewDTO.m_objAddQueryViewDTO.m_strQueryTableName = strTableName;
                        // Unbracketed names are wrapped in single quotes at every whole-word
                        // match: "SELECT * FROM users" becomes "SELECT * FROM 'users'", and
                        // "users.id" becomes "'users'.id".
                        if (!string.IsNullOrEmpty(strTableName) && !isSQuareBracket )
                        {
                            string strTableWithQuotes =  '\'' +  strTableName + '\'';
                            strQueryText = Regex.Replace(strQueryText, @"\b" + Regex.Escape(strTableName) + @"\b", strTableWithQuotes);
                        }

                        // With an empty database path objDataTable stays as the empty table
                        // created above and is still returned as the result.
                        if (!string.IsNullOrEmpty(strDBFilePath))
                        {
                            objDataTable = m_objManager.GetQueryResult(strDBFilePath, strQueryText, out strResponse);
                        }

                        if (objDataTable != null)
                        {
                            e.Result = objDataTable;
                        }
                        else
                        {
                            // A null table means the manager failed, and its response text is
                            // shown as the message.
                            strResult = strResponse;
                            ShowMessage(strResult);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(strDBFilePath))
                        {
                            strResult = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_SELECTDB", ResourceMapper.APP_LANGUAGE);
                            ShowMessage(strResult);
                        }
                        else
                        {
                            strResult = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_SUPPORTEDQUERY", ResourceMapper.APP_LANGUAGE);
                            ShowMessage(strResult);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "objBgForQueryExecution_DoWork", ex);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ParseTableNameFromQuery(String QueryText, out bool p_IsSQuareBracket)
        {
            // Returns the first square-bracketed name in the query with p_IsSQuareBracket true, or
            // else the word after FROM with it false; on failure both are empty/false.
            string TableName = string.Empty;
            p_IsSQuareBracket = false;
            try
            {
                string Query = QueryText.ToLower();
                try
                {
                    // The match value includes the brackets and any whitespace before them, so
                    // "SELECT * FROM [a b]" gives " [a b]".
                    var tableNameCollection = from Match match in Regex.Matches(QueryText, @"\s*[\[](?<abc>.*?)[\]]")
                                              select match;



                    string[] matchedValues = (from objMatch in tableNameCollection
                                   select objMatch.Value).ToArray();

                    // With no bracketed name this index throws, which moves control to the
                    // FROM-based parse below.
                    TableName = matchedValues[0];
                    p_IsSQuareBracket = true;
                }
                catch (Exception exx)
                {
                    LogClass.Instance.LogError(this.GetType().Name, "before "  + System.Reflection.MethodBase.GetCurrentMethod().Name, exx);
                    // The FROM position is found in lowercase text but cut from the original, so
                    // "select * from Users where x" gives "Users". With no FROM, IndexOf is -1,
                    // Substring throws, and the outer catch leaves the name empty.
                    TableName = QueryText.Substring(Query.IndexOf("FROM".ToLower())).Split()[1];
                    p_IsSQuareBracket = false;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return TableName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> getTablenames(string connString, string QueryString)
        {
            // Opens a SQL Server connection and returns each table name from its schema that
            // appears anywhere in QueryString.
            SqlConnection conn = new SqlConnection(connString);
            conn.Open();
            try
            {
                // In the Tables schema, column index 2 holds TABLE_NAME.
                DataTable schema = conn.GetSchema("Tables");
                List<string> tableNames = new List<string>();

                var TableList = new List<String>();
                foreach (DataRow row in schema.Rows)
                {
                    TableList.Add(row[2].ToString());
                }


                for (int i = 0; i < schema.Rows.Count; i++)
                {
                    string tableName = TableList[i];
                    // The test is a case-sensitive substring match, so table "User" also matches a
                    // query on "Users".
                    bool TableinQuery = QueryString.Contains(tableName);
                    if (TableinQuery)
                    {
                        tableNames.Add(tableName);

                    }

                }
                return tableNames;
            }
            finally
            {
                // The connection is closed in the finally even when reading the schema throws.
                conn.Close();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReConstructQuery(ref string QueryText)
        {
            try
            {
                // Inserts "rowid," after the first seven characters, which is right after "SELECT
                // " when the query starts that way: "SELECT a FROM t" becomes "SELECT rowid,a FROM
                // t".
                SelectQuery query  = new SelectQuery(QueryText);          
                 QueryText =  QueryText.Insert(7, "rowid,");
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcuteMenuItem_Click(object sender, EventArgs e)
        {
            // The Execute menu item runs the same path as switching tabs.
            ExecuteSelectedQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenQueryMenuItems_Click(object sender, EventArgs e)
        {
            try
            {


                // The saved-query list opens only when the shared AddQuery DTO holds a table with
                // at least one row; otherwise a warning box is shown.
                if (m_objViewDTO.m_objAddQueryViewDTO.m_objDataTable != null && m_objViewDTO.m_objAddQueryViewDTO.m_objDataTable.Rows.Count > 0)
                {

                    View.SysOpenQuery objSysOpenQuery = new View.SysOpenQuery(m_objManager, m_objNavigator, m_objViewDTO);

                    // The handler is attached before Show, so rows chosen in the modeless dialog
                    // reach objSysOpenQuery_OnSelectedRows.
                    objSysOpenQuery.OnSelectedRows += new View.SysOpenQuery.SelectedRows(objSysOpenQuery_OnSelectedRows);

                    objSysOpenQuery.Show();
                }
                else
                {
                    SQLiteForensicExplorer.View.SysWarningBox frmOpenQueryWarningBox = new SQLiteForensicExplorer.View.SysWarningBox(false);
                    frmOpenQueryWarningBox.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_OPEN_QUERY", ResourceMapper.APP_LANGUAGE);
                    frmOpenQueryWarningBox.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #endregion

    }
}
