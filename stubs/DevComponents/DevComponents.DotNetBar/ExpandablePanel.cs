// Stands in for DevComponents DotNetBar's ExpandablePanel (commercial; no registry serves it): a WinForms Panel with a
// title bar showing TitleText (in TitleStyle.Font) above its docked controls. The panel and title colours, borders and
// gradients are cosmetic and kept as plain settings.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandablePanel : Panel
    {
        private const int TITLE_HEIGHT = 26;
        private string m_strTitleText = string.Empty;

        public ExpandablePanel()
        {
            Padding = new Padding(0, TITLE_HEIGHT, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public PanelStyle Style { get; set; } = new PanelStyle();
        public PanelStyle TitleStyle { get; set; } = new PanelStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }

        public string TitleText
        {
            get { return m_strTitleText; }
            set
            {
                m_strTitleText = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle objTitle = new Rectangle(0, 0, Width - 1, TITLE_HEIGHT - 1);
            e.Graphics.FillRectangle(SystemBrushes.Control, objTitle);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, objTitle);
            TextRenderer.DrawText(e.Graphics, m_strTitleText, TitleStyle.Font ?? Font, new Rectangle(6, 0, Width - 12, TITLE_HEIGHT),
                SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Look of an ExpandablePanel or of its title (cosmetic, except Font for the title).</summary>
    public class PanelStyle
    {
        public Font Font { get; set; }
        public StringAlignment Alignment { get; set; }
        public SchemeColor BackColor1 { get; set; } = new SchemeColor();
        public SchemeColor ForeColor { get; set; } = new SchemeColor();
        public SchemeColor BorderColor { get; set; } = new SchemeColor();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>A colour given as a part of the colour scheme (cosmetic).</summary>
    public class SchemeColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }
}
