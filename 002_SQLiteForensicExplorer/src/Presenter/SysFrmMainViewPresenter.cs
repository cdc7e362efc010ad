/*
 * Acts as the presenter for the main window. It forwards navigation requests to the Navigator,
 * runs keyword searches over the case's index directories, and exports tables, record lists and
 * their blob columns to disk through the shared Manager. The constructor subscribes to Manager
 * events, so the Manager can push per-record media exports, cancel requests and record-panel
 * visibility changes back here. Two pieces of state tie the export methods together: a map from
 * source file ID to the folder created for that file, and a cancel flag that is checked between
 * tables. Errors are logged through LogClass and not rethrown, so a failed step ends only the
 * method it occurs in.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.View;
using SQLiteReader;
using ISearch;
using Forensic.FileCommon;
using FileItems;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using FileTypeIdentifier;

namespace SQLiteForensicExplorer.Presenter
{
    /// <summary>
    /// Holds the view DTO, the navigator, the Manager singleton and the main view, and passes the
    /// manager and DTO on to every view it navigates to.
    /// </summary>
    class SysFrmMainViewPresenter
    {
        #region Variable Declaration
        /// <summary>
        /// Shared DTO that carries the export options (record types, media flag, export type,
        /// destination), the progress parameters and the case info used by searches.
        /// </summary>
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private SysFrmMainView m_objSysFrmMainView;
        /// <summary>
        /// Set by the Manager's cancel event and reset at the start of
        /// ExportSelectedTables(ArrayList). It is tested only before each table, so a cancel takes
        /// effect once the current table has finished.
        /// </summary>
        private bool m_IsExportProcessCancel;
        /// <summary>
        /// Maps a source file ID to the export folder created for that file. The first table
        /// exported from a file creates and registers the folder, and later tables and media
        /// exports from the same file reuse it. It is cleared when a table-list export ends.
        /// </summary>
        internal Dictionary<string, string> m_dictDestDirectory = new Dictionary<string, string>();

        #endregion

        #region Constructor
        /// <summary>
        /// The Manager is a singleton and events are attached with +=, so every presenter built
        /// adds its own handlers to the same Manager, and none are detached here.
        /// </summary>
        public SysFrmMainViewPresenter(ViewDTO p_objViewDTO,
            Navigator p_objNavigator, SysFrmMainView p_objSysFrmMainView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = Manager.Instance;
            m_objSysFrmMainView = p_objSysFrmMainView;
            RegisterManagerEvents();
        }
        #endregion

        #region Register Event

        /// <summary>
        /// Subscribes all four handlers. If a subscription throws, the exception is logged and the
        /// handlers after it stay unregistered.
        /// </summary>
        private void RegisterManagerEvents()
        {
            try
            {
                m_objManager.OnShowRecordPanel += new Manager.ShowRecordPanel(m_objManager_OnShowRecordPanel);
                m_objManager.OnRecordReadComplete += new Manager.RecordReadComplete(m_objManager_OnRecordReadComplete);
                m_objManager.OnExportMediaFiles += new Manager.ExportMediaFiles(m_objManager_OnExportMediaFiles);
                m_objManager.OnExportProcessCancel += new Manager.ExportProcessCancel(m_objManager_OnExportProcessCancel);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "RegisterManagerEvents", ex);
            }
        }
       
        /// <summary>
        /// Only raises the flag. The running table-list export sees it at its next iteration.
        /// </summary>
        void m_objManager_OnExportProcessCancel()
        {
            m_IsExportProcessCancel = true;
        }

        /// <summary>
        /// Receives one record as a plain object from the Manager and hands it to the media
        /// exporter.
        /// </summary>
        void m_objManager_OnExportMediaFiles(object p_objRecord)
        {
            ExportMediaFiles(p_objRecord);
        }


        /// <summary>
        /// To Export media files
        /// </summary>
        private void ExportMediaFiles(object p_objRecord)
        {
            // The media folder for a record is the per-file folder (registered or rebuilt from the
            // source file name), then "Media Files", then the sanitized table name.
            string l_strDestPath = string.Empty;
            string l_strTableName = string.Empty;
            Record record = null;
            try
            {
                // Does nothing unless the export options request all media. The object is then
                // cast to Record, so anything else throws an exception, which is logged.
                if (m_objViewDTO.m_objExportViewDTO.IsAllMedia == true)
                {
                    record = (Record)p_objRecord;
                    l_strTableName = record.m_strTableName;
                    //check if Name of Table has any special chars then replace it with "_"
                    l_strTableName = m_objManager.RemoveInvalidCharsFromFileName(l_strTableName);
                    //check if destination path exists for file
                    if (!m_dictDestDirectory.TryGetValue(record.m_objRecordID.m_ObjTableID.m_objFileID.m_strFileID, out l_strDestPath))
                    {
                        // No folder is registered for this file ID, so the path is built from the
                        // source file name. For example, destination "D:\Out", source
                        // "C:\x\chat.db" and table "msgs" give "D:\Out\chat\Media Files\msgs".
                        string l_strFileName = m_objManager.getSourcFilePathFromDict(record.m_objRecordID.m_ObjTableID.m_objFileID.m_strFileID);
                        l_strFileName = Path.GetFileNameWithoutExtension(l_strFileName);
                        l_strDestPath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + l_strFileName + "\\" + "Media Files" + "\\" + l_strTableName;
                    }
                    else
                    {                        
                        // Uses the registered folder, which may carry a sequence suffix added by
                        // Export when the plain name was already taken.
                        l_strDestPath = l_strDestPath + "\\" + "Media Files" + "\\" + l_strTableName;
                    }
                    //create directory for table
                    if (!Directory.Exists(l_strDestPath))
                    {
                        Directory.CreateDirectory(l_strDestPath);
                    }
                    // Writes every blob column of the record into the table's media folder.
                    ExportMediaColumn(record, l_strDestPath);
                }                
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "ExportMediaFiles", ex);
            }
        }
        /// <summary>
        /// Subscribed but has no body, so the completion event has no effect in this presenter.
        /// </summary>
        void m_objManager_OnRecordReadComplete()
        {
        }
        /// <summary>
        /// Passing true collapses the second panel of the tab splitter and false shows it. The
        /// argument is assigned as is.
        /// </summary>
        internal void m_objManager_OnShowRecordPanel(bool p_blIsShow)
        {
            try
            {
                m_objSysFrmMainView.splitContainerForTabs.Panel2Collapsed = p_blIsShow;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "m_objManager_OnShowRecordPanel", ex);
            }
        }

        #endregion

        #region Navigation Methods

        /// <summary>
        /// Each navigation method passes the same Manager and DTO, so every target view shares one
        /// state. A failure is only logged and the current view stays as it is.
        /// </summary>
        public void NavigateToCreateCaseView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysFrmCreateCaseView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToCreateCaseView", ex);
            }

        }

        internal void NavigateToAddFileView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysAddFileDirectView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToAddFileView", ex);
            }
        }

        public void NavigateToKeyValueView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysKeyValueView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToKeyValueView", ex);
            }
        }

        public void NavigateToSysTreeView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysTreeView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToSysTreeView", ex);
            }
        }

        #endregion

        #region Search KeyWord
        /// <summary>
        /// Runs one Manager search per index directory recorded in the case info, each with a fresh
        /// SearchParams. The search tree is then built once for the keyword. With no index
        /// directories, only SetSearchTree runs.
        /// </summary>
        internal void SearchKeyWord(string p_strKeyword)
        {
            try
            {
                foreach (string l_strIndexFilePath in m_objViewDTO.m_objCaseInfo.m_indexDirList.Values)
                {
                    SearchParams searchparams = new SearchParams();
                    searchparams.m_strIndexFilePath = l_strIndexFilePath;
                    searchparams.m_strSearchItem = p_strKeyword;
                    m_objManager.Search(searchparams);
                }

                m_objManager.SetSearchTree(p_strKeyword);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "SearchKeyWord", ex);
            }
        }

        #endregion

        #region Search Methods

        internal void NavigateToSysSearchTreeView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysSearchTreeView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToSysSearchTreeView", ex);
            }
        }

        #endregion

        #region Navigate Search Result

        internal void NavigateToSysSearchResultView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysSearchResultView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToSysSearchResultView", ex);
            }
        }
        #endregion

        #region Navigate To Database Tabs

        internal void NavigateToSysTabView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysTabView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToSysTabView", ex);
            }
        }
        #endregion

        
        #region Open Case

        internal void NavigateToSysOpenCaseView()
        {
            try
            {
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysFrmOpenCaseView, m_objManager, m_objViewDTO);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "NavigateToSysOpenCaseView", ex);
            }
        }
        #endregion

        #region Initialize Reading

        /// <summary>
        /// Stores the fixed case name and a Temp folder beside the executable as case info first,
        /// then sets the reader for the chosen file.
        /// </summary>
        internal void initReading(string p_strFileName)
        {
            try
            {
                string l_strCaseName = LiteVersionVariables.CASE_NAME;                
                // For an executable in C:\App, this gives C:\App\Temp.
                string l_strCaseFolderLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" +LiteVersionVariables.TEMP_FOLDER;
                m_objManager.AddCaseInfoToStorage(l_strCaseName, l_strCaseFolderLocation);
                m_objManager.SetReader(p_strFileName);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "initReading", ex);
            }
        }

        #endregion

        #region ExportProgress

        /// <summary>
        /// Clears the progress percentage and the current destination path, then shows the progress
        /// view as a modal dialog, which blocks this call until the dialog closes. There is no try
        /// block, so an argument that is not an ExportProgressView throws to the caller.
        /// </summary>
        internal void LoadExportProgress(Object p_obj)
        {
            m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intExportPercent = 0;
            m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intExportPercent = 0;
            m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_strDestPath = string.Empty;
            ExportProgressView l_objView = (ExportProgressView)p_obj;
            l_objView.ShowDialog();
        }

        #endregion

        #region ShowMessage

        /// <summary>
        /// Shows the message in a modal warning box, and any failure is logged.
        /// </summary>
        internal void ShowMessage(string message)
        {
            SysWarningBox l_objSysWarningBox = null;
            try
            {
                l_objSysWarningBox = new SysWarningBox();
                l_objSysWarningBox.lblMessage.Text = message;
                l_objSysWarningBox.ShowDialog();
            }
            catch (Exception ex)
            {

                LogClass.Instance.LogError("SysFrmMainViewPresenter", "ShowMessage", ex);
            }


        }
        #endregion

        #region Export

        /// <summary>
        /// Each dictionary value is an ArrayList whose item 0 is the active-record dictionary and
        /// item 1 the deleted-record dictionary. Because the second test is an else-if, deleted
        /// records of an entry are exported only when its active records are not exported. For an
        /// empty dictionary the total is 0, the loop never runs, and no division happens.
        /// </summary>
        internal void ExportSelectedTables(Dictionary<string, ArrayList> p_RecordDictionary)
        {
            int progress_Percentage = 0;
            int count = 0;
            Dictionary<string, ViewDTO.RecordList> RecordDictionaryOfActiveData = null;
            Dictionary<string, ViewDTO.RecordList> RecordDictionaryOfDeletedData = null;
            try
            {
                // The total is published before the loop, so the progress view knows the item
                // count while the percentage is still 0.
                m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intTotalItems = p_RecordDictionary.Count;
                m_objManager.UpdateExportProgress(m_objViewDTO.m_objExportViewDTO.m_ExportParams);

                foreach (ArrayList resultList in p_RecordDictionary.Values)
                {
                    RecordDictionaryOfActiveData = (Dictionary<string, ViewDTO.RecordList>)resultList[0];
                    RecordDictionaryOfDeletedData = (Dictionary<string, ViewDTO.RecordList>)resultList[1];

                    if (m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport && RecordDictionaryOfActiveData.Count > 0)
                    {
                        Export(RecordDictionaryOfActiveData);
                    }
                    else if (RecordDictionaryOfDeletedData.Count > 0 && m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport)
                    {
                        Export(RecordDictionaryOfDeletedData);
                    }
                    count++;
                    // Rounds to the nearest percent: with 3 items, the steps give 33, 67 and 100.
                    progress_Percentage = (int)Math.Round(((double)count / (double)m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intTotalItems) * 100);
                    m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intExportPercent = progress_Percentage;
                    m_objManager.UpdateExportProgress(m_objViewDTO.m_objExportViewDTO.m_ExportParams);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "ExportSelectedTables", ex);
            }
        }

        /// <summary>
        /// Each NodeInfo in the list is one table. Active and deleted records are exported
        /// independently when selected. The three media-only branches then run an extra pass for a
        /// record type that was not selected, so its media is still exported. The cancel flag is
        /// cleared first, so a cancel left over from an earlier run does not stop this one.
        /// </summary>
        internal void ExportSelectedTables(ArrayList p_objTableList)
        {
            int progress_Percentage = 0;
            int count = 0;
            m_IsExportProcessCancel = false;
            try
            {
                m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intTotalItems = p_objTableList.Count;
                m_objManager.UpdateExportProgress(m_objViewDTO.m_objExportViewDTO.m_ExportParams);
                foreach (NodeInfo l_objNodeInfo in p_objTableList)
                {
                    // A cancel stops the loop before the next table starts, and the cleanup after
                    // the loop still runs.
                    if (m_IsExportProcessCancel == true)
                        break;
                    if (m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport)
                    {
                        Export(l_objNodeInfo, FileItems.RECORD_TYPE.ACTIVE);
                    }
                    if (m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport)
                    {
                        Export(l_objNodeInfo, FileItems.RECORD_TYPE.DELETEDRECORD);
                    }
                    // Only deleted records are selected, with media. Active records are passed
                    // through with the media flag raised, and the flag is lowered straight after.
                    if (m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport == false && m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport && m_objViewDTO.m_objExportViewDTO.IsAllMedia)
                    {
                        m_objManager.setMediaFlag(true);
                        Export(l_objNodeInfo, FileItems.RECORD_TYPE.ACTIVE);
                        m_objManager.setMediaFlag(false);
                    }
                    // Mirrors the branch above: only active records are selected, so deleted
                    // records get a media-flagged pass.
                    if (m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport == false && m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport && m_objViewDTO.m_objExportViewDTO.IsAllMedia)
                    {
                        m_objManager.setMediaFlag(true);
                        Export(l_objNodeInfo, FileItems.RECORD_TYPE.DELETEDRECORD);
                        m_objManager.setMediaFlag(false);
                    }
                    // Neither record type is selected and only media is wanted, so one
                    // media-flagged pass is made over all records.
                    if (m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport == false && m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport == false && m_objViewDTO.m_objExportViewDTO.IsAllMedia)
                    {
                        m_objManager.setMediaFlag(true);
                        Export(l_objNodeInfo, FileItems.RECORD_TYPE.ALLRECORD);
                        m_objManager.setMediaFlag(false);
                    }
                    count++;

                    // Truncates instead of rounding, so 3 tables report 33, 66 and then 100.
                    progress_Percentage = (int)(((double)count / (double)m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intTotalItems) * 100);
                    m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_intExportPercent = progress_Percentage;

                    m_objManager.UpdateExportProgress(m_objViewDTO.m_objExportViewDTO.m_ExportParams);
                }
                // Resets the shared export state so the next export builds new per-file folders.
                // It also empties the caller's table list.
                m_dictDestDirectory.Clear();
                p_objTableList.Clear();
                m_objViewDTO.m_objExportViewDTO.m_strDestPath = string.Empty;
                
                           
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "ExportSelectedTables", ex);
            }
        }

        /// <summary>
        /// Works out the target file for one table and asks the Manager for its records of the
        /// given type. The folder is the registered per-file folder, created on first use, with a
        /// "Deleted" subfolder for deleted records unless the media flag is set. The file is the
        /// sanitized table name with the export type as extension. The writer is initialized only
        /// for a table export, not a media-only pass.
        /// </summary>
        private void Export(NodeInfo p_objNodeInfo,RECORD_TYPE p_RecordType)
        {
            string l_strDestPath = string.Empty;
            string l_strTableName = string.Empty;
            DatabaseTable l_objSQLiteTable = null;
            Enumerators.ExportType l_ExportType;
            string l_strPath = string.Empty;

            string l_strDestFileName = string.Empty;

            try
            {
                l_strTableName = ((FileItems.Table)p_objNodeInfo.objTable).m_strTableName;
                
                // SQLite sources lose their extension in the folder name (chat.db gives chat),
                // while other source types keep the full file name.
                if (p_objNodeInfo.NodeDatabaseType == DatabaseTable.DatabaseTableTypes.SQLITE)
                {
                    l_strPath = Path.GetFileNameWithoutExtension(p_objNodeInfo.m_strFilePath);
                }
                else
                {
                    l_strPath = Path.GetFileName(p_objNodeInfo.m_strFilePath);
                }
                l_ExportType = m_objViewDTO.m_objExportViewDTO.m_objExportType;

                // The first table from a source file creates its folder. If the name already
                // exists, getNewDirectorySequence supplies the next candidate until an unused one
                // is found, and only that path is registered for the file ID.
                if (!m_dictDestDirectory.TryGetValue(((Table)p_objNodeInfo.objTable).m_ObjTableID.m_objFileID.m_strFileID, out l_strDestPath))
                {
                    l_strDestPath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + l_strPath;
                    while (true)
                    {
                        if (!Directory.Exists(l_strDestPath))
                        {
                            Directory.CreateDirectory(l_strDestPath);
                            m_dictDestDirectory.Add(((Table)p_objNodeInfo.objTable).m_ObjTableID.m_objFileID.m_strFileID, l_strDestPath);
                            break;
                        }
                        else
                        {
                            l_strDestPath = m_objManager.getNewDirectorySequence(l_strDestPath);
                        }
                    }
                }
                // Deleted records go into a "Deleted" subfolder of the per-file folder. Media-only
                // passes skip it and keep the per-file folder.
                if (p_RecordType == RECORD_TYPE.DELETEDRECORD && !m_objManager.IsOnlyMediaFlag)
                {
                    l_strDestPath = l_strDestPath + "\\" + "Deleted";
                    if (!Directory.Exists(l_strDestPath))
                    {
                        Directory.CreateDirectory(l_strDestPath);
                    }
                }

                l_strDestFileName = l_strTableName;
                l_strDestFileName = m_objManager.RemoveInvalidCharsFromFileName(l_strDestFileName);
                // The ExportType member name, lowercased, becomes the extension, so table "msgs"
                // gets "msgs." followed by that name.
                l_strDestPath = l_strDestPath + "\\" + l_strDestFileName + "." + l_ExportType.ToString().ToLower();
                //Duplicate file exists
                l_strDestPath = m_objManager.getNewFileSequence(l_strDestPath);
                // The final path is stored in the export parameters, the object
                // UpdateExportProgress receives.
                m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_strDestPath = l_strDestPath;

                l_objSQLiteTable = p_objNodeInfo.objTable;
                //because initializing and addItem methods needed only when table and media backup is requested


                if (!m_objManager.IsOnlyMediaFlag)
                {
                    // A writer is created only if a record type was selected, so a pass run purely
                    // for media gets none.
                    if (m_objViewDTO.m_objExportViewDTO.IsActiveRecordsExport || m_objViewDTO.m_objExportViewDTO.IsDeletedRecordsExport)
                    {
                        m_objManager.InitializeWriterObject(l_strDestPath, l_ExportType, ((Table)l_objSQLiteTable).m_ObjTableID);
                    }
                }

                // The record context is switched to Export before records are requested, so the
                // Manager handles this fetch as an export.
                m_objManager.m_RecordContext = Enumerators.RecordContext.Export;
                m_objManager.GetRecordsForExport(l_objSQLiteTable, p_objNodeInfo.m_strFilePath,p_RecordType);            


            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "Export", ex);
            }
        }

        /// <summary>
        /// Removes special chars from File Path
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        public static string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string l_strFileLocation = null;
            string l_strFilePath = null;
            try
            {
                // Keeps everything before the first backslash (the drive, such as "C:") unchanged
                // and cleans only the rest, so the drive colon survives. For example,
                // "C:\a:b\c?.txt" becomes "C:\a_b\c_.txt". A path with no backslash makes
                // Substring throw, and because both parts are still null, an empty string is
                // returned.
                l_strFileLocation = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                l_strFilePath = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                foreach (char c in System.IO.Path.GetInvalidPathChars())
                {
                    l_strFilePath = l_strFilePath.Replace(c, '_');
                }
                // These replacements cover characters that are not allowed in file names but need
                // not appear in GetInvalidPathChars. Backslash is not replaced, so folder
                // separators stay intact.
                l_strFilePath = l_strFilePath.Replace("*", "_");
                l_strFilePath = l_strFilePath.Replace("\"", "_");
                l_strFilePath = l_strFilePath.Replace("?", "_");
                l_strFilePath = l_strFilePath.Replace("/", "_");
                l_strFilePath = l_strFilePath.Replace(">", "_");
                l_strFilePath = l_strFilePath.Replace("<", "_");
                l_strFilePath = l_strFilePath.Replace(":", "_");
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "RemoveInvalidCharsFromFilePath", ex);
            }
            return l_strFileLocation + l_strFilePath;

        }

        /// <summary>
        /// Creates the folder if it is free. Otherwise it appends "(n)" to the already suffixed
        /// path until a free name appears, so "Out" becomes "Out(1)" and then "Out(1)(2)". The path
        /// actually created is returned.
        /// </summary>
        private string GetNewDestPath(string p_strDestPathUser)
        {
            int l_iSequenceNo = 0;
            try
            {
                if (!Directory.Exists(p_strDestPathUser))
                {
                    Directory.CreateDirectory(p_strDestPathUser);
                }
                else
                {
                    while (Directory.Exists(p_strDestPathUser))
                    {
                        p_strDestPathUser = p_strDestPathUser + "(" + ++l_iSequenceNo + ")";
                    }
                    Directory.CreateDirectory(p_strDestPathUser);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "GetNewDestPath", ex);
            }
            return p_strDestPathUser;
        }

        /// <summary>
        /// Returns true for paths of 255 characters or more. Null or empty input gives false.
        /// </summary>
        internal bool IsLongFilePath(string DestinationFilePath)
        {
            bool bIslongpath = false;
            try
            {
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    if (DestinationFilePath.Length > 254)
                    {
                        bIslongpath = true;
                    }

                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "IsLongFilePath", ex);

            }
            finally
            {
                DestinationFilePath = null;
            }
            return bIslongpath;
        }
        /// <summary>
        /// Writes each RecordList into one file in the destination root, named after the
        /// "Table_Name" custom property of its first record, without per-file folders, sequence
        /// numbers or a Deleted subfolder. The writer is initialized, every record saved, then
        /// committed. This method has no try block, so an empty list or a missing property throws
        /// into the catch of ExportSelectedTables, which ends that whole run.
        /// </summary>
        private void Export(Dictionary<string, ViewDTO.RecordList> p_RecordDictionary)
        {
            string l_strDestPath = string.Empty;
            Record l_objSQLiteRecord = null;
            Enumerators.ExportType l_ExportType;
            ViewDTO.RecordList recordList = null;
            string l_strTableName = string.Empty;

            foreach (KeyValuePair<string, ViewDTO.RecordList> entry in p_RecordDictionary)
            {

                recordList = entry.Value;
                l_ExportType = m_objViewDTO.m_objExportViewDTO.m_objExportType;

                //get record from list
                l_objSQLiteRecord = recordList.m_objRecordList[0];
                //get Table name from customproperties dictionary
                l_strTableName = l_objSQLiteRecord.m_ObjCustomProperties["Table_Name"].ToString();
                l_strTableName = m_objManager.RemoveInvalidCharsFromFileName(l_strTableName);

                l_strDestPath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + @"\" + l_strTableName + "." + l_ExportType.ToString().ToLower();

                m_objViewDTO.m_objExportViewDTO.m_ExportParams.m_strDestPath = l_strDestPath;

                // The writer must be initialized before any SaveItem call and committed after the
                // last one, once per RecordList.
                m_objManager.InitializeWriterObject(l_strDestPath,l_ExportType);

                for (int i = 0; i < recordList.m_objRecordList.Count; i++)
                {
                    l_objSQLiteRecord = recordList.m_objRecordList[i];

                    m_objManager.SaveItem(l_objSQLiteRecord, l_ExportType);

                }

                m_objManager.CommitWriterObject();

                if (m_objViewDTO.m_objExportViewDTO.IsAllMedia)
                {
                    // After the save loop, l_objSQLiteRecord holds the last record, so its file ID
                    // chooses the source file name for the media folder of the whole list.
                    string l_strFileName = m_objManager.getSourcFilePathFromDict(l_objSQLiteRecord.m_objRecordID.m_ObjTableID.m_objFileID.m_strFileID);
                    l_strFileName = Path.GetFileNameWithoutExtension(l_strFileName);
                    l_strDestPath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + l_strFileName + "\\" + "Media Files" + "\\" + l_strTableName;

                    if (!Directory.Exists(l_strDestPath))
                    {
                        Directory.CreateDirectory(l_strDestPath);
                    }

                    for (int i = 0; i < recordList.m_objRecordList.Count; i++)
                    {
                        l_objSQLiteRecord = recordList.m_objRecordList[i];
                        ExportMediaColumn(l_objSQLiteRecord, l_strDestPath);

                    }
                }

            }
        }

        /// <summary>
        /// To Export media columns
        /// </summary>
        /// <param name="p_objSQLiteRecord"></param>
        /// <param name="p_strDestPath"></param>
        private void ExportMediaColumn(Record p_objSQLiteRecord, string p_strDestPath)
        {
            // Writes every blob column of a record to its own file. The column's bytes are read
            // from the source file between its start and end offsets, each overflow page range is
            // appended, and the file type is detected from the combined bytes. The file is named
            // column_recordID plus whatever extension GetFileType returns. Columns with no bytes
            // produce no file.
            MemoryStream l_objMemoryStream = null;
            byte[] l_arrBytes = null;
            string l_strSrcFilePath = string.Empty;
            string l_strDestPath = p_strDestPath;
            try
            {
                //get srcfilepath from customproperties as it will be available already during sqllog/DBFsSqlite
                if (p_objSQLiteRecord.m_ObjCustomProperties != null)
                {
                    l_strSrcFilePath = p_objSQLiteRecord.m_ObjCustomProperties["SrcFileName"].ToString();
                }
                //if record is sqlite, then filling customproperties won't happen
                else
                {
                    l_strSrcFilePath = m_objManager.getSourcFilePathFromDict(p_objSQLiteRecord.m_objRecordID.m_ObjTableID.m_objFileID.m_strFileID);
                }

                foreach (Column l_objSQLiteColumn in p_objSQLiteRecord.m_ColumnList)
                {
                    if (m_objManager.isBlobDataType(l_objSQLiteColumn.m_ColumnDataType))
                    {
                        string l_strMediaFileName = m_objManager.RemoveInvalidCharsFromFileName(l_objSQLiteColumn.m_strColumnName + "_" + p_objSQLiteRecord.m_objRecordID.m_strRecordID);
                        // Rebuilt from the parameter for each column, so one column's extension
                        // never carries into the next name.
                        l_strDestPath = p_strDestPath + "\\" + l_strMediaFileName;

                        l_objMemoryStream = new MemoryStream();
                        ulong l_ulRecordStartOffset = l_objSQLiteColumn.m_iColumnStartIndex;
                        ulong l_ulRecordEndOffset = l_objSQLiteColumn.m_iColumnEndIndex;
                        
                        // The length is the end offset minus the start offset, cast to int. A
                        // column from 100 to 160 reads 60 bytes.
                        l_arrBytes = m_objManager.readData(l_ulRecordStartOffset, (int)(l_ulRecordEndOffset - l_ulRecordStartOffset), l_strSrcFilePath);
                        l_objMemoryStream.Write(l_arrBytes, 0, l_arrBytes.Length);

                        // Overflow pages are appended in the order the Values collection
                        // enumerates them, and that order decides the byte order in the output
                        // file.
                        foreach (OverFlowPageDataInfo l_objOverflowColumn in l_objSQLiteColumn.m_ListOfOverFlowPageData.Values)
                        {
                            l_ulRecordStartOffset = l_objOverflowColumn.m_iOverFlowPageStartOffset;
                            l_ulRecordEndOffset = l_objOverflowColumn.m_iOverFlowPageEndOffset;
                            
                            l_arrBytes = m_objManager.readData(l_ulRecordStartOffset, (int)(l_ulRecordEndOffset - l_ulRecordStartOffset), l_strSrcFilePath);
                            l_objMemoryStream.Write(l_arrBytes, 0, l_arrBytes.Length);
                        }
                        l_arrBytes = l_objMemoryStream.ToArray();
                        l_objMemoryStream.Close();

                        // An empty result skips type detection and writing, so no zero-byte file
                        // is created.
                        if (l_arrBytes.Length > 0)
                        {
                            FileMarkerIdentifier l_objFileMarkerIdentifier = new FileMarkerIdentifier();
                            string l_strExtension = l_objFileMarkerIdentifier.GetFileType(l_arrBytes);
                            l_strDestPath = l_strDestPath + "." + l_strExtension;
                            File.WriteAllBytes(l_strDestPath, l_arrBytes);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "ExportMediaColumn", ex);
            }
        }

        #endregion

        /// <summary>
        /// Empties the hex viewer and unbinds the record grid, then marks the hex view as not
        /// filled. Any failure is logged.
        /// </summary>
        internal void ClearRecordView()
        {
            try
            {
                m_objSysFrmMainView.recordView1.sysHexViewerOfRecord.CleanUp();
                m_objSysFrmMainView.recordView1.dataGridViewOfRecords.DataSource = null;
                m_objSysFrmMainView.recordView1.dataGridViewOfRecords.Update();
                m_objSysFrmMainView.recordView1.dataGridViewOfRecords.Refresh();
                m_objViewDTO.m_objRecordViewDTO.IsHexViewFilled = false;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainViewPresenter", "ClearRecordView", ex);
            }
        }

        #region NestedClass
        /// <summary>
        /// Fixed case name and temp folder name that initReading uses when it registers case info.
        /// </summary>
        internal class LiteVersionVariables
        {
            internal static string CASE_NAME = "CASE_1";            
            internal static string TEMP_FOLDER = "Temp";
        }
        #endregion
    }
}
