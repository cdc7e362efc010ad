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
        private ViewDTO m_objViewDTO;

        private Navigator m_objNavigator;

        private Manager m_objManager;

        private DataTable m_objDataTable;

        private SysTreeView m_objSysTreeView;

        private Dictionary<string, DatabaseTable> m_objSqliteTableList;

        private Dictionary<string, DatabaseTable> m_objJournalTableList;

        private int m_intNoOfJobs;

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
            DatabaseTable databaseTable = null;
            Node node = null;
            try
            {
                databaseTable = (DatabaseTable)p_objTable;
                node = getTableNodeFromTree(databaseTable.m_ObjTableID, databaseTable.m_objTableType);
                m_objManager.updateTableObject(databaseTable);
                Cell obj = node.Cells[1];
                uint num = databaseTable.m_uiNo_of_TotalRecords + databaseTable.m_uiNO_of_DeletedRecords + databaseTable.m_uiNO_of_SecuredDelRecords;
                obj.Text = "<font color=\"#58ACFA\"> (" + num + ")</font>";
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "m_objManager_OnUpdateRecordCount", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node getTableNodeFromTree(FileItems.TableID p_tableID, DatabaseTable.DatabaseTableTypes p_TableType)
        {
            Node result = null;
            string text = string.Empty;
            NodeInfo nodeInfo = null;
            try
            {
                text = p_tableID.m_strTableID;
                IEnumerator enumerator = m_objSysTreeView.TreeOfNodes.Nodes.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Node node = (Node)enumerator.Current;
                        IEnumerator enumerator2 = node.Nodes.GetEnumerator();
                        try
                        {
                            while (enumerator2.MoveNext())
                            {
                                Node node2 = (Node)enumerator2.Current;
                                Enumerators.ReaderType readerType = m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType;
                                switch (readerType)
                                {
                                    case Enumerators.ReaderType.SQLITE:
                                        {
                                            DatabaseTable.DatabaseTableTypes dataBaseType = p_TableType;
                                            switch (dataBaseType)
                                            {
                                                case DatabaseTable.DatabaseTableTypes.SQLITE:
                                                    if (node2.Text == "Tables")
                                                    {
                                                        foreach (Node node3 in node2.Nodes)
                                                        {
                                                            nodeInfo = (NodeInfo)node3.Tag;
                                                            if (nodeInfo.NodeId == text)
                                                            {
                                                                result = node3;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case DatabaseTable.DatabaseTableTypes.JOURNAL:
                                                    if (node2.Text == "Journal")
                                                    {
                                                        foreach (Node node4 in node2.Nodes)
                                                        {
                                                            nodeInfo = (NodeInfo)node4.Tag;
                                                            if (nodeInfo.NodeId == text)
                                                            {
                                                                result = node4;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                    case Enumerators.ReaderType.SQLITE_JOURNAL:
                                        if (node2.Text == "Tables")
                                        {
                                            foreach (Node node5 in node2.Nodes)
                                            {
                                                nodeInfo = (NodeInfo)node5.Tag;
                                                if (nodeInfo.NodeId == text)
                                                {
                                                    result = node5;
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
                            if (enumerator2 is IDisposable disposable2)
                            {
                                disposable2.Dispose();
                            }
                        }
                    }

                    return result;
                }
                finally
                {
                    if (enumerator is IDisposable disposable)
                    {
                        disposable.Dispose();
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
            string p_StrSourceClassName = "m_objManager_onGetSelectedTableFromTree";
            NodeInfo nodeInfo = null;
            try
            {
                foreach (Node item in m_objSysTreeView.TreeOfNodes.Nodes)
                {
                    Node tABLENode = getTABLENode(item, "Tables");
                    Node[] checkedNodes = GetCheckedNodes(tABLENode);
                    Node[] array = checkedNodes;
                    foreach (Node node in array)
                    {
                        nodeInfo = (NodeInfo)node.Tag;
                        m_objViewDTO.m_objSysTreeViewDTO.m_objSelectedTableList.Add(nodeInfo);
                    }

                    Node tABLENode2 = getTABLENode(item, "Journal");
                    Node[] array2;
                    if (tABLENode2 != null)
                    {
                        array2 = GetCheckedNodes(tABLENode2);
                        Node[] array3 = array2;
                        foreach (Node node2 in array3)
                        {
                            nodeInfo = (NodeInfo)node2.Tag;
                            m_objViewDTO.m_objSysTreeViewDTO.m_objSelectedTableList.Add(nodeInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", p_StrSourceClassName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedTableFromTree_Backup()
        {
            string p_StrSourceClassName = "m_objManager_onGetSelectedTableFromTree";
            NodeInfo nodeInfo = null;
            ArrayList arrayList = null;
            Dictionary<string, ViewDTO.RecordList> f_objDicActiveRecords = null;
            Dictionary<string, ViewDTO.RecordList> f_objDicDeletedRecords = null;
            try
            {
                foreach (Node item in m_objSysTreeView.TreeOfNodes.Nodes)
                {
                    Node tABLENode = getTABLENode(item, "Tables");
                    Node[] checkedNodes = GetCheckedNodes(tABLENode);
                    Node[] array = checkedNodes;
                    foreach (Node node in array)
                    {
                        arrayList = new ArrayList();
                        f_objDicActiveRecords = new Dictionary<string, ViewDTO.RecordList>();
                        f_objDicDeletedRecords = new Dictionary<string, ViewDTO.RecordList>();
                        nodeInfo = (NodeInfo)node.Tag;
                        GetActiveRecordsForExport(nodeInfo, node, ref f_objDicActiveRecords);
                        GetDeletedRecordsForExport(nodeInfo, node, ref f_objDicDeletedRecords);
                        arrayList.Add(f_objDicActiveRecords);
                        arrayList.Add(f_objDicDeletedRecords);
                        m_objViewDTO.m_objSysTreeViewDTO.m_objDicExportTables.Add(nodeInfo.NodeId, arrayList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", p_StrSourceClassName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node getTABLENode(Node p_DatabaseNode, string NodeName)
        {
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
            List<Node> list = new List<Node>();
            foreach (Node node in p_RootNode.Nodes)
            {
                if (node.Checked)
                {
                    list.Add(node);
                }
            }

            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node getNodeFromTree(Node p_ParentNode, string NodeName)
        {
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
                foreach (Node node2 in m_objSysTreeView.TreeOfNodes.Nodes)
                {
                    if (node2.Text == NodeName)
                    {
                        result = node2;
                        break;
                    }
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDeletedRecordsForExport(NodeInfo f_objNodeInfo, Node f_nodeTable, ref Dictionary<string, ViewDTO.RecordList> f_objDicDeletedRecords)
        {
            string p_StrSourceClassName = "GetDeletedRecordsForExport";
            DataSet data = null;
            ViewDTO.RecordList recordList = null;
            FileItems.Record record = null;
            try
            {
                data = m_objManager.GetDeletedRecords(f_objNodeInfo.NodeId, f_objNodeInfo.m_objIDInfo.DataBaseID, f_objNodeInfo.NodeDatabaseType);
                recordList = new ViewDTO.RecordList();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    record = (FileItems.Record)m_objManager.GetObjectFromByte((byte[])row["RecordItem_Object"]);
                    record.m_ObjCustomProperties = new Hashtable();
                    record.m_ObjCustomProperties.Add("Table_Name", f_nodeTable.Text);
                    record.m_ObjCustomProperties.Add("SrcFileName", f_objNodeInfo.m_strFilePath);
                    recordList.m_objRecordList.Add(record);
                }

                f_objDicDeletedRecords.Add(f_objNodeInfo.NodeId, recordList);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", p_StrSourceClassName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetActiveRecordsForExport(NodeInfo f_objNodeInfo, Node f_nodeTable, ref Dictionary<string, ViewDTO.RecordList> f_objDicActiveRecords)
        {
            string p_StrSourceClassName = "GetActiveRecordsForExport";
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
                LogClass.Instance.LogError("SysTreeViewPresenter", p_StrSourceClassName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnCurrentReadingFile(string p_strFileName)
        {
            try
            {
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
            string p_StrSourceClassName = "getTableRecords";
            DataSet data = null;
            try
            {
                Enumerators.StorageMode storageMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                Enumerators.StorageMode storageMode2 = storageMode;
                switch (storageMode2)
                {
                    case Enumerators.StorageMode.DataBase:
                    case Enumerators.StorageMode.Dataset:
                        data = m_objManager.GetRecords(p_NodeInfo.NodeId, p_NodeInfo.m_objIDInfo, p_NodeInfo.NodeDatabaseType);
                        m_objManager.setDataSetForTabulerView(data);
                        break;
                    case Enumerators.StorageMode.ReaderBase:
                        m_objManager.m_RecordContext = Enumerators.RecordContext.Tabuler;
                        m_objManager.GetRecords(p_NodeInfo.objTable, p_NodeInfo.m_strFilePath);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", p_StrSourceClassName, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadTableRecords(string p_StrTableName)
        {
            try
            {
                m_objDataTable = new DataTable();
                DatabaseTable tableObject = getTableObject(p_StrTableName);
                foreach (string column in tableObject.ColumnList)
                {
                    m_objDataTable.Columns.Add(column, typeof(string));
                }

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
            if (p_objTable != null && this.OnTableFound != null)
            {
                this.OnTableFound(p_objTable);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnRecordFound(object p_objRecord)
        {
            if (m_objViewDTO.m_objSysAddFileViewDTO.m_blIsIndex)
            {
                Interlocked.Increment(ref m_intNoOfJobs);
                IndexItem(p_objRecord);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IndexItem(object p_objRecord)
        {
            try
            {
                m_objManager.IndexItem(p_objRecord, m_objViewDTO.m_objCaseInfo.m_strCurrentIndexDir);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeViewPresenter", "IndexItem", ex);
            }
            finally
            {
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
            TableRecordInfo tableRecordInfo = null;
            IDInfo iDInfo = null;
            TableRecordInfo tableRecordInfo2 = null;
            TableRecordInfo tableRecordInfo3 = null;
            try
            {
                m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_strDataBaseName = p_strFilePath;
                iDInfo = new IDInfo();
                iDInfo.DataBaseID = m_objManager.m_objCommon.CurrentFileID;
                iDInfo.CaseID = m_objManager.m_objCommon.CurrentCaseID;
                tableRecordInfo = new TableRecordInfo();
                tableRecordInfo.NodeType = Enumerators.NodeTypes.DATABASENODE;
                tableRecordInfo.NodeName = p_strFilePath;
                tableRecordInfo.NodeId = m_objManager.m_objHashCalulator.ComputeMD5HashForString(p_strFilePath);
                tableRecordInfo.m_objIDInfo = iDInfo;
                tableRecordInfo.m_strFilePath = p_strFilePath;
                if (m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType == Enumerators.ReaderType.SQLITE_JOURNAL)
                {
                    tableRecordInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    iDInfo.JournalId = tableRecordInfo.NodeId;
                }
                else
                {
                    m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    tableRecordInfo.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.SQLITE;
                }

                objParentNode = new Node(p_strFilePath, m_objSysTreeView.elementStyle2);
                objParentNode.CheckBoxVisible = true;
                objParentNode.Image = SQLiteForensicExplorer.Properties.Resources.DATABASE;
                objParentNode.Tag = tableRecordInfo;
                tableRecordInfo2 = new TableRecordInfo();
                tableRecordInfo2.NodeType = Enumerators.NodeTypes.TABLENODE;
                objSubParentNode = new Node("Tables", m_objSysTreeView.elementStyle2);
                objSubParentNode.CheckBoxVisible = true;
                objSubParentNode.Image = SQLiteForensicExplorer.Properties.Resources.TABLE;
                tableRecordInfo2.m_strFilePath = p_strFilePath;
                objSubParentNode.Tag = tableRecordInfo2;
                objParentNode.Nodes.Add(objSubParentNode);
                TableRecordInfo tableRecordInfo4 = new TableRecordInfo();
                tableRecordInfo4.m_objIDInfo = iDInfo;
                tableRecordInfo4.m_strFilePath = p_strFilePath;
                tableRecordInfo4.NodeType = Enumerators.NodeTypes.DELETED;
                objDeletedNode = new Node("Deleted Records", m_objSysTreeView.elementStyle2);
                objDeletedNode.CheckBoxVisible = false;
                objDeletedNode.Image = SQLiteForensicExplorer.Properties.Resources.DELETED_BIN;
                objDeletedNode.Tag = tableRecordInfo4;
                string strJournalFileName = m_objViewDTO.m_objSysAddFileViewDTO.m_strJournalFileName;
                if (m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType == Enumerators.ReaderType.SQLITE && !string.IsNullOrEmpty(strJournalFileName))
                {
                    tableRecordInfo3 = new TableRecordInfo();
                    tableRecordInfo3.m_objIDInfo = iDInfo;
                    tableRecordInfo3.NodeId = m_objManager.m_objHashCalulator.ComputeMD5HashForString(strJournalFileName);
                    tableRecordInfo3.m_objIDInfo.JournalId = tableRecordInfo3.NodeId;
                    m_objManager.m_objCommon.JournalFileID = tableRecordInfo3.NodeId;
                    tableRecordInfo3.NodeName = "Journal";
                    tableRecordInfo3.m_strFilePath = strJournalFileName;
                    tableRecordInfo3.NodeType = Enumerators.NodeTypes.JOURNAL;
                    tableRecordInfo3.NodeDatabaseType = DatabaseTable.DatabaseTableTypes.JOURNAL;
                    m_objJournalNode = new Node("Journal", m_objSysTreeView.elementStyle2);
                    m_objJournalNode.CheckBoxVisible = true;
                    m_objJournalNode.Image = SQLiteForensicExplorer.Properties.Resources.TABLE;
                    m_objJournalNode.Tag = tableRecordInfo3;
                    objParentNode.Nodes.Add(m_objJournalNode);
                }

                objParentNode.Nodes.Add(objDeletedNode);
                m_objSysTreeView.TreeOfNodes.Nodes.Add(objParentNode);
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
                string selectedCustodian = m_objViewDTO.m_objSysAddFileViewDTO.m_SelectedCustodian;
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
            InitialiseReader(p_strFileName);
        }

        public delegate void DataFound(object p_objDataTable);

        public delegate void RecordFound(object p_objRecord, object p_objDataTable);

        public delegate void TableFound(object p_objTable);
    }
}
