/*
 * Builds a search-result tree in a view and reads records back out of it, driven by events on the
 * shared Manager. On an update event, a dictionary of file IDs to table IDs to record-ID lists
 * becomes one file node per file. Each file node gets a checkable child node per resolvable table,
 * tagged with a SearchTableNodeInfo, and the first table's records are then requested from the
 * view. Another event walks the checked table nodes and stores their deserialized records in the
 * ViewDTO, keyed by table ID. A third event empties the tree, and each handler logs exceptions
 * instead of rethrowing them.
 */
namespace SQLiteForensicExplorer.Presenter
{
    using SQLiteForensicExplorer.Common;
    using SQLiteForensicExplorer.View;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;

    internal class SysSearchTreeViewPresenter
    {
        /// <summary>
        /// Shared DTO; the selected-table handler fills its
        /// m_objSysSearchTreeViewDTO.m_objDicRecords.
        /// </summary>
        private SQLiteForensicExplorer.Common.ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private SQLiteForensicExplorer.View.SysSearchTreeView m_objSysSearchTreeView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysSearchTreeViewPresenter(SQLiteForensicExplorer.Common.ViewDTO p_objViewDTO, Navigator p_objNavigator, SQLiteForensicExplorer.View.SysSearchTreeView p_objSysSearchTreeView)
        {
            this.m_objViewDTO = p_objViewDTO;
            this.m_objNavigator = p_objNavigator;
            // This is the same object whose events RegisterManagerEvents subscribes to.
            this.m_objManager = Manager.Instance;
            this.m_objSysSearchTreeView = p_objSysSearchTreeView;
            // Must run after m_objManager is assigned, since it attaches handlers to that object's
            // events.
            this.RegisterManagerEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterManagerEvents()
        {
            // If one subscription throws, any made before it stay attached and the error is only
            // logged.
            try
            {
                this.m_objManager.OnUpdateSearchTree += new Manager.UpdateSearchTree(this.m_objManager_OnUpdateSearchTree);
                this.m_objManager.OnClearSearchTreeView += new Manager.ClearSearchTreeView(this.m_objManager_OnClearSearchTreeView);
                this.m_objManager.onGetSelectedTableFromSearchTree += new Manager.GetSelectedTableFromSearchTree(this.m_objManager_onGetSelectedTableFromSearchTree);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "RegisterManagerEvents", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedTableFromSearchTree()
        {
            SearchTableNodeInfo tableNodeInfo = null;
            DataSet recordDataSet = null;
            SQLiteForensicExplorer.Common.ViewDTO.RecordList recordList = null;
            FileItems.Record objRecord = null;
            try
            {
                // Only the checked state of table nodes counts; a file node's own checkbox is not
                // consulted.
                foreach (DevComponents.AdvTree.Node fileNode in this.m_objSysSearchTreeView.TreeOfNodes.Nodes)
                {
                    foreach (DevComponents.AdvTree.Node tableNode in this.GetCheckedNodes(fileNode))
                    {
                        tableNodeInfo = (SearchTableNodeInfo) tableNode.Tag;
                        // The database ID was copied from the file ID when the node was built, so
                        // this loads rows for that file's record IDs.
                        recordDataSet = this.m_objManager.GetRecord(tableNodeInfo.RecordList, tableNodeInfo.m_objIDInfo.DataBaseID);
                        recordList = new SQLiteForensicExplorer.Common.ViewDTO.RecordList();
                        foreach (DataRow row in recordDataSet.Tables[0].Rows)
                        {
                            // The RecordItem_Object column holds serialized bytes that are turned
                            // back into a Record.
                            objRecord = (FileItems.Record) this.m_objManager.GetObjectFromByte((byte[]) row["RecordItem_Object"]);
                            // A fresh Hashtable replaces any existing custom properties, so each
                            // record carries only its table name and source file path.
                            objRecord.m_ObjCustomProperties = new System.Collections.Hashtable();
                            objRecord.m_ObjCustomProperties.Add("Table_Name", tableNode.Text);
                            objRecord.m_ObjCustomProperties.Add("SrcFileName", tableNodeInfo.m_strFilePath);
                            recordList.m_objRecordList.Add(objRecord);
                        }
                        // Dictionary.Add throws if this table ID is already a key, and that
                        // exception ends the walk for all remaining tables.
                        this.m_objViewDTO.m_objSysSearchTreeViewDTO.m_objDicRecords.Add(tableNodeInfo.NodeId, recordList);
                    }
                }
            }
            catch (Exception exception)
            {
                // Records stored before the failure stay in the dictionary.
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "m_objManager_onGetSelectedTableFromSearchTree", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnClearSearchTreeView()
        {
            try
            {
                // Removes every file node along with its table children.
                this.m_objSysSearchTreeView.TreeOfNodes.Nodes.Clear();
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "m_objManager_OnClearSearchTreeView", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnUpdateSearchTree(object p_objDictonary, string p_strSearchKey)
        {
            Dictionary<string, List<string>> dicTableRecordIds = null;
            Dictionary<string, Dictionary<string, List<string>>> dicFileSearchResult = null;
            DevComponents.AdvTree.Node fileNode = null;
            SQLiteReader.DatabaseTable table = null;
            try
            {
                // Expected shape: file ID → table ID → record-ID list; any other type throws here
                // and is logged below.
                dicFileSearchResult = (Dictionary<string, Dictionary<string, List<string>>>) p_objDictonary;
                foreach (string strFileID in dicFileSearchResult.Keys)
                {
                    // If addFileNode failed and returned null, the next line throws and the rest
                    // of the update is abandoned.
                    fileNode = this.addFileNode(strFileID);
                    fileNode.CheckBoxVisible = true;
                    // This lookup always succeeds because the key comes from the same dictionary's
                    // Keys.
                    dicFileSearchResult.TryGetValue(strFileID, out dicTableRecordIds);
                    foreach (string strTableID in dicTableRecordIds.Keys)
                    {
                        // Tables the Manager cannot resolve are skipped, so a file node can end up
                        // with no children.
                        table = this.m_objManager.getTable(strFileID, strTableID);
                        if (table != null)
                        {
                            this.addTableNode(dicTableRecordIds[strTableID], table, ref fileNode);
                        }
                    }
                    // The file node is attached only after its table nodes are added to it.
                    this.m_objSysSearchTreeView.TreeOfNodes.Nodes.Add(fileNode);
                }
                this.m_objSysSearchTreeView.TreeOfNodes.ExpandAll();
                // This relies on the first file having at least one table node; an empty result or
                // a childless first file makes this index fail, and the catch logs it.
                SearchTableNodeInfo firstTableNodeInfo = (SearchTableNodeInfo) this.m_objSysSearchTreeView.TreeOfNodes.Nodes[0].Nodes[0].Tag;
                // The first table's records are shown by default after every update.
                this.m_objSysSearchTreeView.GetSearchRecords(firstTableNodeInfo);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "m_objManager_OnUpdateSearchTree", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevComponents.AdvTree.Node getTABLENode(DevComponents.AdvTree.Node p_DatabaseNode)
        {
            // Returns the first direct child labelled exactly "Tables", or null when there is
            // none.
            DevComponents.AdvTree.Node tablesNode = null;
            foreach (DevComponents.AdvTree.Node childNode in p_DatabaseNode.Nodes)
            {
                if (childNode.Text == "Tables")
                {
                    tablesNode = childNode;
                    break;
                }
            }
            return tablesNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevComponents.AdvTree.Node[] GetCheckedNodes(DevComponents.AdvTree.Node p_RootNode)
        {
            // Looks only at direct children, not deeper descendants.
            List<DevComponents.AdvTree.Node> checkedNodes = new List<DevComponents.AdvTree.Node>();
            foreach (DevComponents.AdvTree.Node node in p_RootNode.Nodes)
            {
                if (node.Checked)
                {
                    checkedNodes.Add(node);
                }
            }
            return checkedNodes.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addTableNode(List<string> p_List, SQLiteReader.DatabaseTable f_objTable, ref DevComponents.AdvTree.Node f_fileNode)
        {
            DevComponents.AdvTree.Node tableNode = null;
            try
            {
                // The node is labelled with the table name and can be checked, which the
                // selected-table handler relies on.
                tableNode = new DevComponents.AdvTree.Node(f_objTable.m_strTableName, this.m_objSysSearchTreeView.elementStyle2) {
                    Image = ((System.Drawing.Image) SQLiteForensicExplorer.Properties.Resources.TABLE),
                    CheckBoxVisible = true
                };
                f_fileNode.Nodes.Add(tableNode);
                // For a list of 3 record IDs, the second cell shows " (3)" in AdvTree text markup.
                string strRecordCount = "<font color=\"#00000A\"> (" + p_List.Count.ToString() + ")</font>";
                DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell(strRecordCount);
                tableNode.Cells.Add(cell);
                // The selected-table and record-fetch paths later read everything they need from
                // this tag.
                SearchTableNodeInfo tableNodeInfo = new SearchTableNodeInfo {
                    NodeId = f_objTable.m_ObjTableID.m_strTableID,
                    NodeType = Enumerators.NodeTypes.TABLENODE,
                    NodeName = f_objTable.m_strTableName,
                    m_strFilePath = this.m_objManager.getSrcFilePath(f_objTable.m_ObjTableID.m_objFileID.m_strFileID),
                    objTable = f_objTable,
                    m_objIDInfo = new IDInfo { DataBaseID = ((NodeInfo) f_fileNode.Tag).m_objIDInfo.DataBaseID },
                    RecordList = p_List
                };
                tableNode.Tag = tableNodeInfo;
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "addTableNode", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevComponents.AdvTree.Node addFileNode(string f_strFileID)
        {
            DevComponents.AdvTree.Node fileNode = null;
            NodeInfo fileNodeInfo = null;
            string fileName = string.Empty;
            IDInfo idInfo = null;
            try
            {
                // The file name is used only as the node label; the ID goes into the tag.
                fileName = this.m_objManager.getFileName(f_strFileID);
                fileNode = new DevComponents.AdvTree.Node(fileName, this.m_objSysSearchTreeView.elementStyle2) {
                    Image = ((System.Drawing.Image) SQLiteForensicExplorer.Properties.Resources.DATABASE)
                };
                fileNodeInfo = new NodeInfo();
                fileNodeInfo.NodeId = f_strFileID;
                idInfo = new IDInfo();
                // The file ID doubles as the database ID, which table nodes and GetRecord later
                // use.
                idInfo.DataBaseID = f_strFileID;
                fileNodeInfo.m_objIDInfo = idInfo;
                fileNode.Tag = fileNodeInfo;
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "addFileNode", exception);
            }
            // May be null, or lack its Tag, if a step above threw.
            return fileNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetSearchRecords(List<string> p_recordList, string p_fileId)
        {
            DataSet recordDataSet = null;
            try
            {
                // Loads rows for the given record IDs from that file and hands the DataSet to the
                // Manager's search view unchanged.
                recordDataSet = this.m_objManager.GetRecord(p_recordList, p_fileId);
                this.m_objManager.SetSearchView(recordDataSet);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysSearchTreeViewPresenter", "GetSearchRecords", exception);
            }
        }
    }
}
