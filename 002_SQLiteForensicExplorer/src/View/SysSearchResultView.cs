using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Placeholder of the search results in the tab area; the results themselves show in the search tab.
    /// </summary>
    public partial class SysSearchResultView : UserControl
    {
        #region Class Variables

        private ViewDTO m_objViewDTO = null;
        private Navigator m_objNavigator = null;

        #endregion Class Variables

        #region Constructors

        public SysSearchResultView(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
        }

        #endregion Constructors
    }
}
