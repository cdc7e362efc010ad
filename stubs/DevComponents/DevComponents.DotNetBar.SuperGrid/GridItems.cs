// Stands in for DevComponents DotNetBar's SuperGrid column, row, cell and event-argument types and its column enums
// (commercial; no registry serves them), over WinForms' DataGridView column, row and text cell. A GridColumn applies
// its CellStyles (alignment, text colour; the read-only colour when ReadOnly) when it joins the grid, and its
// AutoSizeMode; DataType, EditorType, FilterEditType, ResizeMode and HeaderStyles are plain settings. A GridCell whose
// value is an Image draws the image.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum ColumnAutoSizeMode { NotSet, Fill }

    public enum ColumnResizeMode { Auto }

    public enum FilterEditType { MultiCheckBox }

    public class GridColumn : DataGridViewColumn
    {
        private ColumnAutoSizeMode m_AutoSizeMode = ColumnAutoSizeMode.NotSet;

        public GridColumn()
            : base(new GridCell())
        {
        }

        public Type DataType { get; set; }
        public Type EditorType { get; set; }
        public FilterEditType FilterEditType { get; set; }
        public ColumnResizeMode ResizeMode { get; set; }
        public CellVisualStyles CellStyles { get; set; } = new CellVisualStyles();
        public ColumnHeaderVisualStyles HeaderStyles { get; set; } = new ColumnHeaderVisualStyles();

        public new ColumnAutoSizeMode AutoSizeMode
        {
            get { return m_AutoSizeMode; }
            set
            {
                m_AutoSizeMode = value;
                base.AutoSizeMode = value == ColumnAutoSizeMode.Fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
            }
        }

        internal void ApplyStyles()
        {
            if (CellStyles.Default.Alignment == Alignment.MiddleLeft)
            {
                DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            Color objTextColor = ReadOnly ? CellStyles.ReadOnly.TextColor : CellStyles.Default.TextColor;
            if (!objTextColor.IsEmpty)
            {
                DefaultCellStyle.ForeColor = objTextColor;
            }
        }
    }

    public class GridRow : DataGridViewRow
    {
        internal bool m_blLoaded;
    }

    public class GridCell : DataGridViewTextBoxCell
    {
        public GridCell()
        {
        }

        public GridCell(object p_objValue)
        {
            Value = p_objValue;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value is Image)
            {
                return string.Empty;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Image objImage = value as Image;
            if (objImage != null && objImage.Width > 0 && objImage.Height > 0)
            {
                float fltScale = Math.Min(1f, Math.Min((cellBounds.Width - 4) / (float)objImage.Width, (cellBounds.Height - 4) / (float)objImage.Height));
                if (fltScale > 0)
                {
                    graphics.DrawImage(objImage, cellBounds.X + 2, cellBounds.Y + 2, objImage.Width * fltScale, objImage.Height * fltScale);
                }
            }
        }
    }

    public class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(GridPanel p_objGridPanel, GridCell p_objGridCell)
        {
            GridPanel = p_objGridPanel;
            GridCell = p_objGridCell;
        }

        public GridPanel GridPanel { get; private set; }
        public GridCell GridCell { get; private set; }
    }

    public class GridCellDoubleClickEventArgs : EventArgs
    {
        public GridCellDoubleClickEventArgs(GridPanel p_objGridPanel, GridCell p_objGridCell)
        {
            GridPanel = p_objGridPanel;
            GridCell = p_objGridCell;
        }

        public GridPanel GridPanel { get; private set; }
        public GridCell GridCell { get; private set; }
    }

    public class GridVirtualRowEventArgs : EventArgs
    {
        public GridVirtualRowEventArgs(GridPanel p_objGridPanel, GridRow p_objGridRow)
        {
            GridPanel = p_objGridPanel;
            GridRow = p_objGridRow;
        }

        public GridPanel GridPanel { get; private set; }
        public GridRow GridRow { get; private set; }
    }
}
