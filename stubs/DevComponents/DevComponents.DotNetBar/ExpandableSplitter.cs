// Stands in for DevComponents DotNetBar's ExpandableSplitter (commercial; no registry serves it): a WinForms Splitter
// that, when clicked without dragging, collapses or restores its ExpandableControl (a SplitContainer's panel is
// collapsed through the SplitContainer) and raises ExpandedChanged. Its many colours are cosmetic: BackColor fills it
// and GripDarkColor draws the grip; the rest are plain settings.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Toggles Expanded when the left button is released exactly where it was pressed, so any drag
    /// leaves it alone. Setting Expanded to a new value hides or shows ExpandableControl; if that
    /// control is a panel of a SplitContainer, it collapses or restores that panel instead. It then
    /// repaints and raises ExpandedChanged with the new value. Painting draws seven small grip
    /// squares across the middle in GripDarkColor.
    /// </summary>
    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(bool p_blNewExpandedValue)
        {
            NewExpandedValue = p_blNewExpandedValue;
        }

        public bool NewExpandedValue { get; private set; }
    }

    public class ExpandableSplitter : Splitter
    {
        private bool m_blExpanded = true;
        private Point m_objMouseDownPoint;

        public ExpandableSplitter()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public event ExpandChangeEventHandler ExpandedChanged;

        public Control ExpandableControl { get; set; }

        public bool Expanded
        {
            get { return m_blExpanded; }
            set
            {
                if (m_blExpanded == value)
                {
                    return;
                }
                m_blExpanded = value;
                SplitContainer objSplitContainer = ExpandableControl is SplitterPanel ? ExpandableControl.Parent as SplitContainer : null;
                if (objSplitContainer == null)
                {
                    if (ExpandableControl != null)
                    {
                        ExpandableControl.Visible = value;
                    }
                }
                else if (objSplitContainer.Panel1 == ExpandableControl)
                {
                    objSplitContainer.Panel1Collapsed = !value;
                }
                else
                {
                    objSplitContainer.Panel2Collapsed = !value;
                }
                Invalidate();
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(value));
            }
        }

        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; } = SystemColors.ControlDark;
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_objMouseDownPoint = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Location == m_objMouseDownPoint)
            {
                Expanded = !Expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool blVertical = Width < Height;
            using (SolidBrush objBrush = new SolidBrush(GripDarkColor))
            {
                for (int i = -3; i <= 3; i++)
                {
                    int x = blVertical ? Width / 2 - 1 : Width / 2 + i * 4;
                    int y = blVertical ? Height / 2 + i * 4 : Height / 2 - 1;
                    e.Graphics.FillRectangle(objBrush, x, y, 2, 2);
                }
            }
        }
    }
}
