// Stands in for DevComponents AdvTree's tree control (commercial; no registry serves it), over WinForms' TreeView. It
// draws each Node itself: its own check box (CheckBoxVisible), its Image, its text in its Style's font and back colour,
// then its further Cells (text markup such as <font color="#58ACFA">...</font> is drawn in that colour). A node whose
// parent has NodesColumns lays its cells out in those columns, whose headers are drawn on the parent's row. A node with
// Visible false (or under one) is not drawn. Clicking a node's check box toggles Checked (raising AfterCheck); clicking
// elsewhere on a node, or Node.RaiseClick, selects it and raises NodeClick.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView
    {
        private const int GLYPH_WIDTH = 16;
        private const int IMAGE_WIDTH = 18;

        public AdvTree()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            FullRowSelect = true;
            ShowLines = false;
            HideSelection = false;
            ItemHeight = 22;
        }

        public event TreeNodeMouseClickEventHandler NodeClick;

        public new NodeCollection Nodes
        {
            get { return new NodeCollection(base.Nodes); }
        }

        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        internal void RaiseNodeClick(Node p_objNode, MouseButtons p_Button, int p_intX, int p_intY)
        {
            NodeClick?.Invoke(this, new TreeNodeMouseClickEventArgs(p_objNode, p_Button, 1, p_intX, p_intY));
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            Node objNode = e.Node as Node;
            if (objNode == null)
            {
                return;
            }
            if (objNode.CheckBoxVisible && e.X >= objNode.Bounds.X && e.X < objNode.Bounds.X + GLYPH_WIDTH)
            {
                objNode.Checked = !objNode.Checked;
                Invalidate();
                return;
            }
            base.SelectedNode = objNode;
            RaiseNodeClick(objNode, e.Button, e.X, e.Y);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Node objNode = e.Node as Node;
            if (objNode == null || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }
            for (TreeNode objShown = objNode; objShown != null; objShown = objShown.Parent)
            {
                if (objShown is Node && !((Node)objShown).Visible)
                {
                    return;
                }
            }
            Graphics objGraphics = e.Graphics;
            Rectangle objRow = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(ClientSize.Width - e.Bounds.X, 0), e.Bounds.Height);
            bool blSelected = (e.State & TreeNodeStates.Selected) != 0;
            Font objFont = objNode.Style != null && objNode.Style.Font != null ? objNode.Style.Font : Font;
            Color objBackColor = blSelected ? SystemColors.Highlight
                : objNode.Style != null && !objNode.Style.BackColor.IsEmpty ? objNode.Style.BackColor : BackColor;
            Color objForeColor = blSelected ? SystemColors.HighlightText : ForeColor;
            using (SolidBrush objBrush = new SolidBrush(objBackColor))
            {
                objGraphics.FillRectangle(objBrush, objRow);
            }

            int x = e.Bounds.X;
            if (objNode.CheckBoxVisible)
            {
                CheckBoxRenderer.DrawCheckBox(objGraphics, new Point(x + 1, objRow.Y + (objRow.Height - 13) / 2),
                    objNode.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                x += GLYPH_WIDTH;
            }
            if (objNode.Image != null)
            {
                objGraphics.DrawImage(objNode.Image, new Rectangle(x, objRow.Y + (objRow.Height - 16) / 2, 16, 16));
                x += IMAGE_WIDTH;
            }

            Node objParent = objNode.Parent as Node;
            if (objParent != null && objParent.NodesColumns.Count > 0)
            {
                int[] arrColumnX = GetColumnEdges(objParent.NodesColumns, e.Bounds.X);
                for (int i = 0; i < objNode.Cells.Count && i < objParent.NodesColumns.Count; i++)
                {
                    int intLeft = i == 0 ? x : arrColumnX[i];
                    DrawMarkup(objGraphics, objNode.Cells[i].Text, objFont, objForeColor, new Rectangle(intLeft, objRow.Y, arrColumnX[i + 1] - intLeft, objRow.Height));
                }
            }
            else
            {
                for (int i = 0; i < objNode.Cells.Count; i++)
                {
                    x += DrawMarkup(objGraphics, objNode.Cells[i].Text, objFont, objForeColor, new Rectangle(x, objRow.Y, Math.Max(objRow.Right - x, 0), objRow.Height)) + 4;
                }
            }

            if (objNode.NodesColumns.Count > 0 && objNode.IsExpanded && objNode.Nodes.Count > 0)
            {
                int[] arrColumnX = GetColumnEdges(objNode.NodesColumns, objNode.Nodes[0].Bounds.X);
                using (Font objHeaderFont = new Font(Font, FontStyle.Bold))
                {
                    for (int i = 1; i < objNode.NodesColumns.Count; i++)
                    {
                        DrawMarkup(objGraphics, objNode.NodesColumns[i].Text, objHeaderFont, objForeColor,
                            new Rectangle(arrColumnX[i], objRow.Y, arrColumnX[i + 1] - arrColumnX[i], objRow.Height));
                    }
                }
            }
        }

        /// <summary>Left edges of the columns from p_intLeft to the right edge (one more entry than columns).</summary>
        private int[] GetColumnEdges(ColumnHeaderCollection p_objColumns, int p_intLeft)
        {
            int intWidth = Math.Max(ClientSize.Width - p_intLeft, 1);
            int[] arrEdges = new int[p_objColumns.Count + 1];
            arrEdges[0] = p_intLeft;
            for (int i = 0; i < p_objColumns.Count; i++)
            {
                bool blStretch = p_objColumns[i].StretchToFill && i == p_objColumns.Count - 1;
                arrEdges[i + 1] = blStretch ? Math.Max(ClientSize.Width, arrEdges[i]) : arrEdges[i] + intWidth * p_objColumns[i].Width.Relative / 100;
            }
            return arrEdges;
        }

        /// <summary>Draws text whose markup may set a font colour; returns the width drawn.</summary>
        private static int DrawMarkup(Graphics p_objGraphics, string p_strText, Font p_objFont, Color p_objColor, Rectangle p_objBounds)
        {
            string strText = p_strText ?? string.Empty;
            Match objColor = Regex.Match(strText, "<font\\s+color\\s*=\\s*\"([^\"]+)\"", RegexOptions.IgnoreCase);
            if (objColor.Success)
            {
                try
                {
                    p_objColor = ColorTranslator.FromHtml(objColor.Groups[1].Value);
                }
                catch (Exception)
                {
                }
            }
            strText = Regex.Replace(strText, "<[^>]*>", string.Empty);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            TextRenderer.DrawText(p_objGraphics, strText, p_objFont, p_objBounds, p_objColor, flags);
            return Math.Min(TextRenderer.MeasureText(p_objGraphics, strText, p_objFont, p_objBounds.Size, flags).Width, p_objBounds.Width);
        }
    }
}
