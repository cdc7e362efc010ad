// Stands in for DevComponents DotNetBar's SuperGrid.Style types (commercial; no registry serves them): the cell and
// header styles of a GridColumn. Cell alignment and text colours are applied by GridColumn; the header image is a plain
// setting.
using System.Drawing;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Alignment { NotSet, MiddleLeft }

    public class CellVisualStyles
    {
        public CellVisualStyle Default { get; set; } = new CellVisualStyle();
        public CellVisualStyle ReadOnly { get; set; } = new CellVisualStyle();
    }

    public class CellVisualStyle
    {
        public Alignment Alignment { get; set; }
        public Color TextColor { get; set; }
    }

    public class ColumnHeaderVisualStyles
    {
        public ColumnHeaderVisualStyle Default { get; set; } = new ColumnHeaderVisualStyle();
    }

    public class ColumnHeaderVisualStyle
    {
        public Image Image { get; set; }
        public Alignment ImageAlignment { get; set; }
    }
}
