using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;

namespace SQLiteForensicExplorer
{
    /// <summary>
    /// Shows the selected record below the tabs: its columns (Record tab) or its bytes (Hex tab).
    /// </summary>
    public partial class RecordView : UserControl
    {
        #region Variables
        /// <summary>
        /// View Data Transfer object
        /// </summary>
        ViewDTO m_objViewDTO;
        /// <summary>
        /// Navigator Class Object
        /// </summary>
        Navigator m_objNavigator;
        /// <summary>
        /// Record View Presenter Object
        /// </summary>
        RecordViewPresenter m_objRecordViewPresenter;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public RecordView()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// keep the common objects of the main view and create the presenter of this view.
        /// </summary>
        /// <param name="p_objViewDTO">view data transfer object</param>
        /// <param name="p_objNavigator">navigator object</param>
        public void InitializeCommonObjects(ViewDTO p_objViewDTO, Navigator p_objNavigator)
        {
            try
            {
                m_objViewDTO = p_objViewDTO;
                m_objNavigator = p_objNavigator;
                // The presenter is created only after both shared objects are stored, so it works
                // on the same view state and navigator as the main form.
                m_objRecordViewPresenter = new RecordViewPresenter(m_objViewDTO, m_objNavigator, this);
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed; if the presenter constructor throws, the
                // presenter field stays null.
                LogClass.Instance.LogError("RecordView", "InitializeCommonObjects", ex);
            }
        }
        #endregion
    }
}
