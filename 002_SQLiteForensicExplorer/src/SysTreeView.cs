/*
 * Fills the case tree and turns clicks on its nodes into view updates. Tables found by the
 * presenter arrive through OnTableFound. The handler moves the call to the tree's thread and adds
 * a checkable table node under the current file's Tables node, or under its Journal node for
 * SQLite journal tables. A node click copies the node's NodeInfo into the shared SysTreeViewDTO,
 * sends database or table properties to the manager and refreshes the deleted, hex or currently
 * selected tab. The Add File button passes control to the presenter's navigation.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteReader;

namespace SQLiteForensicExplorer
{
    /// <summary>
    /// The case tree: a node for each file read, with its "Tables", "Journal" and "Deleted Records" nodes.
    /// </summary>
    public partial class SysTreeView : UserControl
    {
        #region Class Variables

        /// <summary>
        /// The ViewDTO and Navigator given to this control are the same objects passed to the
        /// presenter, so state written to the DTO here is shared with it.
        /// </summary>
        private ViewDTO m_objViewDTO = null;
        private Navigator m_objNavigator = null;
        private Manager m_objManager = null;
        private SysTreeViewPresenter m_objSysTreeViewPresenter = null;

        #endregion Class Variables

        #region Constructors

        public SysTreeView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            // OnTableFound is the only presenter event this control handles.
            m_objSysTreeViewPresenter = new SysTreeViewPresenter(m_objViewDTO, m_objNavigator, this);
            m_objSysTreeViewPresenter.OnTableFound += m_objSysTreeViewPresenter_OnTableFound;
        }

        #endregion Constructors

        #region Presenter Events

        /// <summary>
        /// Adds a table found by the reader under the "Tables" (or "Journal") node of the file being read.
        /// The reader raises it from its worker, so it runs again on the tree's thread.
        /// </summary>
        /// <param name="p_objTable">the DatabaseTable found</param>
        private void m_objSysTreeViewPresenter_OnTableFound(object p_objTable)
        {
            try
            {
                if (TreeOfNodes.InvokeRequired)
                {
                    // Invoke re-enters this method on the tree's thread with the same table and
                    // waits for it to finish, so the worker continues only after the node has been
                    // added.
                    TreeOfNodes.Invoke(new SysTreeViewPresenter.TableFound(m_objSysTreeViewPresenter_OnTableFound), new object[] { p_objTable });
                }
                else
                {
                    // The table arrives as object; anything other than a DatabaseTable fails the
                    // cast and is logged.
                    DatabaseTable objTable = (DatabaseTable)p_objTable;
                    m_objSysTreeViewPresenter.AddTableObject(objTable);

                    // same choice of parent node as SysTreeViewPresenter.getTableNodeFromTree
                    Node objFolderNode = m_objSysTreeViewPresenter.objSubParentNode;
                    if (m_objViewDTO.m_objSysAddFileViewDTO.m_ReaderType == Enumerators.ReaderType.SQLITE &&
                        objTable.m_objTableType == DatabaseTable.DatabaseTableTypes.JOURNAL)
                    {
                        objFolderNode = m_objSysTreeViewPresenter.m_objJournalNode;
                    }

                    TableRecordInfo objTableInfo = new TableRecordInfo();
                    objTableInfo.NodeType = Enumerators.NodeTypes.TABLENODE;
                    objTableInfo.NodeId = objTable.m_ObjTableID.m_strTableID;
                    objTableInfo.NodeName = objTable.m_strTableName;
                    objTableInfo.objTable = objTable;
                    objTableInfo.NodeDatabaseType = objTable.m_objTableType;
                    // The file path comes from the folder node's Tag and the ID info from the
                    // presenter's parent node's Tag. Both nodes must therefore carry a NodeInfo
                    // before any table is added.
                    objTableInfo.m_strFilePath = ((NodeInfo)objFolderNode.Tag).m_strFilePath;
                    objTableInfo.m_objIDInfo = ((NodeInfo)m_objSysTreeViewPresenter.objParentNode.Tag).m_objIDInfo;

                    Node objTableNode = new Node(objTable.m_strTableName, elementStyle2);
                    objTableNode.CheckBoxVisible = true;
                    objTableNode.Image = Properties.Resources.TABLE;
                    objTableNode.Tag = objTableInfo;

                    // Cells[1] holds the record count, written once the table is read
                    objTableNode.Cells.Add(new Cell(string.Empty));
                    objFolderNode.Nodes.Add(objTableNode);
                    objFolderNode.Expand();
                    // The flag is set once at least one table node exists.
                    m_objViewDTO.m_objSysTreeViewDTO.IsTreeViewFilled = true;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeView", "m_objSysTreeViewPresenter_OnTableFound", ex);
            }
        }

        #endregion Presenter Events

        #region Control Events

        /// <summary>
        /// Makes the clicked node the current selection and shows it in the properties and the tabs.
        /// </summary>
        private void TreeOfNodes_NodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            NodeInfo objNodeInfo = null;
            DataBaseInfo objDataBaseInfo = null;
            Common.TableProperties objTableProperties = null;
            try
            {
                objNodeInfo = (NodeInfo)e.Node.Tag;

                // the "Tables" node carries the table node type but no table
                if (objNodeInfo == null || (objNodeInfo.NodeType == Enumerators.NodeTypes.TABLENODE && objNodeInfo.objTable == null))
                {
                    // Nodes without info, and table-typed nodes without a table, leave the current
                    // selection and the views unchanged.
                    return;
                }

                // The whole selection is written to the shared DTO before any manager call below.
                m_objViewDTO.m_objSysTreeViewDTO.m_NodeType = objNodeInfo.NodeType;
                m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID = objNodeInfo.NodeId;
                m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName = objNodeInfo.NodeName;
                m_objViewDTO.m_objSysTreeViewDTO.m_objIdInfo = objNodeInfo.m_objIDInfo;
                m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo = objNodeInfo;
                m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType = objNodeInfo.NodeDatabaseType;
                m_objViewDTO.m_objSysTreeViewDTO.m_objTable = objNodeInfo.objTable;

                // the hex view keeps its page position per node
                if (!string.IsNullOrEmpty(objNodeInfo.NodeId))
                {
                    NodeStatusInfo.NodeStatusInfoInstance.AddNodeStatusInfo(objNodeInfo.NodeId);
                }

                // Only database and table nodes update the properties; other node types skip
                // straight to the tab refresh.
                switch (objNodeInfo.NodeType)
                {
                    case Enumerators.NodeTypes.DATABASENODE:
                        m_objSysTreeViewPresenter.SetDataBaseProperties(objNodeInfo.NodeId, ref objDataBaseInfo);
                        m_objManager.UpdateView(objDataBaseInfo);
                        break;
                    case Enumerators.NodeTypes.TABLENODE:
                        objTableProperties = new Common.TableProperties();
                        m_objSysTreeViewPresenter.SetTableProperties(objNodeInfo.NodeName, ref objTableProperties);
                        m_objManager.UpdateView(objTableProperties);
                        break;
                }

                // A deleted-records node always opens the deleted tab. Otherwise, on the hex tab
                // only the current file and node name are handed to the manager.
                if (objNodeInfo.NodeType == Enumerators.NodeTypes.DELETED)
                {
                    m_objManager.ShowTabControls(Enumerators.TabNames.DeletedTab);
                }
                else if (m_objViewDTO.m_objSysTabViewDTO.SelectedTabName == Enumerators.TabNames.HexTab)
                {
                    m_objManager.SetCurrentSelection(objNodeInfo.m_strFilePath, objNodeInfo.NodeName);
                }
                else
                {
                    // the selected tab reads again for this node
                    m_objManager.ShowTabControls(m_objViewDTO.m_objSysTabViewDTO.SelectedTabName);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeView", "TreeOfNodes_NodeClick", ex);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Navigation is left to the presenter; any exception it throws is logged here.
                m_objSysTreeViewPresenter.NavigateToAddFileView();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeView", "btnAdd_Click", ex);
            }
        }

        #endregion Control Events
    }
}
