/*
 * Presenter that ties the tree of opened SQLite files to the shared Manager singleton. When the
 * manager reports that a file is starting, it registers a reader and builds a database node with
 * "Tables", an optional "Journal" and "Deleted Records" children, each tagged with node info. It
 * then navigates to the scan progress view. Manager events flow back through it: found tables are
 * relayed to subscribers, found records are indexed under a job counter, and count updates are
 * written into table nodes. It also gathers checked table nodes into the view DTO on request, and
 * serves properties and grid reads from table objects cached by name. Most methods log exceptions
 * instead of rethrowing them.
 */
using DevComponents.AdvTree;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteReader;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SQLiteForensicExplorer.Presenter
{
    public partial class SysTreeViewPresenter
    {
        /// <summary>
        /// Shared view state. Selected tables, grid data, database info and reader type are read
        /// from and written to this object.
        /// </summary>
        private ViewDTO m_objViewDTO;

        private Navigator m_objNavigator;

        /// <summary>
        /// Taken from Manager.Instance, so every presenter built this way shares the same manager
        /// and receives the same events.
        /// </summary>
        private Manager m_objManager;

        /// <summary>
        /// Replaced by a fresh table on each ReadTableRecords call and handed to the grid DTO.
        /// </summary>
        private DataTable m_objDataTable;

        private SysTreeView m_objSysTreeView;

        /// <summary>
        /// SQLite tables cached by table name. Only the first table seen under a given name is
        /// kept, and getTableObject searches only this list.
        /// </summary>
        private Dictionary<string, DatabaseTable> m_objSqliteTableList;

        /// <summary>
        /// Journal tables cached by table name under the same first-one-wins rule.
        /// </summary>
        private Dictionary<string, DatabaseTable> m_objJournalTableList;

        /// <summary>
        /// Number of indexing jobs in progress. It is changed only through Interlocked, so handlers
        /// raised on different threads keep an exact count.
        /// </summary>
        private int m_intNoOfJobs;

        /// <summary>
        /// The nodes below always hold the ones built by the most recent AddFileInfoInTreeView call
        /// and are overwritten for each file added.
        /// </summary>
        internal Node objParentNode;

        internal Node objSubParentNode;

        internal Node m_objDefaultNode;

        internal Node objDeletedNode;

        internal Node m_objJournalNode;

        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public event TableFound OnTableFound;

        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public event RecordFound OnRecordFound;

        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public event DataFound onDataFound;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysTreeViewPresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator, SysTreeView p_objSysTreeView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = Manager.Instance;
            m_objSysTreeView = p_objSysTreeView;
            m_objDataTable = new DataTable();
            m_objSqliteTableList = new Dictionary<string, DatabaseTable>();
            m_objJournalTableList = new Dictionary<string, DatabaseTable>();
            RegisterManagerEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeDBFile(string p_strFilePath, string p_strCustodianName)
        {
            try
            {
                // Any failure is logged and swallowed, so callers such as InitialiseReader carry
                // on even when the reader could not be stored.
                m_objManager.AddDBReaderToStorage(p_strFilePath, p_strCustodianName);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "InitializeDBFile", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScanSelectedFile(string p_StrFilePath)
        {
            try
            {
                // The path is not passed on. The progress view receives only the manager and the
                // shared DTO.
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysScanProgressView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "ScanSelectedFile", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterManagerEvents()
        {
            try
            {
                // Each handler below runs whenever the manager raises the matching event, from
                // whatever thread raises it.
                m_objManager.OnTableFound += m_objManager_OnTableFound;
                m_objManager.OnRecordFound += m_objManager_OnRecordFound;
                m_objManager.OnStartReadingFile += m_objManager_OnStartReadingFile;
                m_objManager.OnCurrentReadingFile += m_objManager_OnCurrentReadingFile;
                m_objManager.onGetSelectedTableFromTree += m_objManager_onGetSelectedTableFromTree;
                m_objManager.onGetSelectedViewsFromTree += m_objManager_onGetSelectedViewsFromTree;
                m_objManager.onGetSelectedTriggerFromTree += m_objManager_onGetSelectedTriggerFromTree;
                m_objManager.OnUpdateRecordCount += m_objManager_OnUpdateRecordCount;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "RegisterManagerEvents", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnRecordReadCompleteOrStop()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnUpdateRecordCount(object p_objTable)
        {
            // Handles a record count change for one table. It finds the table's node, pushes the
            // table back to the manager, and shows the new total in the node's second cell.
            DatabaseTable databaseTable = null;
            Node node = null;
            try
            {
                databaseTable = (DatabaseTable)p_objTable;
                // Returns null when no node matches. The Cells access below then throws, and the
                // exception is logged, so the manager update on the next line is skipped too.
                node = getTableNodeFromTree(databaseTable.m_ObjTableID, databaseTable.m_objTableType);
                m_objManager.updateTableObject(databaseTable);
                Cell recordCountCell = node.Cells[1];
                // The shown total counts live, deleted and securely deleted records together. For
                // example, 10 live, 3 deleted and 2 secured gives 15, rendered as " (15)" in the
                // colour #58ACFA.
                uint totalRecordCount = databaseTable.m_uiNo_of_TotalRecords + databaseTable.m_uiNO_of_DeletedRecords + databaseTable.m_uiNO_of_SecuredDelRecords;
                recordCountCell.Text = "<font color=\"#58ACFA\"> (" + totalRecordCount + ")</font>";
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "m_objManager_OnUpdateRecordCount", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node getTableNodeFromTree(FileItems.TableID p_tableID, DatabaseTable.DatabaseTableTypes p_TableType)
        {
            // Scans every file node's children for a table node whose NodeInfo.NodeId equals the
            // table's id string, and returns the first match or null.
            Node result = null;
            string tableId = string.Empty;
            NodeInfo nodeInfo = null;
            try
            {
                tableId = p_tableID.m_strTableID;
                IEnumerator fileNodeEnumerator = m_objSysTreeView.TreeOfNodes.Nodes.GetEnumerator();
                try
                {
                    while (fileNodeEnumerator.MoveNext())
                    {
                        Node fileNode = (Node)fileNodeEnumerator.Current;
                        IEnumerator childNodeEnumerator = fileNode.Nodes.GetEnumerator();
                        try
                        {
                            while (childNodeEnumerator.MoveNext())
                            {
                                Node childNode = (Node)childNodeEnumerator.Current;
                                // The container searched depends on the reader type. A SQLite
                                // reader uses "Tables" for SQLite tables and "Journal" for journal
                                // tables. A journal reader always uses "Tables", whatever the
                                // table type.
                                switch (m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType)
                                {
                                    case Enumerators.ReaderType.SQLITE:
                                        {
                                            switch (p_TableType)
                                            {
                                                case DatabaseTable.DatabaseTableTypes.SQLITE:
                                                    if (childNode.Text == "Tables")
                                                    {
                                                        foreach (Node tableNode in childNode.Nodes)
                                                        {
                                                            // Each child of a "Tables" or "Journal" node must
                                                            // carry a NodeInfo tag. Any other tag makes the cast
                                                            // throw, which is caught, so the method returns
                                                            // null.
                                                            nodeInfo = (NodeInfo)tableNode.Tag;
                                                            if (nodeInfo.NodeId == tableId)
                                                            {
                                                                result = tableNode;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case DatabaseTable.DatabaseTableTypes.JOURNAL:
                                                    if (childNode.Text == "Journal")
                                                    {
                                                        foreach (Node tableNode in childNode.Nodes)
                                                        {
                                                            nodeInfo = (NodeInfo)tableNode.Tag;
                                                            if (nodeInfo.NodeId == tableId)
                                                            {
                                                                result = tableNode;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                    case Enumerators.ReaderType.SQLITE_JOURNAL:
                                        if (childNode.Text == "Tables")
                                        {
                                            foreach (Node tableNode in childNode.Nodes)
                                            {
                                                nodeInfo = (NodeInfo)tableNode.Tag;
                                                if (nodeInfo.NodeId == tableId)
                                                {
                                                    result = tableNode;
                                                    return result;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        finally
                        {
                            // The enumerators are walked by hand, so they are disposed here in
                            // finally blocks, mirroring what foreach would do.
                            if (childNodeEnumerator is IDisposable childNodeDisposable)
                            {
                                childNodeDisposable.Dispose();
                            }
                        }
                    }

                    return result;
                }
                finally
                {
                    if (fileNodeEnumerator is IDisposable fileNodeDisposable)
                    {
                        fileNodeDisposable.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "getTableNodeFromTree", ex);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedTableFromTree()
        {
            // Appends the NodeInfo of every checked table node, and of every checked journal table
            // node, to the selected table list. The list is not cleared here, so entries from
            // earlier calls remain.
            string strMethodName = "m_objManager_onGetSelectedTableFromTree";
            NodeInfo nodeInfo = null;
            try
            {
                foreach (Node fileNode in m_objSysTreeView.TreeOfNodes.Nodes)
                {
                    Node tablesNode = getTABLENode(fileNode, "Tables");
                    // A file node with no "Tables" child makes GetCheckedNodes throw on the null
                    // root. That exception is caught outside the loop, which stops collection for
                    // the remaining files as well.
                    Node[] checkedNodes = GetCheckedNodes(tablesNode);
                    foreach (Node tableNode in checkedNodes)
                    {
                        nodeInfo = (NodeInfo)tableNode.Tag;
                        m_objViewDTO.m_objSysTreeViewDTO.m_objSelectedTableList.Add(nodeInfo);
                    }

                    Node journalNode = getTABLENode(fileNode, "Journal");
                    Node[] checkedJournalNodes;
                    // A journal node exists only for SQLite files opened with a journal file name,
                    // so its absence is expected and simply skipped.
                    if (journalNode != null)
                    {
                        checkedJournalNodes = GetCheckedNodes(journalNode);
                        foreach (Node journalTableNode in checkedJournalNodes)
                        {
                            nodeInfo = (NodeInfo)journalTableNode.Tag;
                            m_objViewDTO.m_objSysTreeViewDTO.m_objSelectedTableList.Add(nodeInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", strMethodName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedTableFromTree_Backup()
        {
            // Builds export data per checked table. Each table gets a two-element list, active
            // records first and deleted records second, each as a dictionary keyed by the table's
            // NodeId, stored in m_objDicExportTables under that same NodeId.
            string strMethodName = "m_objManager_onGetSelectedTableFromTree_Backup";
            NodeInfo nodeInfo = null;
            ArrayList exportRecordLists = null;
            Dictionary<string, ViewDTO.RecordList> objDicActiveRecords = null;
            Dictionary<string, ViewDTO.RecordList> objDicDeletedRecords = null;
            try
            {
                foreach (Node fileNode in m_objSysTreeView.TreeOfNodes.Nodes)
                {
                    Node tablesNode = getTABLENode(fileNode, "Tables");
                    Node[] checkedNodes = GetCheckedNodes(tablesNode);
                    foreach (Node tableNode in checkedNodes)
                    {
                        exportRecordLists = new ArrayList();
                        objDicActiveRecords = new Dictionary<string, ViewDTO.RecordList>();
                        objDicDeletedRecords = new Dictionary<string, ViewDTO.RecordList>();
                        nodeInfo = (NodeInfo)tableNode.Tag;
                        GetActiveRecordsForExport(nodeInfo, tableNode, ref objDicActiveRecords);
                        GetDeletedRecordsForExport(nodeInfo, tableNode, ref objDicDeletedRecords);
                        exportRecordLists.Add(objDicActiveRecords);
                        exportRecordLists.Add(objDicDeletedRecords);
                        // Dictionary.Add throws on a NodeId that is already present. The catch
                        // below then ends the loop, leaving the remaining tables unexported.
                        m_objViewDTO.m_objSysTreeViewDTO.m_objDicExportTables.Add(nodeInfo.NodeId, exportRecordLists);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", strMethodName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node getTABLENode(Node p_DatabaseNode, string NodeName)
        {
            // Returns the first direct child whose text matches exactly, or null. Only one level
            // is searched.
            Node result = null;
            foreach (Node node in p_DatabaseNode.Nodes)
            {
                if (node.Text == NodeName)
                {
                    result = node;
                    break;
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node[] GetCheckedNodes(Node p_RootNode)
        {
            // Only direct children are tested, and they are returned in tree order. Checked
            // grandchildren are not collected.
            List<Node> checkedNodes = new List<Node>();
            foreach (Node node in p_RootNode.Nodes)
            {
                if (node.Checked)
                {
                    checkedNodes.Add(node);
                }
            }

            return checkedNodes.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node getNodeFromTree(Node p_ParentNode, string NodeName)
        {
            // With a null parent the search runs over the tree's root nodes. These are renamed to
            // the file name without extension, so that is the text a caller must pass.
            Node result = null;
            if (p_ParentNode != null)
            {
                foreach (Node node in p_ParentNode.Nodes)
                {
                    if (node.Text == NodeName)
                    {
                        result = node;
                        break;
                    }
                }
            }
            else
            {
                foreach (Node rootNode in m_objSysTreeView.TreeOfNodes.Nodes)
                {
                    if (rootNode.Text == NodeName)
                    {
                        result = rootNode;
                        break;
                    }
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDeletedRecordsForExport(NodeInfo f_objNodeInfo, Node f_nodeTable, ref Dictionary<string, ViewDTO.RecordList> f_objDicDeletedRecords)
        {
            // Loads the deleted records of one table and wraps each in a Record carrying the table
            // name and source file for export. The list is added to the dictionary only if every
            // row succeeds.
            string strMethodName = "GetDeletedRecordsForExport";
            DataSet data = null;
            ViewDTO.RecordList recordList = null;
            FileItems.Record record = null;
            try
            {
                // Deleted records are requested by node id, database id and database type, while
                // active records are requested with the whole IDInfo.
                data = m_objManager.GetDeletedRecords(f_objNodeInfo.NodeId, f_objNodeInfo.m_objIDInfo.DataBaseID, f_objNodeInfo.NodeDatabaseType);
                recordList = new ViewDTO.RecordList();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    // Each row stores a serialized Record in the "RecordItem_Object" column, which
                    // the manager turns back into an object.
                    record = (FileItems.Record)m_objManager.GetObjectFromByte((byte[])row["RecordItem_Object"]);
                    // Any custom properties already on the record are replaced by a new table
                    // holding only these two entries.
                    record.m_ObjCustomProperties = new Hashtable();
                    record.m_ObjCustomProperties.Add("Table_Name", f_nodeTable.Text);
                    record.m_ObjCustomProperties.Add("SrcFileName", f_objNodeInfo.m_strFilePath);
                    recordList.m_objRecordList.Add(record);
                }

                // Throws if the NodeId is already a key. The exception is logged and the
                // dictionary is left unchanged for this table.
                f_objDicDeletedRecords.Add(f_objNodeInfo.NodeId, recordList);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", strMethodName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetActiveRecordsForExport(NodeInfo f_objNodeInfo, Node f_nodeTable, ref Dictionary<string, ViewDTO.RecordList> f_objDicActiveRecords)
        {
            // Same steps as the deleted record export, but it reads the table's active records.
            string strMethodName = "GetActiveRecordsForExport";
            DataSet data = null;
            ViewDTO.RecordList recordList = null;
            FileItems.Record record = null;
            try
            {
                data = m_objManager.GetActiveRecords(f_objNodeInfo.NodeId, f_objNodeInfo.m_objIDInfo);
                recordList = new ViewDTO.RecordList();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    record = (FileItems.Record)m_objManager.GetObjectFromByte((byte[])row["RecordItem_Object"]);
                    record.m_ObjCustomProperties = new Hashtable();
                    record.m_ObjCustomProperties.Add("Table_Name", f_nodeTable.Text);
                    record.m_ObjCustomProperties.Add("SrcFileName", f_objNodeInfo.m_strFilePath);
                    recordList.m_objRecordList.Add(record);
                }

                f_objDicActiveRecords.Add(f_objNodeInfo.NodeId, recordList);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", strMethodName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnCurrentReadingFile(string p_strFileName)
        {
            try
            {
                // The manager reports each file it reads, and each report adds a new file node to
                // the tree.
                AddFileInfoInTreeView(p_strFileName);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "m_objManager_OnCurrentReadingFile", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTableObject(DatabaseTable p_objTable)
        {
            try
            {
                // A null table is ignored. Otherwise the table's type selects the cache, and a
                // table whose name is already cached is dropped, so duplicate names across files
                // keep the first table.
                if (p_objTable == null)
                {
                    return;
                }

                switch (p_objTable.m_objTableType)
                {
                    case DatabaseTable.DatabaseTableTypes.SQLITE:
                        if (!m_objSqliteTableList.ContainsKey(p_objTable.m_strTableName))
                        {
                            m_objSqliteTableList.Add(p_objTable.m_strTableName, p_objTable);
                        }

                        break;
                    case DatabaseTable.DatabaseTableTypes.JOURNAL:
                        if (!m_objJournalTableList.ContainsKey(p_objTable.m_strTableName))
                        {
                            m_objJournalTableList.Add(p_objTable.m_strTableName, p_objTable);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "AddTableObject", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTableProperties(string p_strTableName, ref TableProperties p_objTableProp)
        {
            try
            {
                // Only SQLite tables are looked up. An unknown name yields null, the next line
                // throws, and the exception is logged, leaving the properties object unchanged.
                DatabaseTable tableObject = getTableObject(p_strTableName);
                p_objTableProp.TABLE_NAME = tableObject.m_strTableName;
                p_objTableProp.TABLE_SCHEMA = tableObject.m_strTableSchema;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "SetTableProperties", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getTableRecords(NodeInfo p_NodeInfo)
        {
            string strMethodName = "getTableRecords";
            DataSet data = null;
            try
            {
                // The storage mode comes from a configured string. A name that is not a
                // StorageMode member makes Enum.Parse throw, and the exception is logged, so no
                // records are fetched.
                Enumerators.StorageMode storageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                switch (storageMode)
                {
                    case Enumerators.StorageMode.DataBase:
                    case Enumerators.StorageMode.Dataset:
                        // Both database and dataset modes fetch a DataSet up front and hand it to
                        // the manager for the tabular view.
                        data = m_objManager.GetRecords(p_NodeInfo.NodeId, p_NodeInfo.m_objIDInfo, p_NodeInfo.NodeDatabaseType);
                        m_objManager.setDataSetForTabulerView(data);
                        break;
                    case Enumerators.StorageMode.ReaderBase:
                        // Reader mode marks the record context as tabular before asking the
                        // manager to read the table straight from the file.
                        m_objManager.m_RecordContext = Enumerators.RecordContext.Tabuler;
                        m_objManager.GetRecords(p_NodeInfo.objTable, p_NodeInfo.m_strFilePath);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", strMethodName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadTableRecords(string p_StrTableName)
        {
            try
            {
                // The grid table gets one string column per table column. A repeated column name
                // makes DataColumnCollection.Add throw, which is logged, and the navigation and
                // read below are skipped.
                m_objDataTable = new DataTable();
                DatabaseTable tableObject = getTableObject(p_StrTableName);
                foreach (string column in tableObject.ColumnList)
                {
                    m_objDataTable.Columns.Add(column, typeof(string));
                }

                // The empty, column-only table is assigned before navigating. Reading starts only
                // after the grid view has been opened with it.
                m_objViewDTO.m_objSysGridViewDTO.m_objGridData = m_objDataTable;
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysGridView, m_objManager, m_objViewDTO);
                m_objManager.ReadSelectedTable(tableObject);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "ReadTableRecords", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DatabaseTable getTableObject(string p_StrTableName)
        {
            // A linear scan that uses string equality on the key, which matches what a ContainsKey
            // lookup would find. The result is null when the name is absent.
            DatabaseTable result = null;
            try
            {
                foreach (KeyValuePair<string, DatabaseTable> objSqliteTable in m_objSqliteTableList)
                {
                    if (objSqliteTable.Key.Equals(p_StrTableName))
                    {
                        result = objSqliteTable.Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "getTableObject", ex);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnTableFound(object p_objTable)
        {
            // Relays a found table to this presenter's subscribers, but only when the table is not
            // null and someone is subscribed.
            if (p_objTable != null && this.OnTableFound != null)
            {
                this.OnTableFound(p_objTable);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnRecordFound(object p_objRecord)
        {
            // Records are indexed only when indexing was requested for the added file. Otherwise
            // they are ignored here.
            if (m_objViewDTO.m_objSysAddFileViewDTO.m_blIsIndex)
            {
                // The job is counted before IndexItem starts, so the counter cannot reach zero
                // while this record is still being indexed.
                Interlocked.Increment(ref m_intNoOfJobs);
                IndexItem(p_objRecord);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IndexItem(object p_objRecord)
        {
            try
            {
                // Indexes the record into the case's current index directory. A failure is logged,
                // and the job still counts as finished in the finally block.
                m_objManager.IndexItem(p_objRecord, m_objViewDTO.m_objCaseInfo.m_strCurrentIndexDir);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "IndexItem", ex);
            }
            finally
            {
                // Completion is signalled only by the job that brings the count back to zero, and
                // only if the manager has already marked the scan complete. For example, two
                // overlapping jobs move the count 1, 2, 1, 0, and only the last decrement may call
                // SetIndexingComplete.
                if (Interlocked.Decrement(ref m_intNoOfJobs) == 0 && m_objManager.m_IsScanCompleted)
                {
                    m_objManager.SetIndexingComplete();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NavigateToAddFileView()
        {
            m_objNavigator.NavigateTo(Enumerators.ViewNames.SysFrmAddFile, m_objManager, m_objViewDTO);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDataBaseProperties(string p_NodeID, ref DataBaseInfo p_objDataBaseProperty)
        {
            try
            {
                // Looks up the stored status for the node id and replaces the caller's reference
                // with its database info. If the lookup throws, the caller's value stays as it
                // was.
                StatusInfo nodeStatusInfo = NodeStatusInfo.NodeStatusInfoInstance.GetNodeStatusInfo(p_NodeID);
                p_objDataBaseProperty = nodeStatusInfo.m_objDataBaseInfo;
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "SetDataBaseProperties", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateSQLiteReader(string p_strFilePath)
        {
            try
            {
                // The file's tree node is added before the scan progress view opens.
                AddFileInfoInTreeView(p_strFilePath);
                ScanSelectedFile(p_strFilePath);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "CreateSQLiteReader", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddFileInfoInTreeView(string p_strFilePath)
        {
            // Builds the subtree for one file. The root has a tag with an MD5 NodeId of the path,
            // and its children are "Tables", an optional "Journal" and then "Deleted Records". The
            // root is added to the tree and the whole tree is expanded.
            TableRecordInfo databaseNodeInfo = null;
            IDInfo idInfo = null;
            TableRecordInfo tablesNodeInfo = null;
            TableRecordInfo journalNodeInfo = null;
            try
            {
                m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_strDataBaseName = p_strFilePath;
                // One IDInfo instance is shared by the root, deleted and journal tags, so changing
                // its JournalId below affects all of them.
                idInfo = new IDInfo();
                idInfo.DataBaseID = m_objManager.m_objCommon.CurrentFileID;
                idInfo.CaseID = m_objManager.m_objCommon.CurrentCaseID;
                databaseNodeInfo = new TableRecordInfo();
                databaseNodeInfo.NodeType = Enumerators.NodeTypes.DATABASENODE;
                databaseNodeInfo.NodeName = p_strFilePath;
                databaseNodeInfo.NodeId = m_objManager.m_objHashCalulator.ComputeMD5HashForString(p_strFilePath);
                databaseNodeInfo.m_objIDInfo = idInfo;
                databaseNodeInfo.m_strFilePath = p_strFilePath;
                // Opening a journal file directly types the root node as JOURNAL and uses the
                // root's own hash as the journal id. Any other reader type is treated as SQLite.
                if (m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType == Enumerators.ReaderType.SQLITE_JOURNAL)
                {
                    databaseNodeInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    idInfo.JournalId = databaseNodeInfo.NodeId;
                }
                else
                {
                    m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType = DatabaseTable.DatabaseTableTypes.SQLITE;
                    databaseNodeInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.SQLITE;
                }

                objParentNode = new Node(p_strFilePath, m_objSysTreeView.elementStyle2);
                objParentNode.CheckBoxVisible = true;
                objParentNode.Image = SQLiteForensicExplorer.Properties.Resources.DATABASE;
                objParentNode.Tag = databaseNodeInfo;
                // The "Tables" tag holds only its type and file path, with no NodeId or IDInfo.
                // Table nodes found during the scan go under this node.
                tablesNodeInfo = new TableRecordInfo();
                tablesNodeInfo.NodeType = Enumerators.NodeTypes.TABLENODE;
                objSubParentNode = new Node("Tables", m_objSysTreeView.elementStyle2);
                objSubParentNode.CheckBoxVisible = true;
                objSubParentNode.Image = SQLiteForensicExplorer.Properties.Resources.TABLE;
                tablesNodeInfo.m_strFilePath = p_strFilePath;
                objSubParentNode.Tag = tablesNodeInfo;
                objParentNode.Nodes.Add(objSubParentNode);
                TableRecordInfo deletedNodeInfo = new TableRecordInfo();
                deletedNodeInfo.m_objIDInfo = idInfo;
                deletedNodeInfo.m_strFilePath = p_strFilePath;
                deletedNodeInfo.NodeType = Enumerators.NodeTypes.DELETED;
                objDeletedNode = new Node("Deleted Records", m_objSysTreeView.elementStyle2);
                objDeletedNode.CheckBoxVisible = false;
                objDeletedNode.Image = SQLiteForensicExplorer.Properties.Resources.DELETED_BIN;
                objDeletedNode.Tag = deletedNodeInfo;
                string strJournalFileName = m_objViewDTO.m_objSysAddFileViewDTO.m_strJournalFileName;
                // The "Journal" node is created only for a SQLite reader given a journal file
                // name. Its NodeId is the MD5 of that name, which is also stored as the shared
                // JournalId and as the manager's JournalFileID.
                if (m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType == Enumerators.ReaderType.SQLITE && !string.IsNullOrEmpty(strJournalFileName))
                {
                    journalNodeInfo = new TableRecordInfo();
                    journalNodeInfo.m_objIDInfo = idInfo;
                    journalNodeInfo.NodeId = m_objManager.m_objHashCalulator.ComputeMD5HashForString(strJournalFileName);
                    journalNodeInfo.m_objIDInfo.JournalId = journalNodeInfo.NodeId;
                    m_objManager.m_objCommon.JournalFileID = journalNodeInfo.NodeId;
                    journalNodeInfo.NodeName = "Journal";
                    journalNodeInfo.m_strFilePath = strJournalFileName;
                    journalNodeInfo.NodeType = Enumerators.NodeTypes.JOURNAL;
                    journalNodeInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    m_objJournalNode = new Node("Journal", m_objSysTreeView.elementStyle2);
                    m_objJournalNode.CheckBoxVisible = true;
                    m_objJournalNode.Image = SQLiteForensicExplorer.Properties.Resources.TABLE;
                    m_objJournalNode.Tag = journalNodeInfo;
                    objParentNode.Nodes.Add(m_objJournalNode);
                }

                // "Deleted Records" is added after the optional journal node, so it is always the
                // last child of the root.
                objParentNode.Nodes.Add(objDeletedNode);
                m_objSysTreeView.TreeOfNodes.Nodes.Add(objParentNode);
                // The root is created with the full path but shows only the file name without
                // extension once added. For example, "chat.sqlite" becomes "chat", and name
                // lookups must use that text.
                objParentNode.Text = Path.GetFileNameWithoutExtension(p_strFilePath);
                m_objSysTreeView.TreeOfNodes.ExpandAll();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "AddFileInfoInTreeView", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitialiseReader(string p_strFileName)
        {
            try
            {
                // The custodian chosen in the add-file view is attached to the reader registered
                // for this file.
                string selectedCustodian = m_objViewDTO.m_objSysAddFileViewDTO.m_SelectedCustodian;
                // Any failure in this call is logged inside it and does not stop the tree node and
                // the scan progress view from being created.
                InitializeDBFile(p_strFileName, selectedCustodian);
                m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_strDataBaseName = p_strFileName;
                CreateSQLiteReader(p_strFileName);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "InitialiseReder", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnStartReadingFile(string p_strFileName)
        {
            // When the manager starts reading a file, the reader is registered, the tree node is
            // built and the scan progress view opens, in that order.
            InitialiseReader(p_strFileName);
        }

        /// <summary>
        /// Signature for data notifications, which carry the table as an object.
        /// </summary>
        public delegate void DataFound(object p_objDataTable);

        /// <summary>
        /// Signature for record notifications, which carry the record together with its table, both
        /// as objects.
        /// </summary>
        public delegate void RecordFound(object p_objRecord, object p_objDataTable);

        /// <summary>
        /// Signature of the table notification relayed by m_objManager_OnTableFound.
        /// </summary>
        public delegate void TableFound(object p_objTable);
    }
}
