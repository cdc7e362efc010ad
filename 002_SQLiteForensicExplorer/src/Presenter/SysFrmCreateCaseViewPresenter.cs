/*
 * Backs the create-case form. It stores a new case's name and directory through Manager and
 * navigates to the tree view, passing on the Manager and ViewDTO it was built with. Both methods
 * log and swallow exceptions, so callers get no failure signal.
 */
using System;
using SQLiteForensicExplorer.Common;
using Forensic.FileCommon;
using Forensic.StorageFramework;
using SQLiteReader;

namespace SQLiteForensicExplorer.Presenter
{
    public class SysFrmCreateCaseViewPresenter
    {
        //Memeber Variables
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;

        //Constructor
        public SysFrmCreateCaseViewPresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            // Here the Manager is passed in, whereas SysAddFileViewPresenter takes
            // Manager.Instance.
            m_objManager = p_objManager;
        }

        //Public Functions
        public void NavigateToSysTreeView()
        {
            try
            {
                //Navigate to SysTreeView
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysTreeView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmCreateCaseViewPresenter", "NavigateToSysTreeView", ex);
            }
        }

        public void InitializeCaseDB(string p_strCaseName, string p_strCaseDirectory)
        {
            try
            {
                // A failure here is only logged, and because the method returns nothing, the
                // caller cannot tell it from success.
                m_objManager.AddCaseInfoToStorage(p_strCaseName, p_strCaseDirectory);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmCreateCaseViewPresenter", "InitializeCaseDB", ex);
            }
       
        }

        
    }
}
