// Stands in for DevComponents DotNetBar's ElementStyle (commercial; no registry serves it): the style of a node of the
// tree (Font, BackColor, read when the node is drawn) and the background or border style of a DotNetBar control, whose
// corner, border and gradient settings are cosmetic and kept as plain settings.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ElementStyle
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public eCornerType CornerTypeBottomLeft { get; set; }
        public eCornerType CornerTypeBottomRight { get; set; }
        public int CornerDiameter { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eGradientType BackColorGradientType { get; set; }
    }

    /// <summary>Rounded-rectangle shape of a ButtonX (cosmetic).</summary>
    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor(int p_intCornerSize)
        {
            CornerSize = p_intCornerSize;
        }

        public int CornerSize { get; set; }
    }
}
