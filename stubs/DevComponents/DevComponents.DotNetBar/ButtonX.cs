// Stands in for DevComponents DotNetBar's ButtonX (commercial; no registry serves it): a WinForms Button with a tooltip,
// a text colour, an image shown while pressed, the image put left or right of the text, and focus cues that can be
// turned off. Colour table, style and shape are cosmetic and kept as plain settings.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private ToolTip m_objToolTip;
        private string m_strTooltip;
        private Image m_objPressedImage;
        private Image m_objReleasedImage;
        private eImagePosition m_ImagePosition = eImagePosition.Left;
        private bool m_blEnabled = true;

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;

        // the button's own state, as the program's workers read it while a wait dialog is modal (Mono then turns
        // the other forms off, and with them every control's Enabled; .NET leaves Enabled as it was)
        public new bool Enabled
        {
            get { return m_blEnabled; }
            set { m_blEnabled = value; base.Enabled = value; }
        }

        public string Tooltip
        {
            get { return m_strTooltip; }
            set
            {
                m_strTooltip = value;
                if (m_objToolTip == null)
                {
                    m_objToolTip = new ToolTip();
                }
                m_objToolTip.SetToolTip(this, value);
            }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public Image PressedImage
        {
            get { return m_objPressedImage; }
            set { m_objPressedImage = value; }
        }

        public eImagePosition ImagePosition
        {
            get { return m_ImagePosition; }
            set
            {
                m_ImagePosition = value;
                TextImageRelation = value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
        }

        protected override bool ShowFocusCues
        {
            get { return FocusCuesEnabled && base.ShowFocusCues; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (m_objPressedImage != null && mevent.Button == MouseButtons.Left)
            {
                m_objReleasedImage = Image;
                Image = m_objPressedImage;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (m_objPressedImage != null && Image == m_objPressedImage)
            {
                Image = m_objReleasedImage;
            }
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_objToolTip != null)
            {
                m_objToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
