// Stands in for DevComponents DotNetBar's LabelX (commercial; no registry serves it): a WinForms Label whose
// TextAlignment sets the text's horizontal alignment. BackgroundStyle and Style are cosmetic and kept as plain settings.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        private StringAlignment m_TextAlignment = StringAlignment.Near;

        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public StringAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set
            {
                m_TextAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }
}
