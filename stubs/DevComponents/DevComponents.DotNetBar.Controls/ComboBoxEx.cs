// Stands in for DevComponents DotNetBar's Controls.ComboBoxEx (commercial; no registry serves it): the program uses
// only what a WinForms ComboBox has.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
    }
}
