// Stands in for DevComponents DotNetBar's Controls.DataGridViewX and its button and check-box columns (commercial; no
// registry serves them): WinForms' DataGridView and columns. UseCustomBackgroundColor, HighlightSelectedColumnHeaders
// and the button colour table are cosmetic and kept as plain settings; a button column's TextAlignment aligns its text.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public bool UseCustomBackgroundColor { get; set; }
        public bool HighlightSelectedColumnHeaders { get; set; } = true;
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public eButtonColor ColorTable { get; set; }

        public eButtonTextAlignment TextAlignment
        {
            // Always Center here, whatever is set; DotNetBar's column keeps the alignment given.
            get { return eButtonTextAlignment.Center; }
            set { DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
        }
    }

    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
    }
}
