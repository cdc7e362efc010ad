/*
 * Tree of recovered records: a root node for the file, table nodes below it and record nodes below
 * those. Clicking a record node passes its start and end offsets and its Record to the presenter.
 * Checking or unchecking a node copies that state down its whole subtree. It then rebuilds the
 * DTO's dictionary of checked records per table name from scratch. m_blIsCheckingChildren stops
 * the checks set in code from running that work again for each child.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using FileItems;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// The deleted records of the selected file or table: the file as the root node, its tables below it
    /// and each table's records with their values in columns.
    /// </summary>
    public partial class SysTreeListView : UserControl
    {
        #region Class Variables

        private ViewDTO m_objViewDTO = null;
        private Navigator m_objNavigator = null;
        private Manager m_objManager = null;
        private SysTreeListViewPresenter m_objSysTreeListViewPresenter = null;
        /// <summary>
        /// True only while CheckChildNodes runs, so AfterCheck events for children set in code
        /// return at once.
        /// </summary>
        private bool m_blIsCheckingChildren = false;

        #endregion Class Variables

        #region Constructors

        public SysTreeListView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            m_objSysTreeListViewPresenter = new SysTreeListViewPresenter(m_objViewDTO, m_objNavigator, this);
        }

        #endregion Constructors

        #region Control Events

        /// <summary>
        /// A record node shows the record's bytes in the record pane.
        /// </summary>
        private void advTreeListView_NodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TableRecordInfo objRecordInfo = null;
            try
            {
                objRecordInfo = e.Node.Tag as TableRecordInfo;
                // File and table nodes, and nodes without a TableRecordInfo tag, are ignored.
                if (objRecordInfo != null && objRecordInfo.NodeType == Enumerators.NodeTypes.RECORDNODE)
                {
                    // RecordObject must be a Record; any other object throws here and the error is
                    // only logged.
                    m_objSysTreeListViewPresenter.SetRecordLengInfo(objRecordInfo.RecordStartOffset, objRecordInfo.RecordEndOffset, (Record)objRecordInfo.RecordObject);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTreeListView", "advTreeListView_NodeClick", ex);
            }
        }

        /// <summary>
        /// Checking the file or a table checks the nodes below it; the checked records are the ones the
        /// deleted records export takes, kept per table name.
        /// </summary>
        private void advTreeListView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (m_blIsCheckingChildren)
                {
                    return;
                }

                // The flag is set before and cleared after the propagation, so only the node the
                // user checked rebuilds the dictionary.
                m_blIsCheckingChildren = true;
                CheckChildNodes((Node)e.Node);
                m_blIsCheckingChildren = false;

                // Cleared and rebuilt on every check, so unchecking a record removes it from the
                // export set.
                m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords.Clear();
                // Only the first root's children are read as tables, and only their direct
                // children as records. Example: table "messages" with 3 records, 2 checked, gives
                // one entry with 2 records.
                foreach (Node objTableNode in advTreeListView.Nodes[0].Nodes)
                {
                    ViewDTO.RecordList objRecordList = new ViewDTO.RecordList();
                    foreach (Node objRecordNode in objTableNode.Nodes)
                    {
                        if (objRecordNode.Checked)
                        {
                            // Assumes every checked record node carries a TableRecordInfo tag
                            // holding a Record; otherwise the rebuild stops and the error is
                            // logged.
                            objRecordList.m_objRecordList.Add((Record)((TableRecordInfo)objRecordNode.Tag).RecordObject);
                        }
                    }

                    // A table with no checked record gets no key at all.
                    if (objRecordList.m_objRecordList.Count > 0)
                    {
                        // Keyed by the node text, so two tables shown with the same name keep only
                        // the later one's records.
                        m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords[objTableNode.Text] = objRecordList;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reset here too, so a failure during propagation does not leave every later check
                // ignored.
                m_blIsCheckingChildren = false;
                LogClass.Instance.LogError("SysTreeListView", "advTreeListView_AfterCheck", ex);
            }
        }

        #endregion Control Events

        #region Methods

        /// <summary>
        /// Copies the parent's checked state to every descendant, depth first; a record node has no
        /// children, so it changes nothing.
        /// </summary>
        private void CheckChildNodes(Node p_objNode)
        {
            foreach (Node objChildNode in p_objNode.Nodes)
            {
                objChildNode.Checked = p_objNode.Checked;
                CheckChildNodes(objChildNode);
            }
        }

        #endregion Methods
    }
}
