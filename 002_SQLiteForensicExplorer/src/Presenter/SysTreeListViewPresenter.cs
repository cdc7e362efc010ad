/*
 * Fills a tree-list view with the tables of a SQLite database or journal and the deleted records
 * recovered from them. Manager's OnUpdateDataSet event drives it by the selected node type. A
 * database or deleted node goes through loadTableNode, which shows a modal wait dialog while a
 * BackgroundWorker asks Manager for each table's deleted records and raises OnDeletedRecordSet;
 * the handler moves onto the UI thread and builds a table node with column headers and record
 * rows. A table node goes through loadRecords, which builds one table node from a ready record
 * dataset. The StorageMode setting decides whether records arrive as serialized bytes or as
 * objects, and a stop request from Manager sets a flag and cancels the worker.
 */
using DevComponents.AdvTree;
using FileItems;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.View;
using SQLiteReader;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SQLiteForensicExplorer.Presenter
{
    class SysTreeListViewPresenter
    {
        /// <summary>
        /// Raised by m_objManager_OnTableFound and m_objManager_OnRecordFound, only for a non-null
        /// dataset and only when something has subscribed.
        /// </summary>
        public event TableFound OnTableFound; 
        public event RecordFound OnRecordFound; 
        /// <summary>
        /// The constructor subscribes this class's own handler to this event, and LoadTableNode
        /// raises it from the worker thread.
        /// </summary>
        public event DeletedRecordSet OnDeletedRecordSet; 
        ViewDTO m_objViewDTO;
        Navigator m_objNavigator;
        Manager m_objManager;
        SysTreeListView m_objSysTreeListView;
        DataTable m_objDataTable = null;
        Dictionary<string, DatabaseTable> m_objTableList = null;
        Node m_objNode = null;
        /// <summary>
        /// Created anew on each loadTableNode call; RunWorkerCompleted closes it, which ends its
        /// ShowDialog.
        /// </summary>
        SysWaitProgressView m_objSysWaitProgressView = null;
        /// <summary>
        /// Replaced on each loadTableNode call; StopLoadingProcess only acts while this instance is
        /// busy.
        /// </summary>
        BackgroundWorker objBackgroundWorker = null;
        /// <summary>
        /// Set by StopLoadingProcess on the UI side and read per row by LoadTableNode on the worker
        /// thread, which sets it back to false when it stops.
        /// </summary>
        bool IsStopReading = false;

        #region "Manager Event Implementation"
        /// <summary>
        /// when manager send some event following event handlers will get invoke 
        /// </summary>
        /// <param name="p_objViewDTO"></param>
        /// <param name="p_objNavigator"></param>
        /// <param name="p_objSysTreeListView"></param>
        public SysTreeListViewPresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator, SysTreeListView p_objSysTreeListView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = Manager.Instance;
            m_objSysTreeListView = p_objSysTreeListView;
            m_objDataTable = new DataTable();
            m_objTableList = new Dictionary<string, DatabaseTable>();
            // Self-subscription routes every table found by the background loop to the handler
            // that builds its node on the UI thread.
            OnDeletedRecordSet += SysTreeListViewPresenter_OnDeletedRecordSet;
            // Manager is a singleton, so each presenter instance adds its own stop and update
            // handlers to the same object.
            RegisterManagerEvents();
        }
        #endregion

        #region "Load TableNode"
        private void SysTreeListViewPresenter_OnDeletedRecordSet(DatabaseTable  p_objDatabaseTable, DataSet p_dataset)
        {
            Node l_nodeTable;
            string l_strImagePath;
            TableRecordInfo l_objTableInfo;
            try
            {
                // LoadTableNode calls this from the worker thread; Invoke re-runs it on the UI
                // thread and blocks the worker until the node is built, so tables are added one at
                // a time in order.
                if (m_objSysTreeListView.advTreeListView.InvokeRequired)
                {
                    m_objSysTreeListView.advTreeListView.Invoke((MethodInvoker)delegate
                    {
                        SysTreeListViewPresenter_OnDeletedRecordSet(p_objDatabaseTable, p_dataset); // runs on UI thread
                    });
                }
                else
                {
                    l_nodeTable = new Node(p_objDatabaseTable.m_strTableName);
                    l_nodeTable.CheckBoxVisible = true;

                    // The icon is found in an Images folder beside the running assembly.
                    l_strImagePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\Table.png";
                    // Loading from a byte copy in a MemoryStream means the image file on disk is
                    // not kept open by the Image.
                    l_nodeTable.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(l_strImagePath)));
                    l_nodeTable.Style = m_objSysTreeListView.elementStyle1;

                    l_objTableInfo = new TableRecordInfo();
                    // The node's tag carries the table's ID and the TABLENODE type, which tells
                    // table nodes apart from record and database nodes.
                    l_objTableInfo.NodeId = p_objDatabaseTable.m_ObjTableID.m_strTableID;
                    l_objTableInfo.NodeType = Common.Enumerators.NodeTypes.TABLENODE;
                    l_nodeTable.Tag = l_objTableInfo;

                    // Headers come from the table's own column list, so each record's first value
                    // and its cells line up under them.
                    AddColumnHeader(p_objDatabaseTable.ColumnList, l_nodeTable);
                    // Only the first DataTable is checked for rows; a dataset with no tables
                    // throws here and is logged by the catch below.
                    if (p_dataset != null && p_dataset.Tables[0].Rows.Count > 0)
                    {
                        loadRecordsInTable(p_dataset, ref l_nodeTable);
                        // loadRecordsInTable adds only DELETED records, so a table is attached
                        // under the root only when at least one of its records is deleted.
                        if (l_nodeTable.Nodes.Count > 0)
                        {
                            m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Add(l_nodeTable);
                        }
                    }
                    l_nodeTable.Expand();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "SysTreeListViewPresenter_OnDeletedRecordSet", ex);
            }
        }
        #endregion
        /// <summary>
        /// Call when user press select list of table view menu button
        /// </summary>
        public void NavigateToSysTreeListView()
        {
            // Passes the manager and shared DTO to the navigator so the target view is built with
            // the same state; failures are logged only.
            try
            {
                m_objNavigator.NavigateTo(Common.Enumerators.ViewNames.SysTreeListView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "NavigateToSysTreeListView", ex);
            }
        }



        /// <summary>
        /// calling hex view fuction 
        /// </summary>
        /// <param name="p_iRecordStartOffset"></param>
        /// <param name="p_iRecordEndOffset"></param>
        /// <param name="p_objSqliteRecord"></param>
        internal void SetRecordLengInfo(ulong p_iRecordStartOffset, ulong p_iRecordEndOffset, Record p_objSqliteRecord)
        {
            // Packs the record's byte range and the Record itself into one object and hands it to
            // Manager.RecordHexView.
            RecordLengInfo objRecordLengInfo = null;
            try
            {
                objRecordLengInfo = new RecordLengInfo();
                objRecordLengInfo.RecordStartOffset = p_iRecordStartOffset;
                objRecordLengInfo.RecordEndOffset = p_iRecordEndOffset;
                objRecordLengInfo.m_objSQLiteRecord = p_objSqliteRecord;
                m_objManager.RecordHexView(objRecordLengInfo);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "SetRecordLengInfo", ex);
            }
        }
        /// <summary>
        /// Loading records node
        /// </summary>
        /// <param name="p_RecordsDataSet"></param>
        /// <param name="p_TableNode"></param>
        internal void loadRecordsInTable(DataSet p_RecordsDataSet, ref Node p_TableNode)
        {
            // Holds the record of the current row; it is set again on each row by the storage-mode
            // switch.
            Record l_objRecord = null;
            try
            {
                // Flip alternates row styles: the first row gets elementStyleOfRow2, the second
                // elementStyleOfRow1, and so on. It changes on every row, deleted or not.
                bool Flip = true;
                foreach (DataTable dt in p_RecordsDataSet.Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        Node l_nodeRecord = new Node();
                        l_nodeRecord.CheckBoxVisible = true;
                        if (!Flip)
                        {
                            l_nodeRecord.Style = m_objSysTreeListView.elementStyleOfRow1;
                            Flip = true;
                        }
                        else
                        {
                            l_nodeRecord.Style = m_objSysTreeListView.elementStyleOfRow2;
                            Flip = false;
                        }

                        // The mode is parsed from the MessageClass.StorageMode string on every
                        // row; a name Enum.Parse cannot match throws and the catch ends the whole
                        // load.
                        Common.Enumerators.StorageMode l_enumStorage = (Common.Enumerators.StorageMode)Enum.Parse(typeof(Common.Enumerators.StorageMode), MessageClass.StorageMode);
                        switch (l_enumStorage)
                        {
                            case Common.Enumerators.StorageMode.DataBase:
                            case Common.Enumerators.StorageMode.Dataset:
                                // In DataBase and Dataset modes the RecordItem_Object column holds
                                // a serialized Record that Manager turns back into an object; in
                                // ReaderBase mode the column holds the Record itself.
                                l_objRecord = (Record)m_objManager.GetObjectFromByte((byte[])dr["RecordItem_Object"]);
                                break;
                            case Common.Enumerators.StorageMode.ReaderBase:
                                l_objRecord = (Record)dr["RecordItem_Object"];
                                break;
                        }
                        if (l_objRecord.m_RecordType == RECORD_TYPE.DELETED)
                        {
                            // The first column's value becomes the node text and the rest, from
                            // index 1, become cells, so one record fills one row across all column
                            // headers.
                            l_nodeRecord.Text = l_objRecord.m_ColumnList[0].m_strColumnValue;
                            for (int index = 1; index < l_objRecord.m_ColumnList.Length; index++)
                            {
                                Cell cell = null;
                                // Null column values show as empty cells, keeping later values
                                // under their own headers.
                                if (l_objRecord.m_ColumnList[index].m_strColumnValue != null)
                                {
                                    cell = new Cell(l_objRecord.m_ColumnList[index].m_strColumnValue.ToString());
                                }
                                else
                                {
                                    cell = new Cell("");
                                }
                                l_nodeRecord.Cells.Add(cell);
                            }

                            // The tag keeps the record's ID, start and end offsets, type and the
                            // Record object with the node.
                            TableRecordInfo l_objRecordInfo = new TableRecordInfo();
                            l_objRecordInfo.NodeId = l_objRecord.m_objRecordID.m_strRecordID;
                            l_objRecordInfo.NodeType = Common.Enumerators.NodeTypes.RECORDNODE;
                            l_objRecordInfo.RecordStartOffset = l_objRecord.m_iRecordStartOffset;
                            l_objRecordInfo.RecordEndOffset = l_objRecord.m_iRecordEndOffset;
                            l_objRecordInfo.RecordType = l_objRecord.m_RecordType;
                            l_objRecordInfo.RecordObject = l_objRecord;
                            // Records marked SQLITE map to the SQLITE table type; every other
                            // record type is shown as JOURNAL.
                            if (l_objRecord.m_objDatabaseRecordTypes == DatabaseRecordTypes.SQLITE)
                            {
                                l_objRecordInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.SQLITE;
                            }
                            else
                            {
                                l_objRecordInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                            }
                            l_nodeRecord.Tag = l_objRecordInfo;
                            p_TableNode.Nodes.Add(l_nodeRecord);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining rows, but record nodes already added stay on
                // the table node.
                LogClass.Instance.LogError("SysTreeListViewPresenter", "loadRecordsInTable", ex);
            }
        }
        /// <summary>
        /// if user want to stop reading of records then this functin is called 
        /// </summary>
        private void StopLoadingProcess()
        {
            // Acts only while a load is running. CancelAsync only sets CancellationPending, which
            // LoadTableNode does not read; the IsStopReading flag is what ends its row loop.
            if (objBackgroundWorker != null && objBackgroundWorker.IsBusy)
            {
                IsStopReading = true;
                objBackgroundWorker.CancelAsync();
            }
        }
        #region "Load Data In Datastructure"
        internal void loadTableNode(object p_dataset)
        {
            // elementStyle1 is the style both table-node builders give their table nodes, so this
            // font applies to every table row.
            m_objSysTreeListView.elementStyle1.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            // The root stays hidden unless the DTO reports that the tree view has been filled.
            if (m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled)
            {
                m_objSysTreeListView.advTreeListView.Nodes[0].Visible = true;
            }
            // The root is labelled with the current file's name without its extension, e.g.
            // "C:\data\chat.db" becomes "chat".
            m_objSysTreeListView.advTreeListView.Nodes[0].Text = Path.GetFileNameWithoutExtension(m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
            m_objSysTreeListView.advTreeListView.Nodes[0].CheckBoxVisible = true;
            TableRecordInfo l_objTableInfo = new TableRecordInfo();
            l_objTableInfo.NodeType = Common.Enumerators.NodeTypes.DATABASENODE;
            // Tagging the root as DATABASENODE lets it be told apart from table and record nodes.
            m_objSysTreeListView.advTreeListView.Nodes[0].Tag = l_objTableInfo;
            // A new worker per load, with both handlers attached to this instance only.
            objBackgroundWorker = new BackgroundWorker();
            objBackgroundWorker.WorkerSupportsCancellation = true;
            objBackgroundWorker.DoWork += objBackgroundWorker_DoWork;
            objBackgroundWorker.RunWorkerCompleted += objBackgroundWorker_RunWorkerCompleted;
            m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);
            m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
            m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
            m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
            // The worker starts before ShowDialog blocks this method. When called on the UI
            // thread, the dialog's modal loop still pumps messages, so the worker's Invoke calls
            // run, and RunWorkerCompleted, posted to that loop, can only close the dialog after it
            // is shown.
            objBackgroundWorker.RunWorkerAsync(p_dataset);
            m_objSysWaitProgressView.ShowDialog();
            // Reached once RunWorkerCompleted has closed the dialog, after the whole load has
            // finished or stopped.
            m_objSysWaitProgressView.Dispose();
        }

        private void objBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (m_objSysWaitProgressView != null)
                {
                    // The dialog is flagged as done before Close is called on it.
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "objBackgroundWorker_RunWorkerCompleted", ex);
            }
        }

        private void objBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on a thread-pool thread; the argument is the dataset passed to
                // RunWorkerAsync.
                LoadTableNode(e.Argument);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "objBackgroundWorker_DoWork", ex);
            }

        }
        private void CreateTableNode()
        {
        }
        /// <summary>
        /// Loading table node
        /// </summary>
        /// <param name="p_dataset"></param>
        private void LoadTableNode(object p_dataset)
        {
            // Both locals are declared outside the row loop and reused for every table row.
            Common.Enumerators.StorageMode l_enumStorage;
            DataSet l_deletedRecordsDS = null;
            try
            {
                // The argument must be a DataSet; a wrong type throws and is logged.
                DataSet l_DataSet = (DataSet)p_dataset;
                foreach (DataTable dt in l_DataSet.Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Checked before each table row; once set, the flag is reset and break
                        // leaves the row loop of the current DataTable.
                        if (!IsStopReading)
                        {
                            // Table rows always hold the DatabaseTable as bytes in Table_Object,
                            // whatever the storage mode.
                            DatabaseTable l_objDatabaseTable = (DatabaseTable)m_objManager.GetObjectFromByte((byte[])dr["Table_Object"]);
                            l_enumStorage = (Common.Enumerators.StorageMode)Enum.Parse(typeof(Common.Enumerators.StorageMode), MessageClass.StorageMode);
                            switch (l_enumStorage)
                            {
                                case Common.Enumerators.StorageMode.DataBase:
                                case Common.Enumerators.StorageMode.Dataset:
                                    // DataBase and Dataset modes look the deleted records up by
                                    // table ID, database ID and database type from the DTO.
                                    l_deletedRecordsDS = m_objManager.GetDeletedRecords(l_objDatabaseTable.m_ObjTableID.m_strTableID, m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo.DataBaseID, m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType);
                                    break;
                                case Common.Enumerators.StorageMode.ReaderBase:
                                    // ReaderBase mode reads the deleted records from the file
                                    // itself, after setting the manager's record context to
                                    // Delete.
                                    string FilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                                    m_objManager.m_RecordContext = global::SQLiteForensicExplorer.Common.Enumerators.RecordContext.Delete;
                                    l_deletedRecordsDS = m_objManager.GetDeletedRecords(l_objDatabaseTable, FilePath);
                                    break;

                            }
                            // The event is raised only for a table whose first result table has
                            // rows; its handler runs on the UI thread through Invoke.
                            if (l_deletedRecordsDS != null && l_deletedRecordsDS.Tables[0].Rows.Count > 0 && OnDeletedRecordSet != null)
                            {
                                OnDeletedRecordSet(l_objDatabaseTable, l_deletedRecordsDS);
                            }
                        }
                        else
                        {
                            IsStopReading = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "LoadTableNode", ex);
            }
        }
        #endregion

        /// <summary>
        /// Widths are relative: each header gets 100 divided by the column count, in integer
        /// division, with 20 as the floor. Three columns get 33 each; eight columns give 12, which
        /// is raised to 20. An empty list never enters the loop, so the division never runs with
        /// zero.
        /// </summary>
        private static void AddColumnHeader(ArrayList p_columnList, Node f_nodeTable)
        {
            try
            {
                int i = 0;
                int Size = p_columnList.Count;
                foreach (string column in p_columnList)
                {
                    i++;
                    DevComponents.AdvTree.ColumnHeader columnHeader = new DevComponents.AdvTree.ColumnHeader(column);
                    int relativeWidth = 100 / Size;
                    if (relativeWidth >= 20)
                    {
                        columnHeader.Width.Relative = relativeWidth;
                    }
                    else
                    {
                        columnHeader.Width.Relative = 20;
                    }

                    // Only the last header stretches to fill the width left over by the relative
                    // sizes.
                    if (i == Size)
                    {
                        columnHeader.StretchToFill = true;
                    }
                    f_nodeTable.NodesColumns.Add(columnHeader);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "AddColumnHeader", ex);
            }
        }

        internal void loadRecords(object p_objDataSet, string p_TableName)
        {
            Record l_objRecord = null;
            try
            {
                // Called from Manager's update event, which may come from another thread; Invoke
                // re-runs this method on the view's UI thread.
                if (m_objSysTreeListView.InvokeRequired)
                {
                    m_objSysTreeListView.Invoke((MethodInvoker)delegate
                    {
                        loadRecords(p_objDataSet, p_TableName); // runs on UI thread
                    });
                }
                else
                {
                    DataSet l_objDataSet = (DataSet)p_objDataSet;
                    // Returns early when the root already shows this database and its first table
                    // node already has this name, so the same table is not added twice.
                    if (m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Count > 0 && m_objSysTreeListView.advTreeListView.Nodes[0].Text == Path.GetFileNameWithoutExtension(m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_strDataBaseName) && m_objSysTreeListView.advTreeListView.Nodes[0].Nodes[0].Text == p_TableName)
                    {
                        return;
                    }
                    string l_extractedPath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                    // The root is renamed to the current file only when its label differs.
                    if (m_objSysTreeListView.advTreeListView.Nodes[0].Text != Path.GetFileNameWithoutExtension(l_extractedPath))
                    {
                        m_objSysTreeListView.advTreeListView.Nodes[0].Text = Path.GetFileNameWithoutExtension(l_extractedPath);
                    }

                    Node l_nodeTable = new Node(p_TableName);
                    l_nodeTable.CheckBoxVisible = true;
                    l_nodeTable.Style = m_objSysTreeListView.elementStyle1;
                    TableRecordInfo l_objTableInfo = new TableRecordInfo();
                    // The table node's ID comes from the DTO's selected node, not from the
                    // records.
                    l_objTableInfo.NodeId = m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;
                    l_objTableInfo.NodeType = Common.Enumerators.NodeTypes.TABLENODE;
                    l_nodeTable.Tag = l_objTableInfo; ;
                    if (m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled)
                    {
                        m_objSysTreeListView.advTreeListView.Nodes[0].Visible = true;
                    }
                    // Column names come from the first record of the first table; an empty dataset
                    // throws here and is logged.
                    DataRow headerData = l_objDataSet.Tables[0].Rows[0];
                    Common.Enumerators.StorageMode l_enumStorage = (Common.Enumerators.StorageMode)Enum.Parse(typeof(Common.Enumerators.StorageMode), MessageClass.StorageMode);
                    switch (l_enumStorage)
                    {
                        case Common.Enumerators.StorageMode.DataBase:
                        case Common.Enumerators.StorageMode.Dataset:
                            l_objRecord = (Record)m_objManager.GetObjectFromByte((byte[])headerData["RecordItem_Object"]);
                            break;
                        case Common.Enumerators.StorageMode.ReaderBase:
                            l_objRecord = (Record)headerData["RecordItem_Object"];
                            break;
                    }
                    ArrayList l_columnList = new ArrayList();
                    // One header per column of that first record, in its order, so later rows fill
                    // the same columns.
                    for (int i = 0; i < l_objRecord.m_ColumnList.Length; i++)
                    {
                        l_columnList.Add(l_objRecord.m_ColumnList[i].m_strColumnName);
                    }
                    AddColumnHeader(l_columnList, l_nodeTable);
                    // The node is attached before its records are loaded, so the table stays
                    // visible even when none of its records are deleted.
                    m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Add(l_nodeTable);
                    loadRecordsInTable(l_objDataSet, ref l_nodeTable);
                    l_nodeTable.Expand();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "loadRecords", ex);
            }
        }

        /// <summary>
        /// Forwards only non-null datasets, and only when OnTableFound has subscribers.
        /// </summary>
        private void m_objManager_OnTableFound(object p_dataSet)
        {
            if (p_dataSet != null && OnTableFound != null)
            {
                OnTableFound(p_dataSet);
            }

        }

        private void m_objManager_OnRecordFound(object p_dataSet)
        {
            if (p_dataSet != null && OnTableFound != null)
            {
                OnTableFound(p_dataSet);
            }
        }

        /// <summary>
        /// Called once from the constructor; it hooks stop and update events only.
        /// </summary>
        internal void RegisterManagerEvents()
        {
            try
            {
                m_objManager.OnStopTableLoading += m_objManager_OnStopTableLoading;
                m_objManager.OnUpdateDataSet += objManager_OnUpdateDataSet;
                
            }
            catch (Exception ex)
            {

                LogClass.Instance.LogError("SysTreeListViewPresenter", "RegisterManagerEvents", ex);
            }
        }

        /// <summary>
        /// A stop request from Manager ends a running load through StopLoadingProcess.
        /// </summary>
        private void m_objManager_OnStopTableLoading()
        {
            StopLoadingProcess();
        }

        private void m_objManager_OnDeletedRecordSet(DataSet p_objDataSet)
        {
            try
            {
                // Marshals onto the view's UI thread, as loadRecords does, before touching nodes.
                if (m_objSysTreeListView.InvokeRequired)
                {
                    m_objSysTreeListView.Invoke((MethodInvoker)delegate
                    {
                        m_objManager_OnDeletedRecordSet(p_objDataSet); // runs on UI thread
                    });
                }
                else
                {
                    if (p_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Adds the deleted records to m_objNode, which is attached under the root
                        // only when it received at least one record node.
                        loadRecordsInTable(p_objDataSet, ref m_objNode);
                        if (m_objNode.Nodes.Count > 0)
                        {
                            m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Add(m_objNode);
                        }
                        m_objNode.Expand();
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListViewPresenter", "m_objManager_OnDeletedRecordSet", ex);
            }
        }

        private void objManager_OnUpdateDataSet(object p_objDataSet)
        {
            try
            {
                // The DTO's selected node type chooses the load; other types leave the view
                // unchanged.
                switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                {
                    case Common.Enumerators.NodeTypes.DATABASENODE:
                    case Common.Enumerators.NodeTypes.DELETED:
                        if (m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Count > 0)
                        {
                            // The root's children are cleared first, so tables from the previous
                            // selection are replaced rather than appended to.
                            m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Clear();
                        }
                        loadTableNode(p_objDataSet);
                        break;
                    case Common.Enumerators.NodeTypes.TABLENODE:
                        if (m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Count > 0)
                        {
                            m_objSysTreeListView.advTreeListView.Nodes[0].Nodes.Clear();
                        }

                        // The table node is named from the DTO's selected node name, which
                        // loadRecords also uses for its duplicate check.
                        loadRecords(p_objDataSet, m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName);
                        break;
                }
            }
            catch (Exception ex)
            {

                LogClass.Instance.LogError("SysTreeListViewPresenter", "objManager_OnUpdateDataSet", ex);
            }
        }
        #region "Declaration"
        /// <summary>
        /// Event signatures; the found events pass the dataset as a plain object that handlers cast
        /// themselves.
        /// </summary>
        public delegate void TableFound(object p_dataset);
        public delegate void RecordFound(object p_dataset);
        /// <summary>
        /// Carries the table whose deleted records were found together with those records.
        /// </summary>
        public delegate void DeletedRecordSet(DatabaseTable p_objDatabaseTable, DataSet p_dataset);

        #endregion
    }
}
