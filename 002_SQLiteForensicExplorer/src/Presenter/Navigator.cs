/*
 * Creates, caches and hands out the application's view objects, then announces each navigation
 * through an event. NavigateTo asks createandRegister for a view; createandRegister first checks
 * the Hashtable and only builds a new view when none is stored there. The new view is given this
 * Navigator, and in most cases the Manager and ViewDTO as well. Only some view kinds are added to
 * the table; GetViewObject can later return just those. The view is then passed, with its name, to
 * OnUpdateUI subscribers, who decide how to show it.
 */
using System;
using System.Collections;
using FileItems;
using SQLiteForensicExplorer.Common;
using static SQLiteForensicExplorer.Common.Enumerators;
using SQLiteForensicExplorer.View;

namespace SQLiteForensicExplorer.Presenter
{
    public class Navigator
    {
        /// <summary>
        /// Handlers receive the requested view name and the object createandRegister returned,
        /// which is null when no case matched or construction threw.
        /// </summary>
        public delegate void updateUI(ViewNames p_objView, object obj);

        #region private variables
        /// <summary>
        /// Keys are ViewNames values turned into strings with ToString, for example "SysTreeView",
        /// and values are the stored view instances; the constructor creates it, so no lookup can
        /// run before construction.
        /// </summary>
        Hashtable m_ObjHashtable;
        private SysProgressView m_objProgressView;
        private SysTabView m_objTabView;
        private SysTreeView m_objTreeView;
        private SysPageNaviagatorView m_objPageNaviagator;
        private SysFrmMainView m_objMainView;
        private SysFrmCreateCaseView m_objCreateCaseView;
        private SysGridView m_objGridView;
        private SysKeyValueView m_objKeyValueView;
        private SysScanProgressView m_objScanProgressView;
        private SysTreeListView m_objTreeListView;
        private SysFrmAddCustodianView m_objAddCustodian;
        private SysFrmAddFileView m_objAddFile;
        private SysAddFileDirectView m_objAddDirectFile;
        private ExportProgressView m_objExportProgressView;
        private SysSearchResultView m_objSysSearchResultView;
        private SysSearchTreeView m_objSysSearchTreeView;
        private SysFrmOpenCaseView m_objSysFrmOpenCaseView;
        private SysHomeOverView m_objSysHomeOverView;
        #endregion private variables

        #region events
        /// <summary>
        /// Raised once per NavigateTo call, after the view has been created or found.
        /// </summary>
        public event updateUI OnUpdateUI;
        #endregion

        #region private methods
        /// <summary>
        /// Returns the stored view for p_ViewName if there is one, otherwise builds one by kind
        /// and, for some kinds, stores it. Because the lookup runs before any Add, a kind already
        /// in the table is never added twice.
        /// </summary>
        private object createandRegister(ViewNames p_ViewName, Manager p_ManagerObj,ViewDTO p_objViewDTO)
        {
            object p_ViewObj = lookUpHashTable(p_ViewName);
            try
            {
                // On a table hit the passed Manager and ViewDTO are not used: the existing
                // instance comes back as it is, still holding the objects it was built with.
                if (p_ViewObj == null)
                {
                    switch (p_ViewName)
                    {
                        case ViewNames.SysTabView:
                            {
                                // This case and the other cases that call m_ObjHashtable.Add store
                                // their view. Later calls for the same name reuse that one
                                // instance, and GetViewObject can find it.
                                m_objTabView = new SysTabView(p_objViewDTO, this, p_ManagerObj);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objTabView);
                                p_ViewObj = m_objTabView;
                                break;
                            }
                        case ViewNames.SysTreeView:
                            {
                                m_objTreeView = new SysTreeView(p_objViewDTO, this, p_ManagerObj);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objTreeView);
                                p_ViewObj = m_objTreeView;
                                break;
                            }
                        case ViewNames.SysProgressView:
                            {
                                m_objProgressView = new SysProgressView();
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objProgressView);
                                p_ViewObj = m_objProgressView;
                                break;
                            }
                        case ViewNames.SysPageNaviagatorView:
                            {
                                m_objPageNaviagator = new SysPageNaviagatorView();
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objPageNaviagator);
                                p_ViewObj = m_objPageNaviagator;
                                break;
                            }
                        // Cases without an Add build a fresh view on every call and only overwrite
                        // their field, so GetViewObject returns null for these names.
                        case ViewNames.SysFrmMainView:
                            {
                                m_objMainView = new SysFrmMainView();
                                p_ViewObj = m_objMainView;
                                break;
                            }
                        case ViewNames.SysFrmCreateCaseView:
                            {
                                m_objCreateCaseView = new SysFrmCreateCaseView(p_objViewDTO, this, p_ManagerObj);
                                p_ViewObj = m_objCreateCaseView;
                                break;
                            }
                        case ViewNames.SysGridView:
                            {
                                m_objGridView = new SysGridView(p_objViewDTO, this);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objGridView);
                                p_ViewObj = m_objGridView;
                                break;
                            }

