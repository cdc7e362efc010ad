using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Model;
using Forensic.StorageFramework;
using System.Data.Common;

namespace SQLiteForensicExplorer.Presenter
{
    class RecordViewPresenter
    {
        #region Variables
        /// <summary>
        /// Find View Data Transfer object
        /// </summary>
        ViewDTO m_objViewDTO;
        /// <summary>
        /// Navigator Class Object
        /// </summary>
        Navigator m_objNavigator;
        /// <summary>
        /// Manger Class Object
        /// </summary>
        Manager m_objManager;
        /// <summary>
        /// Find View Class Object
        /// </summary>
        RecordView m_objRecordView;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the given DTO, navigator and view as passed; none is checked for null here.
        /// </summary>
        public RecordViewPresenter(ViewDTO p_objViewDTO,
       Navigator p_objNavigator, RecordView p_objRecordView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            // The manager is not passed in but taken from the shared Manager.Instance.
            m_objManager = Manager.Instance;
            m_objRecordView = p_objRecordView;
        }
        #endregion
    }
}
