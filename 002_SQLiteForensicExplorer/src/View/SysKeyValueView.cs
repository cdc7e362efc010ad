/*
 * Stores the ViewDTO, navigator and manager that its creator passes in, the same three objects the
 * other views receive. The control adds no behaviour beyond what InitializeComponent sets up.
 */
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Key/value view of a property; nothing in the program shows it.
    /// </summary>
    public partial class SysKeyValueView : UserControl
    {
        #region Class Variables

        private ViewDTO m_objViewDTO = null;
        private Navigator m_objNavigator = null;
        private Manager m_objManager = null;

        #endregion Class Variables

        #region Constructors

        public SysKeyValueView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
        }

        #endregion Constructors
    }
}
