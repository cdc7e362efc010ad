/*
 * Shows the records behind a clicked node of the keyword search tree. A click on a node whose tag
 * is a SearchTableNodeInfo copies that node's type, id, name, id info and file path into the
 * search tree section of the shared ViewDTO. It then asks the presenter for the tag's record list
 * within the tag's database id. A node with any other tag, or none, does nothing, and errors are
 * logged rather than rethrown.
 */
using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// The search tree: a node for each file holding the keyword, with the tables holding it below it.
    /// </summary>
    public partial class SysSearchTreeView : UserControl
    {
        #region Class Variables

        private ViewDTO m_objViewDTO = null;
        private Navigator m_objNavigator = null;
        private SysSearchTreeViewPresenter m_objSysSearchTreeViewPresenter = null;

        #endregion Class Variables

        #region Constructors

        public SysSearchTreeView(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            // The presenter gets this control and the same DTO and navigator, so it is created
            // only after both fields are set.
            m_objSysSearchTreeViewPresenter = new SysSearchTreeViewPresenter(m_objViewDTO, m_objNavigator, this);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Shows the records of a table node that hold the keyword in the search tab.
        /// </summary>
        /// <param name="p_objSearchTableNodeInfo">tag of the table node</param>
        internal void GetSearchRecords(SearchTableNodeInfo p_objSearchTableNodeInfo)
        {
            try
            {
                // The DTO is filled first, so the clicked node's details are in place before the
                // presenter is asked for the records.
                m_objViewDTO.m_objSysSearchTreeViewDTO.m_NodeType = p_objSearchTableNodeInfo.NodeType;
                m_objViewDTO.m_objSysSearchTreeViewDTO.m_strNodeID = p_objSearchTableNodeInfo.NodeId;
                m_objViewDTO.m_objSysSearchTreeViewDTO.m_strNodeName = p_objSearchTableNodeInfo.NodeName;
                m_objViewDTO.m_objSysSearchTreeViewDTO.m_objIdInfo = p_objSearchTableNodeInfo.m_objIDInfo;
                m_objViewDTO.m_objSysSearchTreeViewDTO.m_strFilePath = p_objSearchTableNodeInfo.m_strFilePath;
                m_objSysSearchTreeViewPresenter.GetSearchRecords(p_objSearchTableNodeInfo.RecordList, p_objSearchTableNodeInfo.m_objIDInfo.DataBaseID);
            }
            catch (Exception ex)
            {
                // If a step fails partway, the DTO keeps the fields written before the failure.
                LogClass.Instance.LogError("SysSearchTreeView", "GetSearchRecords", ex);
            }
        }

        #endregion Methods

        #region Control Events

        private void TreeOfNodes_NodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The `as` cast gives null for a missing tag or a tag of another type, and such
                // nodes are skipped.
                SearchTableNodeInfo objSearchTableNodeInfo = e.Node.Tag as SearchTableNodeInfo;
                if (objSearchTableNodeInfo != null)
                {
                    GetSearchRecords(objSearchTableNodeInfo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysSearchTreeView", "TreeOfNodes_NodeClick", ex);
            }
        }

        #endregion Control Events
    }
}
