// Stands in for DevComponents DotNetBar's Controls.CheckBoxX (commercial; no registry serves it): a WinForms CheckBox
// whose box sits left or right of the text (CheckBoxPosition), with a text colour and focus cues that can be turned
// off. The checked and unchecked box images, BackgroundStyle and Style are cosmetic and kept as plain settings (the
// standard box is drawn).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxPosition m_CheckBoxPosition = eCheckBoxPosition.Left;

        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public eCheckBoxPosition CheckBoxPosition
        {
            get { return m_CheckBoxPosition; }
            set
            {
                m_CheckBoxPosition = value;
                CheckAlign = value == eCheckBoxPosition.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        protected override bool ShowFocusCues
        {
            get { return FocusCuesEnabled && base.ShowFocusCues; }
        }
    }
}
