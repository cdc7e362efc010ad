// Stands in for DevComponents DotNetBar's Metro.MetroForm (commercial; no registry serves it): the main window's base,
// a plain WinForms Form.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : Form
    {
    }
}
