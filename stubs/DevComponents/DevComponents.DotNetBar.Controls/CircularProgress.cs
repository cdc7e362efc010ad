// Stands in for DevComponents DotNetBar's Controls.CircularProgress (commercial; no registry serves it): a small
// control that draws, in ProgressColor, an arc for Value out of 100. Style and BackgroundStyle are cosmetic and kept
// as plain settings.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CircularProgress : Control
    {
        private int m_intValue;
        private Color m_ProgressColor = SystemColors.Highlight;

        public CircularProgress()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();

        public int Value
        {
            get { return m_intValue; }
            set
            {
                m_intValue = value < 0 ? 0 : value > 100 ? 100 : value;
                Invalidate();
            }
        }

        public Color ProgressColor
        {
            get { return m_ProgressColor; }
            set
            {
                m_ProgressColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int intSize = System.Math.Min(Width, Height) - 4;
            if (intSize <= 0)
            {
                return;
            }
            Rectangle objCircle = new Rectangle((Width - intSize) / 2, (Height - intSize) / 2, intSize, intSize);
            using (Pen objPen = new Pen(m_ProgressColor, 3))
            {
                e.Graphics.DrawArc(objPen, objCircle, -90, 360f * m_intValue / 100);
            }
        }
    }
}
