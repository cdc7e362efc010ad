/*
 * Drives the tabbed result area (tabular, hex, deleted and search tabs) by reacting to events
 * raised by the Manager singleton, to which the constructor subscribes every handler. Record data
 * arrives as DataSets whose rows hold serialized Record objects in "RecordItem_Object".
 * getRecordDataset flattens these into a table of string columns plus a hidden "RecordInfo" column
 * that carries each record's offsets and object. Tabular refreshes pass through setDataSet, which
 * moves itself onto the grid's UI thread, while search results are bound straight to the search
 * grid. Tab selection flags and the selected-record list live in the shared ViewDTO.
 */
#region Using Directives
using System.Data;
using System.Linq;
using System.Windows.Forms;

using FileItems;

using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.View;

using SQLiteReader;
#endregion

namespace SQLiteForensicExplorer.Presenter
{
    class SysTabViewPresenter
    {
        #region Private Variables
        ViewDTO m_objViewDTO;
        Navigator m_objNavigator;
        Manager m_objManager;
        SysTabView m_objSysTabView;
        #endregion

        #region Constructors
        public SysTabViewPresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator,
                                   SysTabView p_objSysTabView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = Manager.Instance;
            m_objSysTabView = p_objSysTabView;
            // Subscriptions are made with += on the singleton, so each presenter instance built
            // adds its own set of handlers. They run on whatever thread Manager raises the event
            // from.
            RegisterManagerEvents();
        }
        #endregion

