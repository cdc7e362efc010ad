// Stands in for DevComponents AdvTree's Node, NodeCollection, Cell and ColumnHeader (commercial; no registry serves
// them). A Node is a WinForms TreeNode with an image, a check box that can be hidden, a style, further cells (Cells[0]
// is the node's own text) and column headers for its child nodes; its AdvTree draws all of these.
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class Node : TreeNode
    {
        private Image m_objImage;
        private bool m_blCheckBoxVisible;
        private bool m_blVisible = true;
        private ElementStyle m_objStyle;
        private CellCollection m_objCells;
        private ColumnHeaderCollection m_objNodesColumns;

        public Node()
        {
        }

        public Node(string p_strText)
            : base(p_strText)
        {
        }

        public Node(string p_strText, ElementStyle p_objStyle)
            : base(p_strText)
        {
            m_objStyle = p_objStyle;
        }

        public new NodeCollection Nodes
        {
            get { return new NodeCollection(base.Nodes); }
        }

        public CellCollection Cells
        {
            get { return m_objCells ?? (m_objCells = new CellCollection(this)); }
        }

        public ColumnHeaderCollection NodesColumns
        {
            get { return m_objNodesColumns ?? (m_objNodesColumns = new ColumnHeaderCollection()); }
        }

        public Image Image
        {
            get { return m_objImage; }
            set { m_objImage = value; Redraw(); }
        }

        public bool CheckBoxVisible
        {
            get { return m_blCheckBoxVisible; }
            set { m_blCheckBoxVisible = value; Redraw(); }
        }

        public ElementStyle Style
        {
            get { return m_objStyle; }
            set { m_objStyle = value; Redraw(); }
        }

        /// <summary>False leaves the node and its child nodes undrawn.</summary>
        public bool Visible
        {
            get { return m_blVisible; }
            set { m_blVisible = value; Redraw(); }
        }

        /// <summary>Selects the node and raises its tree's NodeClick, as a mouse click does.</summary>
        public void RaiseClick()
        {
            AdvTree objTree = TreeView as AdvTree;
            if (objTree != null)
            {
                objTree.SelectedNode = this;
                objTree.RaiseNodeClick(this, MouseButtons.Left, 0, 0);
            }
        }

        internal void Redraw()
        {
            if (TreeView != null && TreeView.IsHandleCreated)
            {
                TreeView.Invalidate();
            }
        }
    }

    /// <summary>The child nodes of a tree or of a node, typed as Node.</summary>
    public class NodeCollection : IEnumerable
    {
        private readonly TreeNodeCollection m_objNodes;

        internal NodeCollection(TreeNodeCollection p_objNodes)
        {
            m_objNodes = p_objNodes;
        }

        public Node this[int index]
        {
            get { return (Node)m_objNodes[index]; }
        }

        public int Count
        {
            get { return m_objNodes.Count; }
        }

        public int Add(Node p_objNode)
        {
            return m_objNodes.Add(p_objNode);
        }

        public void Clear()
        {
            m_objNodes.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return m_objNodes.GetEnumerator();
        }
    }

    /// <summary>A text cell of a node; the node's first cell is its own text.</summary>
    public class Cell
    {
        private string m_strText;
        internal Node m_objNode;
        internal bool m_blIsNodeText;

        public Cell()
            : this(string.Empty)
        {
        }

        public Cell(string p_strText)
        {
            m_strText = p_strText;
        }

        public string Text
        {
            get { return m_blIsNodeText ? m_objNode.Text : m_strText; }
            set
            {
                if (m_blIsNodeText)
                {
                    m_objNode.Text = value;
                    return;
                }
                m_strText = value;
                m_objNode?.Redraw();
            }
        }
    }

    public class CellCollection : Collection<Cell>
    {
        private readonly Node m_objNode;

        internal CellCollection(Node p_objNode)
        {
            m_objNode = p_objNode;
            Add(new Cell { m_blIsNodeText = true });
        }

        protected override void InsertItem(int index, Cell item)
        {
            item.m_objNode = m_objNode;
            base.InsertItem(index, item);
            m_objNode.Redraw();
        }
    }

    /// <summary>A column for a node's child nodes; Width.Relative is a percentage of the tree's width.</summary>
    public class ColumnHeader : System.Windows.Forms.ColumnHeader
    {
        public ColumnHeader(string p_strText)
        {
            Text = p_strText;
        }

        public new ColumnWidth Width { get; } = new ColumnWidth();

        /// <summary>True makes the last column reach the tree's right edge.</summary>
        public bool StretchToFill { get; set; }
    }

    public class ColumnWidth
    {
        public int Relative { get; set; }
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
    }
}
