/*
 * Presenter behind the add-file view, holding the shared ViewDTO, the Navigator and the singleton
 * Manager. The view calls it to ask the Manager whether a file was already scanned, with any
 * exception logged and read as false. It also blanks the file and journal names held in the
 * add-file part of the ViewDTO.
 */
using System;
using System.Windows.Forms;
using Forensic.StorageFramework;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.Presenter
{
    class SysAddFileDirectViewPresenter
    {

        #region Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager = null;
        private View.SysAddFileDirectView m_objSysAddFileDirectView;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_objViewDTO"></param>
        /// <param name="p_objNavigator"></param>
        /// <param name="p_objSysAddFileDirectView"></param>
        public SysAddFileDirectViewPresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator, View.SysAddFileDirectView p_objSysAddFileDirectView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            // Taken from the singleton rather than passed in, so this presenter works on the same
            // Manager as the rest of the program.
            m_objManager = Manager.Instance;
            m_objSysAddFileDirectView = p_objSysAddFileDirectView;
        }
        #endregion

        #region Function
        /// <summary>
        /// check whether file already added or not
        /// </summary>
        /// <param name="f_strTextFileName"></param>
        /// <returns></returns>
        internal Boolean IsFileRead(string f_strTextFileName)
        {
            // Stays false when the check throws, so a failed lookup reads as "not added" to the
            // caller.
            Boolean blntFileExits = false;
            try
            {
                blntFileExits = m_objManager.CheckScanFileExistOrNot(f_strTextFileName);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError("SysAddFileDirectViewPresenter", "IsFileRead", objException);
            }
            return blntFileExits;
        }


        internal void ClearAddFileViewDTO()
        {
            try
            {
                // Both names are reset together, so the next add starts with neither file chosen;
                // the catch only rethrows, so a missing DTO part surfaces to the caller.
                m_objViewDTO.m_objSysAddFileViewDTO.m_strFileName = string.Empty;
                m_objViewDTO.m_objSysAddFileViewDTO.m_strJournalFileName = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
          

        }
        #endregion

    }
}