        #region Private Methods
        private void RegisterManagerEvents()
        {
            try
            {
                m_objManager.OnUpdateTabulerView += new Manager.UpdateTabulerView(m_objManager_OnUpdateTabulerView);
                m_objManager.OnUpdateTabulerViewWithDataSet += new Manager.UpdateTabulerViewWithDataSet(m_objManager_OnUpdateTabulerViewWithDataSet);
                m_objManager.OnShowTabulerTab += new Manager.ShowTabulerTab(m_objManager_OnShowTabulerTab);
                m_objManager.OnUpdateSearchView += new Manager.UpdateSearchView(m_objManager_OnUpdateSearchView);
                m_objManager.OnClearSearchPreview += new Manager.ClearSearchPreview(m_objManager_ClearSearchPreview);
                m_objManager.OnClearTabulerView += new Manager.ClearTabulerView(m_objManager_OnClearTabulerView);
                m_objManager.OnSelectTabControl += new Manager.SelectTabControl(m_objManager_OnSelectTabControl);
                m_objManager.OnAssignDataTableToDS += new Manager.AssignDataTableToDS(m_objManager_OnAssignDataTableToDS);
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "RegisterManagerEvents", ex);
            }

        }

        /// <summary>
        /// Clear the tabuler tab view
        /// </summary>
        private void m_objManager_OnClearTabulerView()
        {
            string strMethodName = "m_objManager_OnClearTabulerView";
            try
            {
                // Clear drops the rows, then the column schema is removed too, so data from a
                // different database table starts with no leftover columns.
                m_objSysTabView.sysDotNetBarDataGridView1.m_dtCacheSource.Clear();
                m_objSysTabView.sysDotNetBarDataGridView1.m_dtCacheSource.Columns.Clear();
                m_objSysTabView.sysDotNetBarDataGridView1.m_dtCacheSource.Rows.Clear();

                m_objSysTabView.sysDotNetBarDataGridView1.Refresh();
                m_objSysTabView.sysDotNetBarDataGridView1.Update();
                // The grid stays hidden until m_objManager_OnUpdateTabulerView or
                // m_objManager_OnShowTabulerTab(true) sets it visible again.
                m_objSysTabView.sysDotNetBarDataGridView1.Visible = false;
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, strMethodName, ex);
            }
        }

        /// <summary>
        /// Assign the data into the tabuler view cache
        /// </summary>
        /// <param name="p_objDataTable"></param>
        private void m_objManager_OnAssignDataTableToDS(DataTable p_objDataTable)
        {
            try
            {
                // The header text boxes are added after the source is set, so the columns already
                // exist. Columns["RecordInfo"] is null when the table lacks that column; the
                // resulting exception is logged.
                this.m_objSysTabView.sysDotNetBarDataGridView1.SetVirtualDataSource(p_objDataTable);
                this.m_objSysTabView.addTextBoxHeader();
                this.m_objSysTabView.sysDotNetBarDataGridView1.Columns["RecordInfo"].Visible = false;
            }
            catch(System.Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "m_objManager_OnAssignDataTableToDS", ex);
            }
        }

        /// <summary>
        /// Uses the same refresh path as m_objManager_OnUpdateTabulerView, but without flattening
        /// the records, clearing the record list or unchecking the tabular checkbox.
        /// </summary>
        private void m_objManager_OnUpdateTabulerViewWithDataSet(DataTable p_objDataTable)
        {
            setDataSet(p_objDataTable);
        }

        private void m_objManager_OnSelectTabControl(Enumerators.TabNames p_TabNames)
        {
            try
            {
                // For each tab, one that is not current is selected, and one that is already
                // current gets RaiseClick so its click handling still runs. A null SelectedTab or
                // Tag throws and is logged; values not listed here do nothing.
                switch (p_TabNames)
                {
                    case Enumerators.TabNames.DeletedTab:
                        if (!((m_objSysTabView.tabControl.SelectedTab)).Tag.ToString().Equals(Enumerators.TabNames.DeletedTab.ToString()))
                        {
                            m_objSysTabView.tabControl.SelectedTab = m_objSysTabView.DeletedTabItem;
                        }
                        else
                        {
                            m_objSysTabView.DeletedTabItem.RaiseClick();
                        }
                        break;

                    case Enumerators.TabNames.HexTab:
                        if (!m_objSysTabView.tabControl.SelectedTab.Tag.ToString().Equals(Enumerators.TabNames.HexTab.ToString()))
                        {
                            m_objSysTabView.tabControl.SelectedTab = m_objSysTabView.HexViewTabItem;
                        }
                        else
                        {
                            m_objSysTabView.HexViewTabItem.RaiseClick();
                        }
                        break;

                    case Enumerators.TabNames.TabularTab:
                        if (!m_objSysTabView.tabControl.SelectedTab.Tag.ToString().Equals(Enumerators.TabNames.TabularTab.ToString()))
                        {
                            // The tabular tab goes through setTabulerView because that tab may be
                            // hidden and needs making visible before it is selected.
                            setTabulerView();
                        }
                        else
                        {
                            m_objSysTabView.TabularTabItem.RaiseClick();
                        }
                        break;

                    case Enumerators.TabNames.SearchResultTab:
                        if (!m_objSysTabView.tabControl.SelectedTab.Tag.ToString().Equals(Enumerators.TabNames.SearchResultTab.ToString()))
                        {
                            m_objSysTabView.tabControl.SelectedTab = m_objSysTabView.SearchTabItem;
                        }
                        else
                        {
                            m_objSysTabView.SearchTabItem.RaiseClick();
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_OnSelectTabControl", ex);
            }
        }

        /// <summary>
        /// Set tabular view
        /// </summary>
        private void setTabulerView()
        {
            // When called off the UI thread, the method re-invokes itself on the tab control's
            // thread. The return stops the body from also running on the calling thread.
            if (m_objSysTabView.tabControl.InvokeRequired)
            {
                m_objSysTabView.tabControl.Invoke(new System.Action(() => setTabulerView()));
                return;
            }

            this.m_objSysTabView.TabularTabItem.Visible = true;
            this.m_objSysTabView.tabControl.SelectedTab = this.m_objSysTabView.TabularTabItem;

        }

        /// <summary>
        /// Clear the search results grid data
        /// </summary>
        private void m_objManager_ClearSearchPreview()
        {
            try
            {
                // Setting DataSource to null unbinds the grid, which removes its rows.
                this.m_objSysTabView.dataGridViewForSearch.DataSource = null;
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_ClearSearchPreview", ex);
            }
        }

        private void m_objManager_OnUpdateSearchView(object p_objDataSet)
        {
            // The cast runs outside the try, so a non-DataSet argument throws back to Manager.
            // getRecordDataset logs its own errors and returns whatever it has built so far.
            DataTable records = getRecordDataset((DataSet)p_objDataSet);
            try
            {
                m_objSysTabView.dataGridViewForSearch.Visible = true;
                // Earlier record selections are dropped and the select-all box is unchecked before
                // the new results are bound.
                m_objViewDTO.m_objRecordList.m_objRecordList.Clear();
                m_objSysTabView.chBoxSearch.Checked = false;

                ((System.Windows.Forms.DataGridView)m_objSysTabView.dataGridViewForSearch).DataSource = records;
                ((System.Windows.Forms.Control)m_objSysTabView.dataGridViewForSearch).AutoSize = true;

                // With 13 or more columns, widths follow the headers so the grid can scroll
                // sideways. With 12 or fewer, the columns share the grid's width.
                if (((System.Windows.Forms.DataGridView)m_objSysTabView.dataGridViewForSearch).ColumnCount > 12)
                {
                    m_objSysTabView.dataGridViewForSearch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;

                }
                else
                {
                    m_objSysTabView.dataGridViewForSearch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }

                // Hides the last column. getRecordDataset places RecordInfo there, after the first
                // record's columns. With zero or one column nothing is hidden.
                if (((System.Windows.Forms.DataGridView)m_objSysTabView.dataGridViewForSearch).ColumnCount > 1)
                {
                    ((System.Windows.Forms.DataGridView)m_objSysTabView.dataGridViewForSearch).Columns[((System.Windows.Forms.DataGridView)m_objSysTabView.dataGridViewForSearch).ColumnCount - 1].Visible = false;
                }
                ((System.Windows.Forms.Control)m_objSysTabView.dataGridViewForSearch).Update();
                ((System.Windows.Forms.Control)m_objSysTabView.dataGridViewForSearch).Refresh();

            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_OnUpdateSearchView", ex);
            }

        }

        /// <summary>
        /// enable or disable the tabuler view
        /// </summary>
        /// <param name="IsShowTabuler"></param>
        private void m_objManager_OnShowTabulerTab(bool IsShowTabuler)
        {
            // false hides the tabular tab, switches to the hex tab and records that choice in the
            // ViewDTO. true shows the tab and its grid but leaves the selection unchanged.
            if (!IsShowTabuler)
            {
                m_objSysTabView.TabularTabItem.Visible = false;
                m_objSysTabView.tabControl.SelectedTab = m_objSysTabView.HexViewTabItem;
                m_objViewDTO.m_objSysTabViewDTO.IsHexTabSelected = true;
                m_objViewDTO.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.HexTab;
            }
            else
            {
                m_objSysTabView.TabularTabItem.Visible = IsShowTabuler;
                m_objSysTabView.sysDotNetBarDataGridView1.Visible = IsShowTabuler;
            }
        }

        /// <summary>
        /// Updated the tabuler view
        /// </summary>
        /// <param name="p_objDataSet"></param>
        private void m_objManager_OnUpdateTabulerView(object p_objDataSet)
        {
            // The records are flattened first. Their grid refresh then goes through setDataSet
            // before the previous selection list and checkbox are reset.
            DataTable records = getRecordDataset((DataSet)p_objDataSet);
            m_objSysTabView.sysDotNetBarDataGridView1.Visible = true;
            try
            {
                setDataSet(records);
                m_objViewDTO.m_objRecordList.m_objRecordList.Clear();
                m_objSysTabView.chBoxTabuler.Checked = false;
            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_OnUpdateTabulerView", ex);
            }
        }

        /// <summary>
        /// Set the columns with Headers in Tabuler View grid
        /// </summary>
        /// <param name="f_objDataTable"></param>
        private void setDataSet(DataTable f_objDataTable)
        {
            // Off the UI thread, the method re-posts itself with the same table through the
            // OnTabulerGridUpdate delegate. Invoke blocks until that call finishes.
            try
            {
                if (m_objSysTabView.sysDotNetBarDataGridView1.InvokeRequired)
                {
                    this.m_objSysTabView.sysDotNetBarDataGridView1.Invoke(
                            new OnTabulerGridUpdate(this.setDataSet), new object[] { f_objDataTable });
                }
                else
                {
                    if (!m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled)
                    {
                        // The export buttons are only turned off here while the tree view is
                        // unfilled; this method never turns them back on.
                        m_objSysTabView.btnExportTabulerCSV.Enabled = false;
                        m_objSysTabView.btnExportTabulerPDF.Enabled = false;
                    }
                    // The grid refreshes through UpdateSysGridView, and the RecordInfo column is
                    // hidden only when present, unlike in m_objManager_OnAssignDataTableToDS.
                    m_objSysTabView.sysDotNetBarDataGridView1.UpdateSysGridView();
                    m_objSysTabView.sysDotNetBarDataGridView1.AutoSize = false;
                    if (m_objSysTabView.sysDotNetBarDataGridView1.Columns.Contains("RecordInfo"))
                    {
                        m_objSysTabView.sysDotNetBarDataGridView1.Columns["RecordInfo"].Visible = false;
                    }
                }

            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "setDataSet", ex);
            }

        }

        internal DataTable GetRecordsFromPage(DatabaseTable p_databaseTable,string p_strFilePath,int p_FirstTablePageNo)
        {
            DataTable records = null;
            try
            {
                // RecordContext is shared state on the singleton, so it is set before the call.
                // Failures are logged and return null, which callers must handle.
                m_objManager.m_RecordContext = Enumerators.RecordContext.Hex;
                records = m_objManager.GetRecordsFromPage(p_databaseTable, p_strFilePath, p_FirstTablePageNo);
            }
            catch(System.Exception ex)
            {
                LogClass.Instance.LogError(this.GetType().Name, "GetRecordsFromPage", ex);
            }
            return records;
        }

        internal void SwichOnBackClicked()
        {
            // Returning from search hides the search tree and shows the normal tree. It then
            // restores tab visibility, hides the search tab and clears its flag in the ViewDTO.
            SysSearchTreeView objView = (SysSearchTreeView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysSearchTreeView);
            objView.Hide();
            SysTreeView objSysTreeView = (SysTreeView)
                                          m_objNavigator.GetViewObject(Enumerators.ViewNames.SysTreeView);
            objSysTreeView.Show();
            m_objSysTabView.setTabVisibility(true);

            m_objSysTabView.SearchTabItem.Visible = false;
            m_objViewDTO.m_objSysTabViewDTO.IsSearchTabSelected = false;
        }       

        /// <summary>
        /// Build a table of the records held in the data set
        /// </summary>
        /// <param name="p_objDataSet"></param>
        private DataTable getRecordDataset(DataSet p_objDataSet)
        {
            // Every table in the input merges into one output table. Manager turns each row's
            // bytes into a Record, and a column is added as a string the first time its name
            // appears. For example, records with (id, name) and then (id, name, age) give the
            // columns id, name, RecordInfo, age, and the first row's age is DBNull. An empty
            // DataSet gives a table with no columns. A failure mid-way returns the rows added so
            // far.
            DataSet CloneDataSet = new DataSet();
            DataTable outputTable = new DataTable();
            Record objRecord = null;
            try
            {
                foreach (DataTable table in p_objDataSet.Tables)
                {                   
                    foreach (DataRow row in table.Rows)
                    {
                        DataRow newRow = outputTable.NewRow();                        
                        objRecord = (Record)m_objManager.GetObjectFromByte((byte[])(row["RecordItem_Object"]));
                        RecordLengInfo recordLengInfo = new RecordLengInfo();
                        recordLengInfo.RecordStartOffset = objRecord.m_iRecordStartOffset;
                        recordLengInfo.RecordEndOffset = objRecord.m_iRecordEndOffset;
                        recordLengInfo.m_objSQLiteRecord = objRecord;
                        foreach (Column column in objRecord.m_ColumnList)
                        {
                            if (!outputTable.Columns.Contains(column.m_strColumnName))
                            { 
                                outputTable.Columns.Add(column.m_strColumnName, typeof(string));
                            }
                            newRow[column.m_strColumnName] = column.m_strColumnValue;
                        }
                        if (!outputTable.Columns.Contains("RecordInfo"))
                        {
                            outputTable.Columns.Add(new DataColumn("RecordInfo", typeof(RecordLengInfo)));
                        }
                        newRow["RecordInfo"] = recordLengInfo;
                        outputTable.Rows.Add(newRow);
                    }
                }
                CloneDataSet.Tables.Add(outputTable);
            }
            catch(System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "getRecordDataset", ex);
            }
            return outputTable;
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Matches setDataSet's signature so that setDataSet can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        public delegate void OnTabulerGridUpdate(DataTable p_dataset);
        #endregion
    }

    /// <summary>
    /// Has no state or behaviour beyond a public parameterless constructor.
    /// </summary>
    class SysPageNaviagatorViewPresenter
    {
        #region Constructors
        public SysPageNaviagatorViewPresenter()
        {
        }
        #endregion

    }
}
