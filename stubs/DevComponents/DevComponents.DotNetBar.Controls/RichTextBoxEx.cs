// Stands in for DevComponents DotNetBar's Controls.RichTextBoxEx (commercial; no registry serves it): a WinForms
// RichTextBox; BackgroundStyle is cosmetic and kept as a plain setting.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class RichTextBoxEx : RichTextBox
    {
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
    }
}
