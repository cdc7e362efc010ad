// Stands in for DevComponents DotNetBar's Controls.TextBoxX (commercial; no registry serves it): a WinForms TextBox
// that shows WatermarkText (in WatermarkFont, greyed) while it is empty and has no focus. Border and
// WatermarkImageAlignment are cosmetic and kept as plain settings.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string m_strWatermarkText = string.Empty;

        public ElementStyle Border { get; set; } = new ElementStyle();
        public Font WatermarkFont { get; set; }
        public ContentAlignment WatermarkImageAlignment { get; set; }

        public string WatermarkText
        {
            get { return m_strWatermarkText; }
            set
            {
                m_strWatermarkText = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && m_strWatermarkText.Length > 0)
            {
                using (Graphics objGraphics = CreateGraphics())
                {
                    TextRenderer.DrawText(objGraphics, m_strWatermarkText, WatermarkFont ?? Font, ClientRectangle, SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
