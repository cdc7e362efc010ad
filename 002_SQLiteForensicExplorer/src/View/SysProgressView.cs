/*
 * User control whose designer code adds a hidden pie chart that fills it. The constructor only
 * runs that setup.
 */
using System.Windows.Forms;

namespace SQLiteForensicExplorer.View
{
    public partial class SysProgressView : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SysProgressView()
        {
            InitializeComponent();
        }
    }
}
