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
        private SQLiteForensicExplorer.Common.ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private SQLiteForensicExplorer.View.SysSearchTreeView m_objSysSearchTreeView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysSearchTreeViewPresenter(SQLiteForensicExplorer.Common.ViewDTO p_objViewDTO, Navigator p_objNavigator, SQLiteForensicExplorer.View.SysSearchTreeView p_objSysSearchTreeView)
        {
            this.m_objViewDTO = p_objViewDTO;
            this.m_objNavigator = p_objNavigator;
            this.m_objManager = Manager.Instance;
            this.m_objSysSearchTreeView = p_objSysSearchTreeView;
            this.RegisterManagerEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterManagerEvents()
        {
            try
            {
                this.m_objManager.OnUpdateSearchTree += new Manager.UpdateSearchTree(this.m_objManager_OnUpdateSearchTree);
                this.m_objManager.OnClearSearchTreeView += new Manager.ClearSearchTreeView(this.m_objManager_OnClearSearchTreeView);
                this.m_objManager.onGetSelectedTableFromSearchTree += new Manager.GetSelectedTableFromSearchTree(this.m_objManager_onGetSelectedTableFromSearchTree);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "RegisterManagerEvents", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedTableFromSearchTree()
        {
            SearchTableNodeInfo info = null;
            DataSet record = null;
            SQLiteForensicExplorer.Common.ViewDTO.RecordList list = null;
            FileItems.Record record2 = null;
            try
            {
                foreach (DevComponents.AdvTree.Node node in this.m_objSysSearchTreeView.TreeOfNodes.Nodes)
                {
                    foreach (DevComponents.AdvTree.Node node2 in this.GetCheckedNodes(node))
                    {
                        info = (SearchTableNodeInfo) node2.Tag;
                        record = this.m_objManager.GetRecord(info.RecordList, info.m_objIDInfo.DataBaseID);
                        list = new SQLiteForensicExplorer.Common.ViewDTO.RecordList();
                        foreach (DataRow row in record.Tables[0].Rows)
                        {
                            record2 = (FileItems.Record) this.m_objManager.GetObjectFromByte((byte[]) row["RecordItem_Object"]);
                            record2.m_ObjCustomProperties = new System.Collections.Hashtable();
                            record2.m_ObjCustomProperties.Add("Table_Name", node2.Text);
                            record2.m_ObjCustomProperties.Add("SrcFileName", info.m_strFilePath);
                            list.m_objRecordList.Add(record2);
                        }
                        this.m_objViewDTO.m_objSysSearchTreeViewDTO.m_objDicRecords.Add(info.NodeId, list);
                    }
                }
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_onGetSelectedTableFromSearchTree", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnClearSearchTreeView()
        {
            try
            {
                this.m_objSysSearchTreeView.TreeOfNodes.Nodes.Clear();
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_OnClearSearchTreeView", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_OnUpdateSearchTree(object p_objDictonary, string p_strSearchKey)
        {
            Dictionary<string, List<string>> dictionary = null;
            Dictionary<string, Dictionary<string, List<string>>> dictionary2 = null;
            DevComponents.AdvTree.Node node = null;
            SQLiteReader.DatabaseTable table = null;
            try
            {
                dictionary2 = (Dictionary<string, Dictionary<string, List<string>>>) p_objDictonary;
                foreach (string str in dictionary2.Keys)
                {
                    node = this.addFileNode(str);
                    node.CheckBoxVisible = true;
                    dictionary2.TryGetValue(str, out dictionary);
                    foreach (string str2 in dictionary.Keys)
                    {
                        table = this.m_objManager.getTable(str, str2);
                        if (table != null)
                        {
                            this.addTableNode(dictionary[str2], table, ref node);
                        }
                    }
                    this.m_objSysSearchTreeView.TreeOfNodes.Nodes.Add(node);
                }
                this.m_objSysSearchTreeView.TreeOfNodes.ExpandAll();
                SearchTableNodeInfo tag = (SearchTableNodeInfo) this.m_objSysSearchTreeView.TreeOfNodes.Nodes[0].Nodes[0].Tag;
                this.m_objSysSearchTreeView.GetSearchRecords(tag);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "m_objManager_OnUpdateSearchTree", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevComponents.AdvTree.Node getTABLENode(DevComponents.AdvTree.Node p_DatabaseNode)
        {
            DevComponents.AdvTree.Node node = null;
            foreach (DevComponents.AdvTree.Node node2 in p_DatabaseNode.Nodes)
            {
                if (node2.Text == "Tables")
                {
                    node = node2;
                    break;
                }
            }
            return node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevComponents.AdvTree.Node[] GetCheckedNodes(DevComponents.AdvTree.Node p_RootNode)
        {
            List<DevComponents.AdvTree.Node> list = new List<DevComponents.AdvTree.Node>();
            foreach (DevComponents.AdvTree.Node node in p_RootNode.Nodes)
            {
                if (node.Checked)
                {
                    list.Add(node);
                }
            }
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addTableNode(List<string> p_List, SQLiteReader.DatabaseTable f_objTable, ref DevComponents.AdvTree.Node f_fileNode)
        {
            DevComponents.AdvTree.Node node = null;
            try
            {
                node = new DevComponents.AdvTree.Node(f_objTable.m_strTableName, this.m_objSysSearchTreeView.elementStyle2) {
                    Image = ((System.Drawing.Image) SQLiteForensicExplorer.Properties.Resources.TABLE),
                    CheckBoxVisible = true
                };
                f_fileNode.Nodes.Add(node);
                string text = "<font color=\"#00000A\"> (" + p_List.Count.ToString() + ")</font>";
                DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell(text);
                node.Cells.Add(cell);
                SearchTableNodeInfo info = new SearchTableNodeInfo {
                    NodeId = f_objTable.m_ObjTableID.m_strTableID,
                    NodeType = Enumerators.NodeTypes.TABLENODE,
                    NodeName = f_objTable.m_strTableName,
                    m_strFilePath = this.m_objManager.getSrcFilePath(f_objTable.m_ObjTableID.m_objFileID.m_strFileID),
                    objTable = f_objTable,
                    m_objIDInfo = new IDInfo { DataBaseID = ((NodeInfo) f_fileNode.Tag).m_objIDInfo.DataBaseID },
                    RecordList = p_List
                };
                node.Tag = info;
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "addTableNode", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevComponents.AdvTree.Node addFileNode(string f_strFileID)
        {
            DevComponents.AdvTree.Node node = null;
            NodeInfo info = null;
            string fileName = string.Empty;
            IDInfo info2 = null;
            try
            {
                fileName = this.m_objManager.getFileName(f_strFileID);
                node = new DevComponents.AdvTree.Node(fileName, this.m_objSysSearchTreeView.elementStyle2) {
                    Image = ((System.Drawing.Image) SQLiteForensicExplorer.Properties.Resources.DATABASE)
                };
                info = new NodeInfo();
                info.NodeId = f_strFileID;
                info2 = new IDInfo();
                info2.DataBaseID = f_strFileID;
                info.m_objIDInfo = info2;
                node.Tag = info;
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "addFileNode", exception);
            }
            return node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetSearchRecords(List<string> p_recordList, string p_fileId)
        {
            DataSet record = null;
            try
            {
                record = this.m_objManager.GetRecord(p_recordList, p_fileId);
                this.m_objManager.SetSearchView(record);
            }
            catch (Exception exception)
            {
                LogClass.Instance.LogError("SysTabViewPresenter", "GetSearchRecords", exception);
            }
        }
    }
}