                        case ViewNames.SysKeyValueView:
                            {
                                m_objKeyValueView = new SysKeyValueView(p_objViewDTO, this, p_ManagerObj);
                                p_ViewObj = m_objKeyValueView;
                                break;
                            }
                        case ViewNames.SysScanProgressView:
                            {
                                m_objScanProgressView = new SysScanProgressView(p_objViewDTO, this, p_ManagerObj);
                                p_ViewObj = m_objScanProgressView;
                                break;
                            }

                        case ViewNames.ExportProgressView:
                            {
                                m_objExportProgressView = new ExportProgressView(p_objViewDTO, this, p_ManagerObj);
                                p_ViewObj = m_objExportProgressView;
                                break;
                            }
                        case ViewNames.SysTreeListView:
                            {
                                m_objTreeListView = new SysTreeListView(p_objViewDTO, this, p_ManagerObj);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objTreeListView);
                                p_ViewObj = m_objTreeListView;
                                break;
                            }
                        case ViewNames.SysFrmAddCustodian:
                            {
                                m_objAddCustodian = new SysFrmAddCustodianView(p_objViewDTO, this);
                                p_ViewObj = m_objAddCustodian;
                                break;
                            }
                        case ViewNames.SysFrmAddFile:
                            {
                                m_objAddFile = new SysFrmAddFileView(p_objViewDTO, this);
                                p_ViewObj = m_objAddFile;
                                break;
                            }
                        case ViewNames.SysAddFileDirectView:
                            {
                                m_objAddDirectFile = new SysAddFileDirectView(p_objViewDTO, this);
                                p_ViewObj = m_objAddDirectFile;
                                break;
                            }


                        case ViewNames.SysSearchTreeView:
                            {
                                m_objSysSearchTreeView = new SysSearchTreeView(p_objViewDTO, this);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objSysSearchTreeView);
                                p_ViewObj = m_objSysSearchTreeView;
                                break;
                            }

                        case ViewNames.SysSearchResultView:
                            {
                                m_objSysSearchResultView = new SysSearchResultView(p_objViewDTO, this);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objSysSearchResultView);
                                p_ViewObj = m_objSysSearchResultView;
                                break;
                            }
                        case ViewNames.SysFrmOpenCaseView:
                            {
                                m_objSysFrmOpenCaseView = new SysFrmOpenCaseView(p_objViewDTO, this, p_ManagerObj);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objSysFrmOpenCaseView);
                                p_ViewObj = m_objSysFrmOpenCaseView;
                                break;
                            }
                        case ViewNames.SysHomeOverView:
                            {
                                m_objSysHomeOverView = new SysHomeOverView(p_objViewDTO, this, p_ManagerObj);
                                m_ObjHashtable.Add(p_ViewName.ToString(), m_objSysHomeOverView);
                                p_ViewObj = m_objSysHomeOverView;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in a view constructor or in Add is logged and not rethrown; the caller
                // then gets whatever p_ViewObj held, usually null.
                SQLiteForensicExplorer.Common.LogClass.Instance.LogError("Navigator", "createandRegister", ex);
            }

            // A ViewNames value with no case here, and no stored instance, gives null.
            return p_ViewObj;
        }

        /// <summary>
        /// Looks the name up by its ToString key and returns null when it is absent or the lookup
        /// throws.
        /// </summary>
        private object lookUpHashTable(ViewNames p_view)
        {
            object p_viewObj = null;
            try
            {
                if (m_ObjHashtable.ContainsKey(p_view.ToString()))
                {
                    p_viewObj = m_ObjHashtable[p_view.ToString()];
                }
            } catch (Exception ex)
            {
                SQLiteForensicExplorer.Common.LogClass.Instance.LogError("Navigator", "lookUpHashTable", ex);
            }

            return p_viewObj;
        }
        #endregion private methods

        #region public methods
        /// <summary>
        /// The view is created or found before the try block, so a failure there is logged inside
        /// createandRegister and the event is still raised, possibly with null.
        /// </summary>
        public void NavigateTo(ViewNames p_specificView, Manager p_ManagerObj, ViewDTO p_objViewDTO)
        {
            object p_Obj = createandRegister(p_specificView, p_ManagerObj, p_objViewDTO);
            try
            {
                // With no subscribers the view may still be created and stored, but nothing is
                // shown.
                if (OnUpdateUI != null)
                {
                    OnUpdateUI(p_specificView, p_Obj);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by any subscriber ends the event call at that point and is
                // only logged.
                SQLiteForensicExplorer.Common.LogClass.Instance.LogError("Navigator", "NavigateTo", ex);
            }
            finally
            {
                p_Obj = null;
            }
        }

        /// <summary>
        /// Only finds views that createandRegister has stored; it never creates one, so it returns
        /// null before the first NavigateTo for that name.
        /// </summary>
        internal object GetViewObject(ViewNames p_ViewName)
        {
            object p_ViewObject = null;
            try
            {
                p_ViewObject = lookUpHashTable(p_ViewName);
            }
            catch (Exception ex)
            {
                SQLiteForensicExplorer.Common.LogClass.Instance.LogError("Navigator", "GetViewObject", ex);
            }
            return p_ViewObject;
        }
        public Navigator()
        {
            // Starts with an empty table, so the first NavigateTo for each name builds its view.
            m_ObjHashtable = new Hashtable();

        }


        #endregion public methods
    }
}
