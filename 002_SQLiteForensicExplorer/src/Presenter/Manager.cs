/*
 * Coordinates the views with a reading manager that scans database files, a storage manager that
 * persists cases, source files, tables and records, a search manager that indexes and searches
 * records, and an export writer. Callers reach one shared object through Instance, and the
 * constructor wires handlers onto the reading and search managers so their callbacks return
 * through this class and are passed on to the views as events. A scan sets m_RecordContext to Scan
 * and queues each found record. When the scan completes, the queue is written to storage, any open
 * index is closed after indexing signals completion, and then the views are told. The Tabuler,
 * Hex, Export and Delete contexts use the same record callback but send records to in-memory
 * DataTables or the writer, while CurrentCaseID and CurrentFileID in m_objCommon choose the case
 * and file that most storage calls target.
 */
namespace SQLiteForensicExplorer.Presenter
{
    using FileItems;
    using Forensic.FileCommon;
    using Forensic.StorageFramework;
    using Forensic.StorageFramework.Table_Column;
    using ISearch;
    using SQLiteForensicExplorer.Common;
    using SQLiteForensicExplorer.Model;
    using SQLiteForensicExplorer.View;
    using SQLiteReader;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// This class is used to handle all the user requests.
    /// </summary>
    public class Manager
    {
        #region Private Declaration

        /// <summary>
        /// Single source of table and record callbacks: every handler wired in
        /// RegisterReadingManagerEvents hangs off this instance, and scans, table reads, page
        /// reads, deleted-record reads and export reads are all started through it.
        /// </summary>
        private ReadingManager m_objReadingManager;

        /// <summary>
        /// Persistence layer for cases, custodians, source files, tables and records; the query
        /// methods below build Filter arrays and pass them with a file ID and case ID taken either
        /// from the caller or from m_objCommon.
        /// </summary>
        internal StorageManager m_objStorageManager;

        /// <summary>
        /// Keyword index and search engine; each search hit comes back through
        /// m_objSearchManager_OnSearchDocument and is merged into m_dictFileSearchResult.
        /// </summary>
        internal CaseManager.SearchManager m_objSearchManager;

        /// <summary>
        /// Cleared by ScanFile and set by the scan-complete handler just before the record queue is
        /// drained; processRecordsQueue leaves its loop only when this is true and the queue is
        /// empty.
        /// </summary>
        internal bool m_IsScanCompleted;

        #endregion Private Declaration

        #region "Properties"

        /// <summary>
        /// Turns case names and file path strings into IDs; because the hash is taken over the
        /// string, the same case name or the same path text always produces the same ID.
        /// </summary>
        public CommonUtility.MD5HashCalculator m_objHashCalulator;
        /// <summary>
        /// Holds CurrentCaseID, CurrentFileID and JournalFileID, which most storage reads and
        /// writes here use as their target; several methods change these values as a side effect,
        /// so call order decides which case and file later calls hit.
        /// </summary>
        public SQLiteForensicExplorer.Common.Common m_objCommon;

        /// <summary>
        /// Becomes true on the first IndexItem call of a scan so the index writer is initialized
        /// only once; the scan-complete handler waits for indexing and closes the index only while
        /// this is true, then resets it.
        /// </summary>
        internal bool IsIndexing;
        /// <summary>
        /// When true, the Export branch of the record handler skips writing the record itself and
        /// only raises OnExportMediaFiles for it.
        /// </summary>
        internal bool IsOnlyMediaFlag;
        /// <summary>
        /// Buffer for records found in the Scan context; m_objReadingManager_OnRecordFound adds to
        /// it and processRecordsQueue empties it into storage after the scan completes.
        /// </summary>
        internal Queue<object> m_queForRecords;

        /// <summary>
        /// Holds m_objRecordDataTable during a tabular read; its table list is emptied before each
        /// new read and by the reader's clear-data callback.
        /// </summary>
        private DataSet m_objRecordsDataSet;
        /// <summary>
        /// Grid source for the tabular view: column 0 is an unnamed Boolean checkbox, then one
        /// column per table column, then a RecordInfo column holding a RecordLengInfo;
        /// CreateDataTable appends one row per record found.
        /// </summary>
        private DataTable m_objRecordDataTable;

        /// <summary>
        /// Per-record offset index filled in the Hex context: the Record object, its start and end
        /// offsets as ulong, and its type; hex-position lookups, GetSpecifiedRecords(RECORD_TYPE)
        /// and GetRecordsFromPage all read this table directly.
        /// </summary>
        private DataTable m_objRecordInfoPropertyTable;
        /// <summary>
        /// Collects only records of type DELETED while the Delete context is active; every consumer
        /// receives a copy of it, so later clearing does not affect what was handed out.
        /// </summary>
        private DataTable m_objDeletedRecordTable;

        /// <summary>
        /// Search hits grouped by the value of the first record column, then by the value of the
        /// second column, each ending in the list of third-column values; the dictionary itself is
        /// what the search tree view receives.
        /// </summary>
        internal Dictionary<string, Dictionary<string, List<string>>> m_dictFileSearchResult;
        internal Dictionary<int, OverFlowPageDataInfo> m_dicOverFlowPageDataInfo;
        /// <summary>
        /// Maps a source file ID to its path for files open in this session; for an ID already
        /// present the first path is kept, and removal by path has to walk all entries.
        /// </summary>
        internal Dictionary<string, string> m_objSrcFileInfoDict;
        /// <summary>
        /// Chooses what the record, table-complete and export callbacks do: Scan queues records for
        /// storage, Tabuler fills the grid, Hex fills the offset table, Export writes records,
        /// Delete collects deleted ones. Set it before starting the matching read.
        /// </summary>
        public Enumerators.RecordContext m_RecordContext;
        #endregion "Properties"

        #region "Variables"

        /// <summary>
        /// Export writer: records are added one at a time through SaveItem and committed per table
        /// or all at once.
        /// </summary>
        private WritingManager m_objWritingManager;
        /// <summary>
        /// Shared instance returned by Instance; getTable, SetTableObjDataSet and
        /// getTableObjectFromPageNo read this field directly, so Instance must have been read
        /// before they run or they fail with a null reference.
        /// </summary>
        private static Manager m_objManager;
        /// <summary>
        /// Export destination stored by SetExportInfo and passed to ExportItem for each record
        /// handled in the Export context.
        /// </summary>
        private string m_strDestPath;
        private Enumerators.ExportType m_eExportType;
        /// <summary>
        /// Initial value written into the checkbox column of each new grid row; set by
        /// SetCheckBoxStatus and reset to false when a tabular read starts.
        /// </summary>
        private bool m_bCheckBoxStatus;
        public bool m_IsPendingTask;
        /// <summary>
        /// When set, the record-read-complete handler marks it stopped and closes it before
        /// notifying the views.
        /// </summary>
        private SysWaitProgressView m_objSysWaitProgressView;

        /// <summary>
        /// Manual-reset signal: ScanFile resets it, SetIndexingComplete sets it, and the
        /// scan-complete handler blocks on it while IsIndexing is true.
        /// </summary>
        private ManualResetEvent eventIndexingCompleted;
        /// <summary>
        /// Set once processRecordsQueue has drained the queue and run the storage transaction;
        /// nothing in this class resets it.
        /// </summary>
        private ManualResetEvent eventStorageCompleted;

        #endregion "Variables"

        #region "Event Declaration"

        public delegate void TableFound(object p_objTable);

        /// <summary>
        /// Raised with a DatabaseTable both when a scan reports a table, after that table has been
        /// saved, and when SetTableObjDataSet replays tables loaded from storage.
        /// </summary>
        public event TableFound OnTableFound;

        public delegate void RecordFound(object p_objRecord);

        /// <summary>
        /// Raised for each queued record while processRecordsQueue writes the queue to storage, so
        /// during a scan views see records only after the scan has completed.
        /// </summary>
        public event RecordFound OnRecordFound;

        public delegate void ScanComplete(object p_objScanComplete);

        /// <summary>
        /// Raised last in the scan-complete handler, after the queue has been stored and any open
        /// index has been closed.
        /// </summary>
        public event ScanComplete OnScanComplete;

        public delegate void ScanPercentage(object p_objScanPercentage);

        /// <summary>
        /// Forwards whatever progress object the reading manager reports, unchanged.
        /// </summary>
        public event ScanPercentage OnScanPercentage;

        public delegate void UpdateViewData(object p_objUpdateView);

        public event UpdateViewData OnUpdateView;

        public delegate void CreateCaseInfo(object p_objCaseInfo);

        public event CreateCaseInfo OnCreateCaseInfo;

        public delegate void UpdateDataSet(object p_objDataSet);

        public event UpdateDataSet OnUpdateDataSet;

        public delegate void ShowTabulerTab(bool p_blFlag);

        public event ShowTabulerTab OnShowTabulerTab;

        public delegate void UpdateTabulerView(object p_objDataSet);

        public event UpdateTabulerView OnUpdateTabulerView;

        public delegate void UpdateTabulerViewWithDataSet(DataTable p_objDataSet);

        /// <summary>
        /// Raised after every row added in the Tabuler context, each time with the whole
        /// m_objRecordDataTable rather than only the new row.
        /// </summary>
        public event UpdateTabulerViewWithDataSet OnUpdateTabulerViewWithDataSet;

        public delegate void AssignDataTableToDS(DataTable p_objDataSet);

        /// <summary>
        /// Raised once per tabular read, after the grid table's columns have been rebuilt and
        /// before any records arrive.
        /// </summary>
        public event AssignDataTableToDS OnAssignDataTableToDS;

        public delegate void UpdateTabSelection(string p_strTabName, string p_strNodeName);

        public event UpdateTabSelection OnUpdateTabSelection;

        public delegate void UpdateCustodianList(string p_strCustodianName);

        public event UpdateCustodianList OnUpdateCustodianList;

        public delegate void StartReadingFile(string p_strFileName);

        public event StartReadingFile OnStartReadingFile;

        public delegate void CurrentReadingFile(string p_strFileName);

        public event CurrentReadingFile OnCurrentReadingFile;

        public delegate void ShowRecordPanel(bool p_blFlag);

        public event ShowRecordPanel OnShowRecordPanel;

        public delegate void UpdateSearchTree(object p_objDictonary, String p_strSearchKey);

        /// <summary>
        /// Carries the live m_dictFileSearchResult together with the keyword; a later clear of the
        /// dictionary also empties what the subscriber holds.
        /// </summary>
        public event UpdateSearchTree OnUpdateSearchTree;

        public delegate void UpdateSearchView(object p_objDataSet);

        public event UpdateSearchView OnUpdateSearchView;

        public delegate void UpdateSearchRecordHexView(RecordLengInfo p_objRecordLengInfo);

        public event UpdateSearchRecordHexView OnUpdateSearchRecordHexView;

        public delegate void UpdateRecordHexView(RecordLengInfo p_objRecordLengInfo);

        public event UpdateRecordHexView OnUpdateRecordHexView;

        public delegate void ClearTabulerView();

        public event ClearTabulerView OnClearTabulerView;

        public delegate void ClearSearchTreeView();

        public event ClearSearchTreeView OnClearSearchTreeView;

        public delegate void ClearSearchPreview();

        public event ClearSearchPreview OnClearSearchPreview;

        public delegate void ClearStatusInfo(string Id);

        public event ClearStatusInfo eClearStatusInfo;

        public delegate void UpdatePageNavigatorCount(string pageNo);

        public event UpdatePageNavigatorCount onUpdatePageNavigatorCount;

        public delegate void UpdateFilePropertyInfo(DataSet p_objDatabaseObj, string p_strFilePath);

        public event UpdateFilePropertyInfo onUpdateFilePropertyInfo;

        public delegate void GetSelectedTableFromTree();

        public event GetSelectedTableFromTree onGetSelectedTableFromTree;

        public delegate void GetSelectedViewFromTree();

        public event GetSelectedViewFromTree onGetSelectedViewsFromTree;

        public delegate void GetSelectedTriggerFromTree();

        public event GetSelectedTriggerFromTree onGetSelectedTriggerFromTree;

        public delegate void GetSelectedTableFromSearchTree();

        public event GetSelectedTableFromSearchTree onGetSelectedTableFromSearchTree;

        public delegate void SelectTabControl(Enumerators.TabNames p_TabNames);

        public event SelectTabControl OnSelectTabControl;

        public delegate void ExportPercentage(ExportParams p_ExportParmas);

        public event ExportPercentage OnExportPercentage;

        public delegate void ExportProcessCancel();

        public event ExportProcessCancel OnExportProcessCancel;

        public delegate void ExportCompleted();

        public event ExportCompleted OnExportCompleted;

        public delegate void ExportMediaFiles(object p_objRecord);

        /// <summary>
        /// Raised for every record in the Export context, whether or not IsOnlyMediaFlag skipped
        /// writing the record itself.
        /// </summary>
        public event ExportMediaFiles OnExportMediaFiles;

        public delegate void UpdateRecordCount(object p_objTable);

        public event UpdateRecordCount OnUpdateRecordCount;

        public delegate void ClearHexData();

        public event ClearHexData OnClearHexData;

        public delegate void ClearQueryTabs();

        public event ClearQueryTabs OnClearQueryTabs;

        public delegate void ClearRecordData();

        public event ClearRecordData OnClearRecordView;

        public delegate void RecordReadComplete();

        /// <summary>
        /// Raised when the reader reports that a table's record read has finished; the
        /// completed-or-stopped case has its own event below.
        /// </summary>
        public event RecordReadComplete OnRecordReadComplete;

        public delegate void RecordReadCompleteOrStop();

        /// <summary>
        /// Raised whenever a record read ends, normally or by stop, before the context-specific
        /// completion event.
        /// </summary>
        public event RecordReadCompleteOrStop OnRecordReadCompleteOrStop;

        public delegate void TabularTabSelected();

        public event TabularTabSelected OnTabularTabSelected;

        public delegate void RecordsOffsetForHex(DataTable p_objDataTable);

        /// <summary>
        /// Receives the live m_objRecordInfoPropertyTable, not a copy, when a Hex-context read
        /// ends.
        /// </summary>
        public event RecordsOffsetForHex OnRecordsOffsetForHex;

        public delegate void DeletedRecordSet(DataSet p_objDataSet);

        /// <summary>
        /// Receives a new DataSet wrapping a copy of the deleted-record table when a Delete-context
        /// read ends.
        /// </summary>
        public event DeletedRecordSet OnDeletedRecordSet;

        public delegate void ExoprtRecordComplete();

        /// <summary>
        /// Raised both by the reader's export-complete callback and by the Export branch of the
        /// read-complete-or-stop handler.
        /// </summary>
        public event ExoprtRecordComplete OnExoprtRecordComplete;

        public delegate void SetHexVisibility(bool p_flag);

        public event SetHexVisibility OnSetHexVisibility;

        public delegate void SetTabulerVisibility(bool p_flag);

        public event SetTabulerVisibility OnSetTabulerVisibility;

        public delegate void StopTableLoading();

        /// <summary>
        /// Raised by StopProcess after the reader has been told to stop.
        /// </summary>
        public event StopTableLoading OnStopTableLoading;

        public delegate void ExecuteQueryOnKeyPress();

        public event ExecuteQueryOnKeyPress OnExecuteQueryOnKeyPress;

        #endregion "Event Declaration"

        #region "Constructor"

        /// <summary>
        /// This class is created and register the reading manager to get the event.
        /// </summary>
        public Manager()
        {
            // Instantiation zone
            m_strDestPath = String.Empty;
            // Both signals start unset, so a wait in the scan-complete handler blocks until
            // SetIndexingComplete runs.
            eventIndexingCompleted = new ManualResetEvent(false);
            eventStorageCompleted = new ManualResetEvent(false);
            m_objReadingManager = new ReadingManager();
            m_objStorageManager = new StorageManager();
            m_objHashCalulator = new CommonUtility.MD5HashCalculator();
            m_objCommon = new SQLiteForensicExplorer.Common.Common();
            m_objSearchManager = new CaseManager.SearchManager();
            m_objWritingManager = new WritingManager();
            m_objRecordDataTable = new System.Data.DataTable();
            // Must run before the handlers below are registered, so the queue, tables and
            // dictionaries exist when the first reader or search callback arrives.
            InitializeMembers();

            // Wiring happens once per instance; since Instance keeps one object, each reader
            // callback reaches exactly one set of handlers.
            RegisterReadingManagerEvents();
            RegisterSearchManagerEvents();
        }

        #endregion "Constructor"

        #region "Methods"

        /// <summary>
        /// This method initializes the member variables.
        /// </summary>
        private void InitializeMembers()
        {
            m_dictFileSearchResult = new Dictionary<string, Dictionary<string, List<string>>>();
            m_objRecordsDataSet = new DataSet();
            m_objRecordInfoPropertyTable = new DataTable();
            m_objDeletedRecordTable = new DataTable();
            m_objCommon = new SQLiteForensicExplorer.Common.Common();
            m_queForRecords = new Queue<object>();
            m_objSrcFileInfoDict = new Dictionary<string, string>();
            // Offsets are typed ulong so the string filters in GetRecordOfHexPosition compare them
            // as numbers rather than as text.
            DataColumn StartOffsetCol = new DataColumn("RecordItem_StartOffset", typeof(ulong));
            DataColumn EndOffsetCol = new DataColumn("RecordItem_EndOffset", typeof(ulong));
            // Untyped column, so it defaults to string; GetSpecifiedRecords(RECORD_TYPE) matches
            // it against the enum name inside quotes.
            DataColumn RecordType = new DataColumn("RecordItem_Type");
            m_objRecordInfoPropertyTable.Columns.Add(new DataColumn("RecordItem_Object", typeof(Record)));
            m_objRecordInfoPropertyTable.Columns.Add(StartOffsetCol);
            m_objRecordInfoPropertyTable.Columns.Add(EndOffsetCol);
            m_objRecordInfoPropertyTable.Columns.Add(RecordType);

            // The deleted-record table needs only the record object; offsets are not kept for
            // deleted records.
            m_objDeletedRecordTable.Columns.Add(new DataColumn("RecordItem_Object", typeof(Record)));
        }

        /// <summary>
        /// Make the manager as singleton class.
        /// </summary>
        public static Manager Instance
        {
            get
            {
                // Created on first read; every later read returns the same object, so all views
                // share its events, tables and current IDs.
                if (m_objManager == null)
                {
                    m_objManager = new Manager();
                }

                return m_objManager;
            }
        }

        /// <summary>
        /// send the exported data will be written into the text file
        /// </summary>
        /// <param name="p_strDestPath">send the export location</param>
        ///  <param name="p_eExportType">the view state of current file</param>
        internal void SetExportInfo(string p_strDestPath, Enumerators.ExportType p_eExportType)
        {
            // Only stores the values; they apply to records that reach the Export branch of the
            // record handler after this call.
            m_strDestPath = p_strDestPath;
            m_eExportType = p_eExportType;
        }

        /// <summary>
        /// This method invokes record hex view event.
        /// </summary>
        /// <param name="p_objRecordLengInfo"></param>
        internal void RecordHexView(RecordLengInfo p_objRecordLengInfo)
        {
            try
            {
                // The null check keeps the call harmless when no view has subscribed; an exception
                // thrown inside a subscriber is logged here and does not reach the caller.
                if (OnUpdateRecordHexView != null)
                {
                    this.OnUpdateRecordHexView(p_objRecordLengInfo);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "RecordHexView", e);
            }
        }

        /// <summary>
        /// This method invokes search record hex view event.
        /// </summary>
        /// <param name="p_objRecordLengInfo"></param>
        internal void SearchRecordHexView(RecordLengInfo p_objRecordLengInfo)
        {
            try
            {
                if (OnUpdateSearchRecordHexView != null)
                {
                    this.OnUpdateSearchRecordHexView(p_objRecordLengInfo);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SearchRecordHexView", e);
            }
        }

        /// <summary>
        /// UpdateDataTable.
        /// </summary>
        /// <param name="p_iRowIndex"></param>
        /// <param name="p_iColumnIndex"></param>
        /// <param name="p_bIsChecked"></param>
        internal void UpdateDataTable(int p_iRowIndex, int p_iColumnIndex, bool p_bIsChecked)
        {
            try
            {
                // Writes straight into the grid table by position, so column 0 is the checkbox
                // column; an out-of-range row or column index throws and is only logged.
                m_objRecordDataTable.Rows[p_iRowIndex][p_iColumnIndex] = p_bIsChecked;
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "UpdateDataTable", e);
            }
        }

        /// <summary>
        /// Method to get the table page number list.
        /// </summary>
        /// <param name="p_strTablePageID">Table ID</param>
        /// <param name="p_idInfo">Information of DB file in Storage</param>
        /// <param name="p_TableType">Table Type</param>
        /// <returns></returns>
        public DataSet GetTablePageNoList(String p_strTablePageID, IDInfo p_idInfo, DatabaseTable.DatabaseTableTypes p_TableType)
        {
            string funName = "GetTablePageNoList";
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;

            try
            {
                // Returns the page-number list and start offset of the table whose type and ID
                // both match, since the two filters are joined with AND.
                colname = new string[] { "Table_DataPageNoList", "Table_StartOffset" };

                Filter record_DBType = new Filter();
                record_DBType.FieldName = "Table_Type";
                // The table type is compared by its enum name, for example the string form of the
                // DatabaseTableTypes value.
                record_DBType.Value = p_TableType.ToString();
                record_DBType.Operator = Operator.equalto;

                Filter checkTableId = new Filter();
                checkTableId.FieldName = "TableID";
                checkTableId.Value = p_strTablePageID;
                checkTableId.Operator = Operator.equalto;

                filter = new Filter[] { record_DBType, checkTableId };
                objDataSet = m_objStorageManager.GetRecords(p_idInfo.DataBaseID, p_idInfo.CaseID, TableType.TableInfoProperty, colname, filter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }

            // Null when the query throws; otherwise whatever dataset storage returned, which may
            // hold no rows.
            return objDataSet;
        }

        /// <summary>
        /// This method initiates the scanning process.
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <param name="p_ReaderType"></param>
        public void ScanFile(String p_strFilePath, Enumerators.ReaderType p_ReaderType, FilePropertyParams p_FilePropertyParams)
        {
            try
            {
                // Order matters: the context must be Scan before reading starts so every found
                // record is queued for storage, and the signal and flag are reset so the
                // completion handler waits for this scan's indexing and drains this scan's queue.
                this.m_RecordContext = Enumerators.RecordContext.Scan;
                eventIndexingCompleted.Reset();
                m_IsScanCompleted = false;
                // Results come back through the registered reader handlers; a failure to start is
                // only logged.
                m_objReadingManager.Scan(p_strFilePath, p_ReaderType, p_FilePropertyParams);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ScanFile", e);
            }
        }

        /// <summary>
        /// This method will Create the Storage specific files
        /// </summary>
        public bool InitialiseApp_Startup()
        {
            string MasterDBPath = string.Empty;
            bool blStatus = false;
            try
            {
                if (m_objStorageManager != null)
                {
                    // Master database files go in the folder of the running assembly; both path
                    // fields are set before CreateMasterDBFiles. The result stays false if the
                    // storage manager is null or any step throws.
                    this.m_objStorageManager.m_strMasterDBPath = MasterDBPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    this.m_objStorageManager.MasterDBPath = MasterDBPath;
                    blStatus = this.m_objStorageManager.CreateMasterDBFiles(MasterDBPath);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "InitialiseApp_Startup", ex);
            }

            return blStatus;
        }

        /// <summary>
        /// Method is used to Add Case information to Storage
        /// </summary>
        /// <param name="p_objCaseName"></param>
        /// 
        public void AddCaseInfoToStorage(string p_objCaseName, string p_StrCaseDirectory)
        {
            try
            {
                string TempPath = string.Empty;
                TempPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Example: case name Case1 with the program in C:\App gives C:\App\Temp\Case1; the
                // folder is created only when missing.
                TempPath = TempPath + "\\" + "Temp" + "\\" + p_objCaseName;
                // Creating Case folder structure
                if (!Directory.Exists(TempPath))
                {
                    Directory.CreateDirectory(TempPath);
                }
                CaseTabValue objCaseInfo = new CaseTabValue();
                objCaseInfo.CaseName = p_objCaseName;
                // The case ID is the MD5 of the name string, so adding the same name twice yields
                // the same ID.
                objCaseInfo.CaseID = m_objHashCalulator.ComputeMD5HashForString(p_objCaseName);
                objCaseInfo.CaseDatabasePath = "CM.db";
                objCaseInfo.CaseDirPath = TempPath;
                // Later storage calls target this case because they read CurrentCaseID.
                this.m_objCommon.CurrentCaseID = objCaseInfo.CaseID;

                // The case row is saved before the per-case database files are created in the case
                // folder.
                this.m_objStorageManager.Save(null, null, TableType.CaseInfo, objCaseInfo);
                this.m_objStorageManager.CreateCaseWiseDBFiles(TempPath);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "AddCaseInfoToStorage", ex);
            }
        }

        /// <summary>
        /// Method to Add custodian info to Storage
        /// </summary>
        /// <param name="p_object">CustodianInfoParams object</param>
        public void AddCustodianInfoToStorage(CustodianInfoParams p_object)
        {
            string funName = "AddCustodianInfoToStorage";
            try
            {
                CustodianValue custodianValue = new CustodianValue();
                custodianValue.Custodain_Name = p_object.m_Custodain_Name;
                custodianValue.Custodain_EmailAddress = p_object.m_Custodain_EmailAddress;
                custodianValue.Custodain_PhoneNumber = p_object.m_Custodain_PhoneNumber;
                custodianValue.Custodain_Address = p_object.m_Custodain_Address;
                custodianValue.CaseID = this.m_objCommon.CurrentCaseID;
                // A new GUID per call, so two custodians entered with identical details still get
                // distinct IDs.
                custodianValue.Custodian_Id = Guid.NewGuid().ToString();
                // Stored under the current case, which AddCaseInfoToStorage or a later case
                // selection must have set.
                this.m_objStorageManager.Save(null, this.m_objCommon.CurrentCaseID, TableType.CustodianInfo, custodianValue);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
        }

        /// <summary>
        /// Method to Add database reader to Storage.
        /// </summary>
        /// <param name="p_strFilePath">Current reading file path</param>
        /// <param name="p_strCustodianName">Current selected custodian name</param>
        public void AddDBReaderToStorage(String p_strFilePath, String p_strCustodianName)
        {
            try
            {
                SourceFilesValue objSrcFileValues = new SourceFilesValue();
                // The file ID is the MD5 of the path text, not of the file contents, so the same
                // path always maps to the same ID and a copy at another path gets a different one.
                objSrcFileValues.MD5Value = m_objHashCalulator.ComputeMD5HashForString(p_strFilePath);
                // Example: case path C:\Case and hash H give C:\Case\H\H.db, one folder and
                // database per source file.
                objSrcFileValues.SourceFileDBPath = this.m_objStorageManager.m_strCasePath + "\\" + objSrcFileValues.MD5Value + "\\" + objSrcFileValues.MD5Value + ".db";
                objSrcFileValues.SrcFileName = Path.GetFileName(p_strFilePath);
                objSrcFileValues.CaseID = m_objCommon.CurrentCaseID;
                objSrcFileValues.SrcFilePath = p_strFilePath;
                string MD5Value = m_objHashCalulator.ComputeMD5HashForString(p_strFilePath);

                // Table and record saves during the following scan are filed under this ID, so
                // this must run before ScanFile.
                m_objCommon.CurrentFileID = objSrcFileValues.MD5Value;

                m_objCommon.JournalFileID = String.Empty;
                // The per-file database is created before its source file row is saved.
                this.m_objStorageManager.CreateReaderWiseDBFiles(objSrcFileValues.SourceFileDBPath);
                this.m_objStorageManager.Save("", objSrcFileValues.CaseID, TableType.SourceFilesInfo, objSrcFileValues);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "AddDBReaderToStorage", ex);
            }
        }

        /// <summary>
        /// This method will store the scan status to database.
        /// </summary>
        /// <param name="p_objDatabaseInfo"> FilePath, DatabaseInformation, None</param>
        internal void AddFileScanStatus(DataBaseInfo p_objDatabaseInfo)
        {
            SourceFilePropertyValues objSrcFileValue = null;
            try
            {
                objSrcFileValue = new SourceFilePropertyValues();
                objSrcFileValue.SrcFileID = p_objDatabaseInfo.m_strSrcFileID;
                // The whole DataBaseInfo object is stored as BinaryFormatter bytes; if
                // serialization fails, GetByteFromObject returns null and null is what gets
                // assigned.
                objSrcFileValue.DatabaseInfo_Object = this.GetByteFromObject(p_objDatabaseInfo);
                m_objStorageManager.Save("", m_objCommon.CurrentCaseID, TableType.SourceFileProperty, objSrcFileValue);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "AddFileScanStatus", ex);
            }
        }

        /// <summary>
        /// This method will return the scan information of a file.
        /// </summary>
        /// <returns></returns>
        internal DataSet GetDataBaseInfoObject(String p_strFileID)
        {
            string funName = "GetDataBaseInfoObject";
            string[] strCols = null;
            Filter[] filter = null;
            DataSet objDataset = null;
            try
            {
                strCols = new string[] { "DataBaseInfo_Object" };
                Filter srcFileID = new Filter();
                srcFileID.FieldName = "SrcFileID";
                srcFileID.Value = p_strFileID;
                filter = new Filter[] { srcFileID };
                // With one filter, the OR operator has no effect; the dataset holds every row
                // whose SrcFileID matches.
                objDataset = this.m_objStorageManager.GetRecords("", m_objCommon.CurrentCaseID, TableType.SourceFileProperty, strCols, filter, Logical_Operator.OR);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }

            return objDataset;
        }

        #region "Registration of Reading Manager events"

        /// <summary>
        /// This method will invoke a event UpdateView.
        /// </summary>
        /// <param name="p_objUpdateView"></param>
        public void UpdateView(object p_objUpdateView)
        {
            try
            {
                if (OnUpdateView != null)
                {
                    this.OnUpdateView(p_objUpdateView);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "UpdateView", e);
            }
        }

        /// <summary>
        /// This method register the event of reading manager.
        /// </summary>
        private void RegisterReadingManagerEvents()
        {
            try
            {
                // Found records go to the context dispatcher, not to the queueing method; the
                // queue is reached only through the Scan branch of that dispatcher.
                m_objReadingManager.OnTableFound += new ReadingManager.TableFound(m_objReadingManager_OnTableFound);
                m_objReadingManager.onTableComplete += new ReadingManager.TableComplete(m_objReadingManager_onTableComplete);
                m_objReadingManager.OnRecordFound += new ReadingManager.RecordFound(m_objReadingManager_OnDemandRecordFound);
                m_objReadingManager.OnScanComplete += new ReadingManager.ScanComplete(m_objReadingManager_OnScanComplete);
                m_objReadingManager.OnScanPercentage += new ReadingManager.ScanPercentage(objReadingManager_OnScanPercentage);
                m_objReadingManager.OnTableRecordReadComplete += new ReadingManager.TableRecordReadComplete(m_objReadingManager_OnTableRecordReadComplete);
                m_objReadingManager.OnRecordReadCompleteORStop += new ReadingManager.RecordReadCompleteORStop(m_objReadingManager_OnRecordReadCompleteORStop);
                m_objReadingManager.OnShowStopScanView += new ReadingManager.ShowStopScanView(m_objReadingManager_OnShowStopScanView);
                m_objReadingManager.OnRecordExoprtComplete += new ReadingManager.RecordExoprtComplete(m_objReadingManager_OnRecordExoprtComplete);
                m_objReadingManager.OnClearDS += new ReadingManager.ClearDS(m_objReadingManager_OnClearDS);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "RegisterReadingManagerEvents", e);
            }
        }

        private void m_objReadingManager_OnClearDS()
        {
            // Clears the dataset's table list and the grid rows but keeps the grid columns, unlike
            // GetRecords, which also drops the columns.
            m_objRecordsDataSet.Tables.Clear();
            if (m_objRecordDataTable.Rows != null)
                m_objRecordDataTable.Rows.Clear();
            if (m_objRecordDataTable != null)
                m_objRecordDataTable.Clear();
        }

        /// <summary>
        /// This method will invoke a event on Record export completed.
        /// </summary>
        private void m_objReadingManager_OnRecordExoprtComplete()
        {
            if (this.OnExoprtRecordComplete != null)
            {
                this.OnExoprtRecordComplete();
            }
        }

        /// <summary>
        /// This method will stop the record scanning process.
        /// </summary>
        /// <returns></returns>
        private bool m_objReadingManager_OnShowStopScanView()
        {
            // Always returns true; the reader is stopped only when it reports a table-records read
            // in progress.
            bool blStatus = true;

            try
            {
                bool blFlag = m_objReadingManager.CheckTableRecordsScanning();
                if (blFlag)
                {
                    m_objReadingManager.StopProcess();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "m_objReadingManager_OnShowStopScanView", ex);
            }

            return blStatus;
        }

        /// <summary>
        /// Method is used to replace the restricted chars to "_"
        /// </summary>
        /// <param name="filename">File to be checked</param>
        /// <returns>Converted filename</returns>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string FileName = filename;
            try
            {
                // Every character the platform forbids in file names becomes an underscore, for
                // example a:b?.txt becomes a_b_.txt; a null name makes Replace throw, which is
                // logged, and null is returned.
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    FileName = FileName.Replace(c, '_');
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "RemoveInvalidCharsFromFileName", ex);
            }

            return FileName;
        }

        /// <summary>
        /// This method will be called record read complete or stop the record read.
        /// </summary>
        /// <param name="p_RecordContext"></param>
        private void m_objReadingManager_OnRecordReadCompleteORStop(Enumerators.RecordContext p_RecordContext)
        {
            try
            {
                // Stops and closes any wait dialog before views are notified, so the dialog is
                // gone when completion handlers run.
                if (m_objSysWaitProgressView != null)
                {
                    m_objSysWaitProgressView.IsStopWorking = true;
                    m_objSysWaitProgressView.Close();
                }
                if (this.OnRecordReadCompleteOrStop != null)
                {
                    this.OnRecordReadCompleteOrStop();
                }
                // Chooses by the context passed in by the reader, not by the m_RecordContext field
                // used in the other handlers.
                switch (p_RecordContext)
                {
                    case Enumerators.RecordContext.Export:
                        if (this.OnExoprtRecordComplete != null)
                        {
                            this.OnExoprtRecordComplete();
                        }
                        break;

                    case Enumerators.RecordContext.Hex:
                        if (this.OnRecordsOffsetForHex != null)
                        {
                            this.OnRecordsOffsetForHex(m_objRecordInfoPropertyTable);
                        }
                        break;

                    case Enumerators.RecordContext.Delete:
                        if (this.OnDeletedRecordSet != null)
                        {
                            DataSet objDataset = null;
                            objDataset = new DataSet();
                            // A copy is sent so that a later clear of the deleted-record table
                            // does not empty what the subscriber received.
                            DataTable objDeletedRecordDataTable = m_objDeletedRecordTable.Copy();
                            objDataset.Tables.Add(objDeletedRecordDataTable);
                            this.OnDeletedRecordSet(objDataset);
                        }
                        break;

                    case Enumerators.RecordContext.Scan:
                        break;
                    case Enumerators.RecordContext.Tabuler:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "m_objReadingManager_OnRecordReadCompleteORStop", ex);
            }
        }

        /// <summary>
        /// This method will be trigger after the end of table record scanning.
        /// </summary>
        private void m_objReadingManager_OnTableRecordReadComplete()
        {
            if (this.OnRecordReadComplete != null)
            {
                this.OnRecordReadComplete();
            }
        }

        /// <summary>
        /// This method will be invoked once a table is completely scanned.
        /// </summary>
        /// <param name="p_objTable"></param>
        private void m_objReadingManager_onTableComplete(object p_objTable)
        {
            // The cast sits outside the try, so a non-DatabaseTable argument throws
            // InvalidCastException to the reader instead of being logged.
            DatabaseTable objTable = (DatabaseTable)p_objTable;
            try
            {
                // Uses the field context: only Tabuler and Export do anything when a table
                // finishes.
                switch (m_RecordContext)
                {
                    case Enumerators.RecordContext.Tabuler:
                        if (this.OnUpdateRecordCount != null)
                        {
                            this.OnUpdateRecordCount(p_objTable);
                        }
                        break;

                    case Enumerators.RecordContext.Export:
                        // Commits the export writer for this table as soon as its records are
                        // read, so each table is written separately.
                        this.m_objWritingManager.CommitWriter(objTable.m_ObjTableID);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "m_objReadingManager_onTableComplete", ex);
            }
        }

        /// <summary>
        /// This method will be invoked on a record found for demand.
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void m_objReadingManager_OnDemandRecordFound(object p_objRecord)
        {
            string funName = "m_objReadingManager_OnDemandRecordFound";
            DataRow sqliteDataRow = null;
            // The cast is outside the try, so an argument that is not a Record throws to the
            // reader rather than being logged.
            Record objCurrentRecord = (Record)p_objRecord;
            try
            {
                switch (m_RecordContext)
                {
                    case Enumerators.RecordContext.Tabuler:
                        // The null row passed in is overwritten inside CreateDataTable; the
                        // returned row is kept only as a local.
                        sqliteDataRow = this.CreateDataTable(sqliteDataRow, objCurrentRecord);
                        if (this.OnUpdateTabulerViewWithDataSet != null)
                        {
                            this.OnUpdateTabulerViewWithDataSet(m_objRecordDataTable);
                        }
                        break;

                    case Enumerators.RecordContext.Hex:
                        // Hex reads only index offsets in memory; nothing is stored or shown until
                        // the read ends.
                        addRecordInfoProperty(objCurrentRecord);
                        break;

                    case Enumerators.RecordContext.Export:
                        // With IsOnlyMediaFlag true the record itself is not written, but the
                        // media event below still fires.
                        if (!IsOnlyMediaFlag)
                        {
                            ExportItem(m_strDestPath, m_eExportType, objCurrentRecord);
                        }
                        if (OnExportMediaFiles != null)
                        {
                            OnExportMediaFiles(objCurrentRecord);
                        }
                        break;

                    case Enumerators.RecordContext.Delete:
                        // Active and other record types are ignored; only DELETED records are
                        // collected.
                        if (objCurrentRecord.m_RecordType == RECORD_TYPE.DELETED)
                        {
                            DataRow objrow = m_objDeletedRecordTable.NewRow();
                            objrow["RecordItem_Object"] = objCurrentRecord;
                            m_objDeletedRecordTable.Rows.Add(objrow);
                        }
                        break;

                    case Enumerators.RecordContext.Scan:
                        // Scan records are only queued here; they reach storage after the scan
                        // completes.
                        m_objReadingManager_OnRecordFound(objCurrentRecord);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
        }

        /// <summary>
        /// This method add all the sqlite records contents in the property table.
        /// </summary>
        /// <param name="f_objRecord"></param>
        private void addRecordInfoProperty(Record f_objRecord)
        {
            string funName = "addRecordInfoProperty";
            try
            {
                DataRow objDatasetRow = m_objRecordInfoPropertyTable.NewRow();
                objDatasetRow["RecordItem_StartOffset"] = f_objRecord.m_iRecordStartOffset;
                // The payload end is preferred when known; for example, payload end 4120 with
                // record end 4130 stores 4120, while payload end 0 falls back to 4130.
                if (f_objRecord.m_iRecordPayloadEndIndex != 0)
                {
                    objDatasetRow["RecordItem_EndOffset"] = f_objRecord.m_iRecordPayloadEndIndex;
                }
                else
                {
                    objDatasetRow["RecordItem_EndOffset"] = f_objRecord.m_iRecordEndOffset;
                }
                objDatasetRow["RecordItem_Type"] = f_objRecord.m_RecordType;
                objDatasetRow["RecordItem_Object"] = f_objRecord;
                m_objRecordInfoPropertyTable.Rows.Add(objDatasetRow);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
        }

        /// <summary>
        /// This method add create and add a row of SQLite Record contents to data table.
        /// </summary>
        /// <param name="objDataRow"></param>
        /// <param name="f_objRecord"></param>
        /// <returns></returns>
        private DataRow CreateDataTable(DataRow objDataRow, Record f_objRecord)
        {
            string funName = "CreateDataTable";
            RecordLengInfo objRecord = null;
            try
            {
                int rowCount = m_objRecordsDataSet.Tables.Count;
                objDataRow = m_objRecordDataTable.NewRow();

                objRecord = new RecordLengInfo();
                objRecord.RecordStartOffset = f_objRecord.m_iRecordStartOffset;
                objRecord.RecordEndOffset = f_objRecord.m_iRecordEndOffset;
                objRecord.m_objSQLiteRecord = f_objRecord;

                // Index 0 is the checkbox column built by addColumnsInDataTable, so the row starts
                // with the current checkbox state.
                objDataRow[0] = m_bCheckBoxStatus;
                foreach (Column objColumn in f_objRecord.m_ColumnList)
                {
                    if (objColumn != null)
                    {
                        // A null value is replaced with an empty string on the record itself, so
                        // the Record object is changed as well as the row.
                        if (objColumn.m_strColumnValue == null)
                        {
                            objColumn.m_strColumnValue = "";
                        }
                        // Long values are cut for the grid: a 300-character value shows only its
                        // first 256 characters, while the full text stays in the Record held by
                        // RecordInfo.
                        if (objColumn.m_strColumnValue.Length > 256)
                        {
                            // Indexing by column name throws when the record has a column the grid
                            // lacks; the catch logs it and the row is returned without being
                            // added.
                            objDataRow[objColumn.m_strColumnName] = objColumn.m_strColumnValue.Substring(0, 256);
                        }
                        else
                        {
                            objDataRow[objColumn.m_strColumnName] = objColumn.m_strColumnValue;
                        }
                    }
                }

                // Makes sure the RecordInfo column exists even if the grid was not built by
                // addColumnsInDataTable.
                if (!m_objRecordDataTable.Columns.Contains("RecordInfo"))
                {
                    m_objRecordDataTable.Columns.Add(new DataColumn("RecordInfo", typeof(RecordLengInfo)));
                }
                objDataRow["RecordInfo"] = objRecord;

                // The row is added only after all values are set, so a failure part-way leaves the
                // table unchanged.
                m_objRecordDataTable.Rows.Add(objDataRow);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
            return objDataRow;
        }

        /// <summary>
        /// This method adds columns to specified datatable.
        /// </summary>
        /// <param name="p_objTable"></param>
        /// <param name="p_ColumnList"></param>
        private void addColumnsInDataTable(ref DataTable p_objTable, ArrayList p_ColumnList)
        {
            string funName = "addColumnsInDataTable";
            try
            {
                // Wipes both columns and rows so a grid left from a previous table cannot keep
                // stale columns.
                p_objTable.Columns.Clear();
                p_objTable.Rows.Clear();
                DataColumn dc_id = new DataColumn();
                // The checkbox column gets an empty name and defaults to false; it is added to
                // m_objRecordDataTable, the same object GetRecords passes by ref, so it lands at
                // position 0.
                dc_id.ColumnName = "";
                dc_id.DataType = typeof(Boolean);
                dc_id.DefaultValue = false;
                m_objRecordDataTable.Columns.Add(dc_id);

                foreach (string strColumn in p_ColumnList)
                {
                    // Each column is added with the default string type, so every grid cell holds
                    // text.
                    p_objTable.Columns.Add(strColumn);
                }
                // The last column carries the RecordLengInfo that links the row back to the record
                // and its offsets.
                p_objTable.Columns.Add(new DataColumn("RecordInfo", typeof(RecordLengInfo)));
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
        }

        #endregion "Registration of Reading Manager events"

        #region "Registration of search Manager events"

        /// <summary>
        /// This method register the event for search manager.
        /// </summary>
        private void RegisterSearchManagerEvents()
        {
            try
            {
                // Search results flow back only through this handler, which merges them into
                // m_dictFileSearchResult.
                m_objSearchManager.OnSearchDocument += new SearchDocumentFound(m_objSearchManager_OnSearchDocument);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "RegisterSearchManagerEvents", e);
            }
        }
        #endregion "Registration of search Manager events"

        #region Handling of Reading Manager events

        /// <summary>
        /// This method read the Specified table recors from databse.
        /// </summary>
        /// <param name="p_objTable"></param>
        public void ReadSelectedTable(DatabaseTable p_objTable)
        {
            try
            {
                // No file path is passed, unlike GetRecords, and the grid is not reset first.
                this.m_objReadingManager.ReadTableRecords(p_objTable, string.Empty);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ReadSelectedTable", e);
            }
        }

        #endregion Handling of Reading Manager events

        #region Serialization and Deserialization

        /// <summary>
        /// convert the object into the byte
        /// </summary>
        /// <param name="p_obj">send the object to convvert into the byte</param>
        /// <returns>byte converted objects</returns>
        public byte[] GetByteFromObject(Object p_obj)
        {
            byte[] objBytes = null;
            MemoryStream objMemoryStream = null;
            BinaryFormatter objBinaryFormatter = null;
            try
            {
                objMemoryStream = new MemoryStream();
                objBinaryFormatter = new BinaryFormatter();

                // The object graph must be serializable; otherwise Serialize throws, the error is
                // logged and null is returned.
                objBinaryFormatter.Serialize(objMemoryStream, p_obj);

                // The stream is rewound because Serialize leaves the position at the end, and
                // reading from there would give nothing.
                objMemoryStream.Position = 0;
                objBytes = new byte[objMemoryStream.Length];
                objMemoryStream.Read(objBytes, 0, (int)objMemoryStream.Length);

                objMemoryStream.Close();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetByteFromObject", ex);
            }

            return objBytes;
        }

        /// <summary>
        /// This function returns the byte array in the object type form
        /// </summary>
        /// <param name="p_objByte">byte array to convert into object</param>
        /// <returns> object converted from the byte array</returns>
        public object GetObjectFromByte(byte[] p_objByte)
        {
            object obj = null;
            MemoryStream objMemoryStream = null;
            BinaryFormatter objBinaryFormatter = null;
            try
            {
                // A null array makes the MemoryStream constructor throw; as with any
                // undeserializable bytes, the error is logged and null is returned.
                objMemoryStream = new MemoryStream(p_objByte);
                objBinaryFormatter = new BinaryFormatter();
                obj = objBinaryFormatter.Deserialize(objMemoryStream);
                objMemoryStream.Close();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetObjectFromByte", ex);
            }

            return obj;
        }

        #endregion Serialization and Deserialization

        #region Handle Storage Events

        /// <summary>
        /// Get the source file name
        /// </summary>
        /// <param name="p_fileId"> specify the file id</param>
        /// <returns> return the source file name.</returns>
        internal string getFileName(string p_fileId)
        {
            string funName = "getFileName";
            string fileName = string.Empty;
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            try
            {
                colname = new string[] { "SrcFileName" };

                // The given ID is matched against MD5Value, so this lookup expects the path hash
                // made in AddDBReaderToStorage.
                Filter checkMD5Value = new Filter("MD5Value", p_fileId);

                filter = new Filter[] { checkMD5Value };

                objDataSet = this.m_objStorageManager.GetRecords(string.Empty, m_objCommon.CurrentCaseID, TableType.SourceFilesInfo, colname, filter, Logical_Operator.OR);
                // Only the first match is used; with no match the row access throws, is logged,
                // and an empty string is returned.
                DataRow dr = objDataSet.Tables[0].Rows[0];
                fileName = dr["SrcFileName"].ToString();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }

            return fileName;
        }

        /// <summary>
        /// This method gets the source file path from the storage.
        /// </summary>
        /// <param name="srcFileId"></param>
        /// <returns></returns>
        internal string getSrcFilePath(string srcFileId)
        {
            string funName = "getSrcFilePath";
            string filePath = string.Empty;
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            try
            {
                colname = new string[] { "SrcFilePath" };

                // Unlike getFileName, this matches SrcFileID; no match gives an empty string
                // through the logged exception.
                Filter checkSrcFileValue = new Filter("SrcFileID", srcFileId);

                filter = new Filter[] { checkSrcFileValue };

                objDataSet = this.m_objStorageManager.GetRecords(string.Empty, m_objCommon.CurrentCaseID, TableType.SourceFilesInfo, colname, filter, Logical_Operator.OR);
                DataRow dr = objDataSet.Tables[0].Rows[0];
                filePath = dr["SrcFilePath"].ToString();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }

            return filePath;
        }

        /// <summary>
        /// This method will get the file path from the dictonary.
        /// </summary>
        /// <param name="srcFileID"></param>
        /// <returns></returns>
        internal string getSourcFilePathFromDict(string srcFileID)
        {
            string funName = "getSourcFilePathFromDict";
            string filePath = string.Empty;
            try
            {
                // For a missing ID, TryGetValue sets the out value to null, so the result is null
                // rather than an empty string.
                m_objSrcFileInfoDict.TryGetValue(srcFileID, out filePath);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }

            return filePath;
        }

        /// <summary>
        /// This method will remove the file path from the dictonary.
        /// </summary>
        /// <param name="srcFileID"></param>
        internal void RemoveFileInfoFromDict(string srcFileID)
        {
            try
            {
                // The key check turns removal of an absent ID into a no-op.
                if (m_objSrcFileInfoDict.ContainsKey(srcFileID))
                {
                    m_objSrcFileInfoDict.Remove(srcFileID);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "RemoveFileInfoFromDict", e);
            }
        }

        /// <summary>
        /// This method checks the file path in the dictonary by value.
        /// </summary>
        /// <param name="srcFilePath"></param>
        internal void RemoveFileInfoFromDictFromPath(string srcFilePath)
        {
            try
            {
                m_objSrcFileInfoDict.ContainsValue(srcFilePath);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "RemoveFileInfoFromDictFromPath", e);
            }
        }

        /// <summary>
        /// Get the all the records of the record node in the tree
        /// </summary>
        /// <param name="p_strTableID"></param>
        /// <param name="p_idInfo"></param>
        /// <param name="p_tableType"></param>
        /// <returns></returns>
        internal DataSet GetRecords(string p_strTableID, IDInfo p_idInfo, DatabaseTable.DatabaseTableTypes p_tableType)
        {
            string funName = "GetRecords";
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;

            // Three filters joined with AND: database type name, table ID and ACTIVE record type,
            // so only live records of one table are returned.
            Filter recordDBtype = new Filter();
            recordDBtype.FieldName = "RecordDataBase_Type";
            recordDBtype.Value = p_tableType.ToString();
            recordDBtype.Operator = Operator.equalto;

            Filter checkTableId = new Filter();
            checkTableId.FieldName = "Table_ID";
            checkTableId.Value = p_strTableID;
            checkTableId.Operator = Operator.equalto;

            Filter checkRecordType = new Filter();
            checkRecordType.FieldName = "RecordItem_Type";
            checkRecordType.Value = RECORD_TYPE.ACTIVE;
            checkRecordType.Operator = Operator.equalto;

            try
            {
                colname = new string[] { "RecordItem_Object" };
                filter = new Filter[] { recordDBtype, checkTableId, checkRecordType };
                objDataSet = m_objStorageManager.GetRecords(p_idInfo.DataBaseID, p_idInfo.CaseID, TableType.RecordsInfo, colname, filter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// Get the active records of a table.
        /// </summary>
        /// <param name="p_strTableID"></param>
        /// <param name="p_idInfo"></param>
        /// <returns></returns>
        internal DataSet GetActiveRecords(string p_strTableID, IDInfo p_idInfo)
        {
            string funName = "GetActiveRecords";
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            try
            {
                // Same as GetRecords but without the database-type filter, so matching active
                // records of every type under this table ID are returned.
                colname = new string[] { "RecordItem_Object" };

                Filter checkRecordType = new Filter();
                checkRecordType.FieldName = "RecordItem_Type";
                checkRecordType.Value = RECORD_TYPE.ACTIVE;
                checkRecordType.Operator = Operator.equalto;

                Filter checkTableId = new Filter();
                checkTableId.FieldName = "Table_ID";
                checkTableId.Value = p_strTableID;
                checkTableId.Operator = Operator.equalto;

                filter = new Filter[] { checkRecordType, checkTableId };
                objDataSet = m_objStorageManager.GetRecords(p_idInfo.DataBaseID, p_idInfo.CaseID, TableType.RecordsInfo, colname, filter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", funName, ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// This method invoke the event for table tab to set visible.
        /// </summary>
        /// <param name="IsShowTabuler"></param>
        internal void SetTabulerTab(bool IsShowTabuler)
        {
            try
            {
                if (this.OnShowTabulerTab != null)
                {
                    this.OnShowTabulerTab(IsShowTabuler);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetTabulerTab", e);
            }
        }

        /// <summary>
        /// This method will publish a event to show the page No.
        /// </summary>
        /// <param name="p_pageNo"></param>
        internal void SetPageNoIntoNavigator(string p_pageNo)
        {
            try
            {
                if (this.onUpdatePageNavigatorCount != null)
                {
                    this.onUpdatePageNavigatorCount(p_pageNo);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetPageNoIntoNavigator", e);
            }
        }

        /// <summary>
        /// This method will publish a event to update the search view.
        /// </summary>
        /// <param name="p_dataSet"></param>
        internal void SetSearchView(object p_dataSet)
        {
            try
            {
                if (this.OnUpdateSearchView != null)
                {
                    this.OnUpdateSearchView(p_dataSet);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetSearchView", e);
            }
        }

        /// <summary>
        /// This method invoke the event for record view panel to set visible.
        /// </summary>
        /// <param name="IsShowPanel"></param>
        internal void SetRecordViewPanel(bool IsShowPanel)
        {
            try
            {
                if (this.OnShowRecordPanel != null)
                {
                    this.OnShowRecordPanel(IsShowPanel);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetRecordViewPanel", e);
            }
        }

        /// <summary>
        /// This method get all the table name related to a file from the table.
        /// </summary>
        /// <param name="p_fileId"></param>
        /// <returns></returns>
        internal DataSet GetTables(string p_fileId)
        {
            string[] colname = null;
            DataSet objDataSet = null;
            try
            {
                colname = new string[] { "Table_Object" };
                // No filter, so every table stored for this file under the current case is
                // returned as serialized table objects.
                objDataSet = this.m_objStorageManager.GetRecords(p_fileId, this.m_objCommon.CurrentCaseID, TableType.TableInfo, colname, null, Logical_Operator.OR);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetTables", e);
            }
            return objDataSet;
        }

        /// <summary>
        /// This method get all the table name realted information from the database table.
        /// </summary>
        /// <param name="p_fileId"></param>
        /// <returns></returns>
        internal DataSet GetTablesProperties(string p_fileId)
        {
            string[] colname = null;
            DataSet objDataSet = null;
            try
            {
                // Returns name and record counts only, enough to list tables without deserializing
                // any table object.
                colname = new string[] { "Table_Name", "DeletedCount", "RecordCount", "Secured_Deleted_Count" };
                objDataSet = this.m_objStorageManager.GetRecords(p_fileId, this.m_objCommon.CurrentCaseID, TableType.TableInfoProperty, colname, null, Logical_Operator.OR);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetTablesProperties", e);
            }
            return objDataSet;
        }

        /// <summary>
        /// This method return the records information in a specified page.
        /// </summary>
        /// <param name="p_iPageStartOffest"></param>
        /// <param name="p_iPageEndOffest"></param>
        /// <param name="p_objIDInfo"></param>
        /// <param name="p_DataBaseType"></param>
        /// <returns></returns>
        internal DataSet GetRecordsInPage(ulong p_iPageStartOffest, ulong p_iPageEndOffest, IDInfo p_objIDInfo, DatabaseTable.DatabaseTableTypes p_DataBaseType)
        {
            Filter[] objFilter = null;
            DataSet objDataSet = null;
            // Changes the current file and case IDs for the rest of the session, not just for this
            // query.
            m_objCommon.CurrentFileID = p_objIDInfo.DataBaseID;
            m_objCommon.CurrentCaseID = p_objIDInfo.CaseID;
            try
            {
                // Selects records whose start offset lies within the inclusive range; with page
                // start 4096 and end 8191, a record starting at 8191 is included and one at 8192
                // is not.
                Filter startoffset = new Filter();
                startoffset.FieldName = "RecordItem_StartOffset";
                startoffset.Value = p_iPageStartOffest;
                startoffset.Operator = Operator.greaterthanequalto;

                Filter endoffset = new Filter();
                endoffset.FieldName = "RecordItem_StartOffset";
                endoffset.Value = p_iPageEndOffest;
                endoffset.Operator = Operator.lesserthanequalto;

                Filter Recordtype = new Filter();
                Recordtype.FieldName = "RecordDataBase_Type";
                Recordtype.Value = p_DataBaseType;
                Recordtype.Operator = Operator.equalto;

                objFilter = new Filter[] { startoffset, endoffset, Recordtype };
                objDataSet = m_objStorageManager.GetRecords(m_objCommon.CurrentFileID, m_objCommon.CurrentCaseID, TableType.RecordsInfoProperty, null, objFilter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetRecordsInPage", ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// Get the page offset of unallocated region.
        /// </summary>
        /// <param name="p_iPageNo"></param>
        /// <param name="p_strFilePath"></param>
        /// <param name="p_objNodeType"></param>
        /// <returns></returns>
        internal PageInfo GetUnAllocatedOffsets(int p_iPageNo, String p_strFilePath, DatabaseTable.DatabaseTableTypes p_objNodeType)
        {
            PageInfo objPageInfo = null;
            try
            {
                objPageInfo = new PageInfo();
                // Converts by name from the table type to ReaderType; a name with no matching
                // member throws, and the fresh PageInfo created above is returned with only its
                // defaults.
                objPageInfo.m_PageType = (ReaderType)Enum.Parse(typeof(ReaderType), p_objNodeType.ToString());
                objPageInfo.m_iPageNo = p_iPageNo;
                // The reading manager fills and returns the page information for this page of the
                // file.
                objPageInfo = m_objReadingManager.GetPageInfo(objPageInfo, p_strFilePath);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetUnAllocatedOffsets", ex);
            }
            return objPageInfo;
        }

        /// <summary>
        /// Execute the query on key press.
        /// </summary>
        internal void ExecuteQueryOnKeyPressEvent()
        {
            try
            {
                // Only raises the event; the query itself is run by the subscriber.
                if (OnExecuteQueryOnKeyPress != null)
                {
                    this.OnExecuteQueryOnKeyPress();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ExecuteQueryOnKeyPressEvent", e);
            }
        }

        /// <summary>
        /// Get the stored entries between the specified offsets.
        /// </summary>
        /// <param name="p_iPageStartOffest"></param>
        /// <param name="p_iPageEndOffest"></param>
        /// <returns></returns>
        internal DataSet GetUnAllocatedOffsets(int p_iPageStartOffest, int p_iPageEndOffest)
        {
            Filter[] objFilter = null;
            Filter startoffset = new Filter();
            DataSet objDataSet = null;
            try
            {
                startoffset.Value = p_iPageStartOffest;
                startoffset.Operator = Operator.greaterthanequalto;

                Filter endoffset = new Filter();
                endoffset.Value = p_iPageEndOffest;
                endoffset.Operator = Operator.lesserthanequalto;
                // Both bounds are inclusive and joined with AND, and the query runs against the
                // current file and case.
                objFilter = new Filter[] { startoffset, endoffset };
                objDataSet = m_objStorageManager.GetRecords(m_objCommon.CurrentFileID, m_objCommon.CurrentCaseID, TableType.TableInfoProperty, null, objFilter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetUnAllocatedOffsets", ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// Get the specified records of an offset.
        /// </summary>
        /// <param name="p_iHexOffest"></param>
        /// <returns></returns>
        internal DataSet GetRecordsOfHexPosition(long p_iHexOffest)
        {
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            Filter startOffset = new Filter();
            try
            {
                colname = new string[] { "RecordItem_Object" };
                // Finds records that cover the offset: start at or below it and end at or above
                // it; offset 5000 matches a record spanning 4990 to 5010.
                startOffset.FieldName = "RecordItem_StartOffset";
                startOffset.Value = p_iHexOffest;
                startOffset.Operator = Operator.lesserthanequalto;

                Filter EndOffset = new Filter();
                EndOffset.FieldName = "RecordItem_EndOffset";
                EndOffset.Value = p_iHexOffest;
                EndOffset.Operator = Operator.greaterthanequalto;

                filter = new Filter[] { startOffset, EndOffset };
                // Reads stored offsets for the current file, unlike GetRecordOfHexPosition, which
                // searches the in-memory table.
                objDataSet = m_objStorageManager.GetRecords(m_objCommon.CurrentFileID, m_objCommon.CurrentCaseID, TableType.RecordsInfoProperty, colname, filter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetRecordsOfHexPosition", ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// Get the record of a page
        /// </summary>
        /// <param name="p_iPosition"></param>
        /// <returns></returns>
        internal Record GetRecordOfHexPosition(long p_iPosition)
        {
            Record objRecord = null;
            try
            {
                // Builds a DataTable filter such as RecordItem_StartOffset<=5000 and
                // RecordItem_EndOffset>=5000 against the in-memory offset table filled in the Hex
                // context.
                string filterString = "RecordItem_StartOffset<=" + p_iPosition + " and RecordItem_EndOffset>=" + p_iPosition;
                DataRow[] drArray = this.m_objRecordInfoPropertyTable.Select(filterString);
                // The first covering row wins; with no match, indexing the empty array throws, is
                // logged, and null is returned.
                DataRow drRecord = drArray[0];
                objRecord = (Record)drRecord["RecordItem_Object"];
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetRecordOfHexPosition", ex);
            }
            return objRecord;
        }

        /// <summary>
        /// Get the specified records
        /// </summary>
        /// <param name="p_strTableID"></param>
        /// <param name="p_objIDInfo"></param>
        /// <param name="p_objRecordType"></param>
        /// <returns></returns>
        internal DataSet GetSpecifiedRecords(string p_strTableID, IDInfo p_objIDInfo, RECORD_TYPE p_objRecordType)
        {
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            Filter objRecrodType = new Filter();
            Filter objTableID = new Filter();
            String strCaseid = p_objIDInfo.CaseID;
            String strFileid = p_objIDInfo.DataBaseID;
            try
            {
                colname = new string[] { "RecordItem_StartOffset", "RecordItem_EndOffset" };
                objRecrodType.FieldName = "RecordItem_Type";
                // The record type is compared by enum name, for example DELETED.
                objRecrodType.Value = p_objRecordType.ToString();
                objRecrodType.Operator = Operator.equalto;

                // An empty or null table ID drops the table filter, so matching records across all
                // tables of the file are returned.
                if (!String.IsNullOrEmpty(p_strTableID))
                {
                    objTableID.FieldName = "Table_ID";
                    objTableID.Value = p_strTableID;
                    objTableID.Operator = Operator.equalto;
                }
                if (!String.IsNullOrEmpty(p_strTableID))
                {
                    filter = new Filter[] { objRecrodType, objTableID };
                }
                else
                {
                    filter = new Filter[] { objRecrodType };
                }

                objDataSet = m_objStorageManager.GetRecords(strFileid, strCaseid, TableType.RecordsInfoProperty, colname, filter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetSpecifiedRecords", ex);
            }

            return objDataSet;
        }

        /// <summary>
        /// Get the secified records in the page.
        /// </summary>
        /// <param name="p_objRecordType"></param>
        /// <returns></returns>
        internal DataSet GetSpecifiedRecords(RECORD_TYPE p_objRecordType)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRecords = null;
            try
            {
                // Produces a filter such as RecordItem_Type='DELETED', matching the string form
                // stored by addRecordInfoProperty.
                string filterString = "RecordItem_Type='" + p_objRecordType + "'";
                DataRow[] drRecords = this.m_objRecordInfoPropertyTable.Select(filterString);
                // Clone copies only the schema, so the result has the same four columns but none
                // of the rows.
                objRecords = m_objRecordInfoPropertyTable.Clone();
                foreach (DataRow dr in drRecords)
                {
                    // ImportRow copies each matching row, so the returned table is independent of
                    // the live offset table.
                    objRecords.ImportRow(dr);
                }
                objDataSet.Tables.Add(objRecords);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetSpecifiedRecords()", ex);
            }

            return objDataSet;
        }

        /// <summary>
        /// Initialize the parameter for a given export type and dest path.
        /// </summary>
        /// <param name="p_StrDestFilePath">string,destiantion file path</param>
        /// <param name="p_ExportType">Enumerators.ExportType, exprot type.</param>
        internal void InitializeWriterObject(string p_StrDestFilePath, Enumerators.ExportType p_ExportType)
        {
            try
            {
                // Creates the backup first, then sets the writer parameters for the destination
                // and type.
                m_objWritingManager.CreateBackupFile(p_ExportType, p_StrDestFilePath);
                this.m_objWritingManager.InitializeParames(p_StrDestFilePath, p_ExportType);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "InitializeWriterObject", e);
            }
        }

        /// <summary>
        /// Initialize the parameter for a given export type and dest path.
        /// </summary>
        /// <param name="p_StrDestFilePath">string,destiantion file path</param>
        /// <param name="p_ExportType">Enumerators.ExportType, exprot type.</param>
        internal void InitializeWriterObject(string p_StrDestFilePath, Enumerators.ExportType p_ExportType, TableID p_objTableID)
        {
            try
            {
                // Same steps as the overload above, scoped to one table so that table can be
                // committed on its own.
                m_objWritingManager.CreateBackupFile(p_ExportType, p_StrDestFilePath, p_objTableID);
                this.m_objWritingManager.InitializeParames(p_StrDestFilePath, p_ExportType, p_objTableID);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "InitializeWriterObject", e);
            }
        }

        internal void ExportItem(string p_StrDestFilePath, Enumerators.ExportType p_ExportType, Record p_objRecord)
        {
            try
            {
                // Only the record is used; the destination path and type are already held by the
                // writer.
                this.SaveItem(p_objRecord, p_ExportType);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ExportItem", e);
            }
        }

        /// <summary>
        /// Commit the writer object once writing completed.
        /// </summary>
        internal bool CommitWriterObject()
        {
            bool blStatus = false;
            try
            {
                // Commits whatever the writer holds; false when the writer reports failure or the
                // call throws.
                blStatus = this.m_objWritingManager.CommitWriter();
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "CommitWriterObject", e);
            }
            return blStatus;
        }

        /// <summary>
        /// Commit the writer object once writing completed.
        /// </summary>
        internal bool CommitWriterObject(TableID p_objTableID)
        {
            bool blStatus = false;
            try
            {
                // Commits only the given table; the table-complete handler uses this path for each
                // table during an export.
                blStatus = this.m_objWritingManager.CommitWriter(p_objTableID);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "CommitWriterObject", ex);
            }
            return blStatus;
        }

        /// <summary>
        /// This method get the items that need to be saved.
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_ExportType"></param>
        /// <returns></returns>
        internal bool SaveItem(Record p_objRecord, Enumerators.ExportType p_ExportType)
        {
            bool blStatus = false;
            try
            {
                // The export type is not used here; the writer decides the format from its own
                // parameters.
                blStatus = m_objWritingManager.AddItem(p_objRecord);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "SaveItem", ex);
            }

            return blStatus;
        }

        /// <summary>
        /// This method gets the deleted records from the storage.
        /// </summary>
        /// <param name="p_strTableID"></param>
        /// <param name="p_strDBFileID"></param>
        /// <param name="p_DataBaseType"></param>
        /// <returns></returns>
        internal DataSet GetDeletedRecords(string p_strTableID, string p_strDBFileID, DatabaseTable.DatabaseTableTypes p_DataBaseType)
        {
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;

            try
            {
                // Three filters joined with AND: DELETED type, table ID and database type name,
                // read from the given file's storage under the current case.
                colname = new string[] { "RecordItem_Object" };

                Filter checkRecordType = new Filter();
                checkRecordType.FieldName = "RecordItem_Type";
                checkRecordType.Value = RECORD_TYPE.DELETED;
                checkRecordType.Operator = Operator.equalto;

                Filter checkTableId = new Filter();
                checkTableId.FieldName = "Table_ID";
                checkTableId.Value = p_strTableID;
                checkTableId.Operator = Operator.equalto;

                Filter checkDBType = new Filter();
                checkDBType.FieldName = "RecordDataBase_Type";
                checkDBType.Value = p_DataBaseType.ToString();
                checkDBType.Operator = Operator.equalto;

                filter = new Filter[] { checkRecordType, checkTableId, checkDBType };
                objDataSet = m_objStorageManager.GetRecords(p_strDBFileID, this.m_objCommon.CurrentCaseID, TableType.RecordsInfo, colname, filter, Logical_Operator.AND);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetDeletedRecords", ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// Get the deleted records.
        /// </summary>
        /// <param name="f_objTable"></param>
        /// <param name="f_strFilePath"></param>
        /// <returns></returns>
        internal DataSet GetDeletedRecords(DatabaseTable f_objTable, string f_strFilePath)
        {
            DataSet objDataSet = null;
            try
            {
                // Cleared first so the result holds only this table's deleted records; rows are
                // added through the Delete branch of the record handler, so m_RecordContext must
                // be Delete for any to be collected.
                m_objDeletedRecordTable.Clear();
                this.m_objReadingManager.GetDeletedRecords(f_objTable, f_strFilePath);
                objDataSet = new DataSet();
                // The copy holds the rows present when the reader call returns.
                DataTable objTable = m_objDeletedRecordTable.Copy();
                objDataSet.Tables.Add(objTable);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "GetDeletedRecords(DatabaseTable , string )", ex);
            }
            return objDataSet;
        }

        /// <summary>
        /// Reads the parameters passed to the background worker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ThreadParamsDeletedRecords objParams = (ThreadParamsDeletedRecords)e.Argument;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "objBackgroundWorker_DoWork", ex);
            }
        }

        /// <summary>
        /// Get the delected Record.
        /// </summary>
        /// <param name="f_objTable"></param>
        /// <param name="f_strFilePath"></param>
        /// <param name="objTableEntries"></param>
        /// <returns></returns>
        private DataSet GetDeletedRecordsSet(DatabaseTable f_objTable, string f_strFilePath, DataSet objTableEntries)
        {
            // Same steps as GetDeletedRecords(DatabaseTable, string) but without a catch, so
            // exceptions reach the caller; the passed dataset is replaced, not filled.
            m_objDeletedRecordTable.Clear();
            this.m_objReadingManager.GetDeletedRecords(f_objTable, f_strFilePath);
            objTableEntries = new DataSet();
            DataTable objTable = m_objDeletedRecordTable.Copy();
            objTableEntries.Tables.Add(objTable);
            return objTableEntries;
        }

        /// <summary>
        /// This method publish an event to set the dataset.
        /// </summary>
        /// <param name="p_objDataSet"></param>
        internal void SetDataSet(DataSet p_objDataSet)
        {
            try
            {
                if (this.OnUpdateDataSet != null)
                {
                    this.OnUpdateDataSet(p_objDataSet);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetDataSet", e);
            }
        }

        /// <summary>
        /// This method will publish event to update the tabuler view.
        /// </summary>
        /// <param name="p_objDataSet"></param>
        internal void setDataSetForTabulerView(DataSet p_objDataSet)
        {
            try
            {
                if (this.OnUpdateTabulerView != null)
                {
                    this.OnUpdateTabulerView(p_objDataSet);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "setDataSetForTabulerView", e);
            }
        }

        /// <summary>
        /// This method publish a event to set the current selection.
        /// </summary>
        /// <param name="p_strCurrentSelectedFileName">Current file name will remain same for different nodes of same file</param>
        /// <param name="p_strCurrentSelectedNode">Current Selected tree node</param>
        internal void SetCurrentSelection(String p_strCurrentSelectedFileName, String p_strCurrentSelectedNode)
        {
            try
            {
                if (this.OnUpdateTabSelection != null)
                {
                    this.OnUpdateTabSelection(p_strCurrentSelectedFileName, p_strCurrentSelectedNode);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetCurrentSelection", e);
            }
        }

        #region "Search Manager Events"

        /// <summary>
        /// This method publish a event for search tree on search found
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void m_objSearchManager_OnSearchDocument(object p_objRecord)
        {
            try
            {
                Dictionary<string, List<string>> dictSubKeywordAndType;
                List<string> strListColValues;
                // Expects at least three columns: the grouping key in column 0, the keyword in
                // column 1 and the hit value in column 2; fewer columns throw and are logged.
                Record objRecord = (Record)p_objRecord;

                // Example: hits (F1, alpha, a) then (F1, alpha, b) give F1 mapped to alpha mapped
                // to [a, b].
                if (m_dictFileSearchResult.TryGetValue(objRecord.m_ColumnList[0].m_strColumnValue, out dictSubKeywordAndType))
                {
                    // For a key already seen, the hit is merged only when the second column's name
                    // is the Keyword index property.
                    if (objRecord.m_ColumnList[1].m_strColumnName == CaseManager.SearchManager.IndexPropeties.Keyword.ToString())
                    {
                        if (dictSubKeywordAndType.TryGetValue(objRecord.m_ColumnList[1].m_strColumnValue, out strListColValues))
                        {
                            strListColValues.Add(objRecord.m_ColumnList[2].m_strColumnValue);
                        }
                        else
                        {
                            strListColValues = new List<string>();
                            strListColValues.Add(objRecord.m_ColumnList[2].m_strColumnValue);
                            dictSubKeywordAndType.Add(objRecord.m_ColumnList[1].m_strColumnValue, strListColValues);
                        }
                    }
                }
                else
                {
                    // The first hit for a new key is added whatever the second column's name is.
                    dictSubKeywordAndType = new Dictionary<string, List<string>>();
                    strListColValues = new List<string>();
                    strListColValues.Add(objRecord.m_ColumnList[2].m_strColumnValue);
                    dictSubKeywordAndType.Add(objRecord.m_ColumnList[1].m_strColumnValue, strListColValues);
                    m_dictFileSearchResult.Add(objRecord.m_ColumnList[0].m_strColumnValue, dictSubKeywordAndType);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "m_objSearchManager_OnSearchDocument", e);
            }
        }

        #endregion "Search Manager Events"

        /// <summary>
        /// This method will publish a event for the scan percentage
        /// </summary>
        /// <param name="p_obj"></param>
        private void objReadingManager_OnScanPercentage(object p_obj)
        {
            try
            {
                if (this.OnScanPercentage != null)
                {
                    this.OnScanPercentage(p_obj);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "objReadingManager_OnScanPercentage", e);
            }
        }

        /// <summary>
        /// This method will publish a event for the scanning completion.
        /// </summary>
        /// <param name="p_obj"></param>
        private void m_objReadingManager_OnScanComplete(object p_obj)
        {
            try
            {
                // Set before draining so processRecordsQueue stops as soon as the queue is empty
                // instead of sleeping and polling.
                m_IsScanCompleted = true;
                // Runs within this handler, so OnScanComplete is raised only after every queued
                // record is stored and the storage transaction has run.
                processRecordsQueue();

                if (IsIndexing)
                {
                    // Blocks until SetIndexingComplete is called; without that call, this handler
                    // never returns.
                    eventIndexingCompleted.WaitOne();
                    // The index is closed only after indexing signals completion, and IsIndexing
                    // is reset so the next scan opens a fresh writer.
                    m_objSearchManager.CloseIndex();
                    IsIndexing = false;
                }
                if (this.OnScanComplete != null)
                {
                    this.OnScanComplete(p_obj);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "m_objReadingManager_OnScanComplete", e);
            }
        }

        /// <summary>
        /// This method is invoked from the reading manager when a table is found
        /// </summary>
        /// <param name="p_objTable"></param>
        private void m_objReadingManager_OnTableFound(object p_objTable)
        {
            DatabaseTable objTable = (DatabaseTable)p_objTable;
            try
            {
                if (p_objTable != null)
                {
                    // Saving happens only when a view has subscribed to OnTableFound; with no
                    // subscriber the table is neither stored nor reported.
                    if (this.OnTableFound != null)
                    {
                        // Database table will saved to storage. Like DataTable saved to Dataset.
                        TableValue table = new TableValue();
                        table.m_Table_Name = objTable.m_strTableName;
                        table.m_TableID = objTable.m_ObjTableID.m_strTableID;
                        table.m_Table_Type = objTable.m_objTableType.ToString();
                        // The table object, its unallocated-space offsets and its data page list
                        // are stored as BinaryFormatter bytes.
                        table.m_Table_Object = GetByteFromObject(objTable);
                        TableInfoPropertyValue table_prop = new TableInfoPropertyValue();
                        table_prop.m_TableItemID = objTable.m_ObjTableID.m_strTableID;
                        table_prop.m_TableItem_Name = objTable.m_strTableName;
                        table_prop.UnAllocatedRegionOffsetList = GetByteFromObject(objTable.m_objUnallocatedSpaceOffsetList);
                        table_prop.m_Table_DataPageNoList = GetByteFromObject(objTable.DataPageNumberList);
                        // Convert.ToInt32 throws when a count exceeds Int32.MaxValue; the catch
                        // then skips both saves and the event.
                        table_prop.m_DeletedCount = Convert.ToInt32(objTable.m_uiNO_of_DeletedRecords);
                        table_prop.m_RecordCount = Convert.ToInt32(objTable.m_uiNo_of_TotalRecords);
                        table_prop.m_SecuredDeletedCount = Convert.ToInt32(objTable.m_uiNO_of_SecuredDelRecords);
                        table_prop.m_TableStartOffset = objTable.TableStartOffset;
                        table_prop.m_TableItem_Type = objTable.m_objTableType.ToString();
                        // Stored under the current file and case IDs, so AddDBReaderToStorage must
                        // have set CurrentFileID before the scan.
                        this.m_objStorageManager.Save(this.m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, TableType.TableInfo, table);
                        this.m_objStorageManager.Save(this.m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, TableType.TableInfoProperty, table_prop);
                        // Table Object will return to the presenter through this event.
                        this.OnTableFound(p_objTable);
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "m_objReadingManager_OnTableFound", e);
            }
        }

        /// <summary>
        /// This method is invoked from the reading manager when a record is found
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void m_objReadingManager_OnRecordFound(object p_objRecord)
        {
            try
            {
                // Only queues the record; it is stored later by processRecordsQueue.
                this.m_queForRecords.Enqueue(p_objRecord);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "m_objReadingManager_OnRecordFound", e);
            }
        }

        /// <summary>
        /// This method is storing the records in storage.
        /// </summary>
        private void processRecordsQueue()
        {
            bool blFlag = true;
            Dictionary<string, string> objDictionary = null;
            try
            {
                // Loops until the queue is empty and the scan is marked complete, taking one
                // record per pass.
                while (blFlag)
                {
                    if (this.m_queForRecords.Count > 0)
                    {
                        Record record = (Record)this.m_queForRecords.Dequeue();
                        if (record != null)
                        {
                            if (this.OnRecordFound != null)
                            {
                                this.OnRecordFound(record);
                            }

                            // The storage mode is parsed from its configured name for every
                            // record; a name with no matching enum member throws, and the outer
                            // catch ends the whole loop.
                            Enumerators.StorageMode objMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                            switch (objMode)
                            {
                                // ReaderBase and Dataset both save two rows per record: the
                                // serialized record in RecordsInfo and its offsets in
                                // RecordsInfoProperty.
                                case Enumerators.StorageMode.ReaderBase:
                                case Enumerators.StorageMode.Dataset:

                                    // Record values saved to Storage
                                    RecordInfoValue objSaveRecordValue = new RecordInfoValue();
                                    objSaveRecordValue.Record_ID = record.m_objRecordID.m_strRecordID;
                                    objSaveRecordValue.Table_ID = record.m_objRecordID.m_ObjTableID.m_strTableID;
                                    objSaveRecordValue.RecordItem_Object = GetByteFromObject(record);
                                    objSaveRecordValue.m_RecordItem_Type = record.m_RecordType.ToString();
                                    objSaveRecordValue.m_RecordDataBase_Type = record.m_objDatabaseRecordTypes.ToString();
                                    this.m_objStorageManager.Save(this.m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, TableType.RecordsInfo, objSaveRecordValue);
                                    RecordInfoPropertyValue recordProp = new RecordInfoPropertyValue();

                                    // Same end-offset rule as addRecordInfoProperty, so stored and
                                    // in-memory offsets agree.
                                    if (record.m_iRecordPayloadEndIndex != 0)
                                    {
                                        recordProp.Record_EndOffset = record.m_iRecordPayloadEndIndex;
                                    }
                                    else
                                    {
                                        recordProp.Record_EndOffset = record.m_iRecordEndOffset;
                                    }

                                    recordProp.Record_ID = record.m_objRecordID.m_strRecordID;
                                    recordProp.Record_StartOffset = record.m_iRecordStartOffset;
                                    recordProp.Record_Type = record.m_RecordType.ToString();
                                    recordProp.Table_ID = record.m_objRecordID.m_ObjTableID.m_strTableID;
                                    recordProp.Record_Object = GetByteFromObject(record);
                                    recordProp.Database_Type = record.m_objDatabaseRecordTypes.ToString();
                                    this.m_objStorageManager.Save(this.m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, TableType.RecordsInfoProperty, recordProp);
                                    break;

                                case Enumerators.StorageMode.DataBase:
                                    objDictionary = new Dictionary<string, string>();
                                    // Column names become dictionary keys; a repeated name makes
                                    // Add throw, the outer catch logs it, and the loop ends.
                                    for (int counter = 0; counter < record.m_ColumnList.Length; counter++)
                                    {
                                        String strColName = record.m_ColumnList[counter].m_strColumnName;
                                        String strValue = record.m_ColumnList[counter].m_strColumnValue;
                                        objDictionary.Add(strColName, strValue);
                                    }
                                    // This mode writes to a storage table named after the record's
                                    // source table, as a column-to-value map.
                                    this.m_objStorageManager.Save(this.m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, record.m_strTableName, objDictionary);
                                    break;
                            }
                        }
                    }

                    if (this.m_queForRecords.Count <= 0)
                    {
                        if (m_IsScanCompleted)
                        {
                            // The transaction runs once, after the last record, and only then is
                            // the storage-complete signal set.
                            this.m_objStorageManager.RunTransaction(this.m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID);
                            this.eventStorageCompleted.Set();
                            blFlag = false;
                        }
                        else
                        {
                            // Polls once a second while the queue is empty but the scan is not yet
                            // marked complete.
                            Thread.Sleep(1000);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "processRecordsQueue", e);
            }
        }

        /// <summary>
        /// This method gets the custodian list.
        /// </summary>
        /// <returns></returns>
        internal DataSet GetCustodianList()
        {
            DataSet objDataset = null;
            try
            {
                string[] strCols = new string[] { "Custodian_Id", "Custodain_Name" };
                Filter caseId = new Filter();
                caseId.FieldName = "CaseID";
                // The case filter repeats the case ID passed as the storage target, restricting
                // rows to the current case.
                caseId.Value = this.m_objCommon.CurrentCaseID;
                caseId.Operator = Operator.equalto;
                Filter[] filter = new Filter[] { caseId };
                objDataset = m_objStorageManager.GetRecords(null, this.m_objCommon.CurrentCaseID, TableType.CustodianInfo, strCols, filter, Logical_Operator.AND);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetCustodianList", e);
            }
            return objDataset;
        }

        /// <summary>
        /// This method invokes a event to set the custodians.
        /// </summary>
        /// <param name="p_strCustodianName"></param>
        internal void SetCustodianList(String p_strCustodianName)
        {
            try
            {
                if (this.OnUpdateCustodianList != null)
                {
                    this.OnUpdateCustodianList(p_strCustodianName);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetCustodianList", e);
            }
        }

        /// <summary>
        /// This method call the event to set the Reader.
        /// </summary>
        /// <param name="p_strFileName"></param>
        internal void SetReader(string p_strFileName)
        {
            try
            {
                if (this.OnStartReadingFile != null)
                {
                    this.OnStartReadingFile(p_strFileName);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetReader", e);
            }
        }

        /// <summary>
        /// This method will index the record object.
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strIndexingDir"></param>
        internal void IndexItem(Object p_objRecord, string p_strIndexingDir)
        {
            try
            {
                IndexParams objIndexItem = new IndexParams();
                // The cast throws when the argument is not a FileItems.Record; that is logged and
                // nothing is indexed.
                objIndexItem.m_objRecord = (FileItems.Record)p_objRecord;
                objIndexItem.m_strIndexPath = p_strIndexingDir;
                // Items are tagged with the current file ID, so it must point at the file being
                // scanned.
                objIndexItem.m_strFileId = this.m_objCommon.CurrentFileID;
                if (!Directory.Exists(p_strIndexingDir))
                {
                    Directory.CreateDirectory(p_strIndexingDir);
                }
                // The writer is opened on the first item of a scan; later items reuse it until the
                // scan-complete handler closes it.
                if (!IsIndexing)
                {
                    m_objSearchManager.InitializeIndexWriter(p_strIndexingDir);
                    IsIndexing = true;
                }
                m_objSearchManager.BuildIndex(objIndexItem);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "IndexItem", e);
            }
        }

        /// <summary>
        /// This method start searching of keyword.
        /// </summary>
        /// <param name="p_objSearchParams"></param>
        internal void Search(SearchParams p_objSearchParams)
        {
            try
            {
                // Results are not returned; they arrive through
                // m_objSearchManager_OnSearchDocument and fill m_dictFileSearchResult.
                m_objSearchManager.Search(p_objSearchParams);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "Search", e);
            }
        }

        /// <summary>
        /// This method will populate the search tree.
        /// </summary>
        /// <param name="p_strKeyword"></param>
        internal void SetSearchTree(String p_strKeyword)
        {
            try
            {
                if (this.OnUpdateSearchTree != null)
                {
                    this.OnUpdateSearchTree(m_dictFileSearchResult, p_strKeyword);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetSearchTree", e);
            }
        }

        /// <summary>
        /// This method return the database table object.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="p_TableId"></param>
        /// <returns></returns>
        internal DatabaseTable getTable(String key, string p_TableId)
        {
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            DatabaseTable objDatabaseTable = null;
            try
            {
                Filter objTableId = new Filter();
                objTableId.FieldName = "TableID";
                objTableId.Value = p_TableId;
                objTableId.Operator = Operator.equalto;

                colname = new string[] { "Table_Object" };
                filter = new Filter[] { objTableId };
                objDataSet = m_objStorageManager.GetRecords(key, m_objCommon.CurrentCaseID, TableType.TableInfo, colname, filter, Logical_Operator.OR);
                // Only the dataset is checked; an empty result makes the row access throw, which
                // is logged, and null is returned.
                if (objDataSet != null)
                {
                    DataRow dr = objDataSet.Tables[0].Rows[0];
                    // The first matching row's bytes are deserialized back into a DatabaseTable.
                    objDatabaseTable = (DatabaseTable)Manager.m_objManager.GetObjectFromByte((byte[])dr["Table_Object"]);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetTable", e);
            }
            return objDatabaseTable;
        }

        /// <summary>
        /// This method will get the selected table object from the tree.
        /// </summary>
        internal void GetSelectedTablesFormTree()
        {
            if (this.onGetSelectedTableFromTree != null)
            {
                this.onGetSelectedTableFromTree();
            }
        }

        /// <summary>
        /// This method will get the selected view object from the tree.
        /// </summary>
        internal void GetSelectedViewsFromTree()
        {
            if (this.onGetSelectedViewsFromTree != null)
            {
                this.onGetSelectedViewsFromTree();
            }
        }

        /// <summary>
        /// This method will return the record from the specified record id.
        /// </summary>
        /// <param name="p_recordList"></param>
        /// <param name="p_fileId"></param>
        /// <returns></returns>
        internal DataSet GetRecord(List<string> p_recordList, string p_fileId)
        {
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;

            try
            {
                Filter recordId = new Filter();
                recordId.FieldName = "RecordItem_ID";
                // One IN filter matches every record ID in the list at once.
                recordId.ListValue = p_recordList;
                recordId.Operator = Operator.IN;

                colname = new string[] { "RecordItem_Object" };
                filter = new Filter[] { recordId };
                GetReaderMD5(p_fileId);
                objDataSet = m_objStorageManager.GetRecords(p_fileId, this.m_objCommon.CurrentCaseID, TableType.RecordsInfo, colname, filter, Logical_Operator.OR);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetRecord", e);
            }

            return objDataSet;
        }

        /// <summary>
        /// This method get the source file id from reader table.
        /// </summary>
        /// <param name="p_fileId"></param>
        private string GetReaderMD5(string p_fileId)
        {
            string[] colname = null;
            Filter[] filter = null;
            DataSet objDataSet = null;
            String strReaderMD5 = String.Empty;
            try
            {
                Filter srcFileId = new Filter();
                srcFileId.FieldName = "SrcFileID";
                srcFileId.Value = p_fileId;
                srcFileId.Operator = Operator.equalto;

                colname = new string[] { "MD5Value" };
                filter = new Filter[] { srcFileId };
                objDataSet = m_objStorageManager.GetRecords(null, this.m_objCommon.CurrentCaseID, TableType.SourceFilesInfo, colname, filter, Logical_Operator.OR);
                // The first matching row supplies the hash; with no match the exception is logged
                // and an empty string is returned.
                DataRow dr = objDataSet.Tables[0].Rows[0];
                strReaderMD5 = (String)dr["MD5Value"];
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetReaderMD5", e);
            }
            return strReaderMD5;
        }

        /// <summary>
        /// This method will update the file id.
        /// </summary>
        /// <param name="p_srcFileId"></param>
        public void UpdateFileId(string p_srcFileId)
        {
            try
            {
                string[] strColName = new string[] { "SrcFileID" };
                string[] strColValue = new string[] { p_srcFileId };
                Filter md5 = new Filter();
                md5.FieldName = "MD5Value";
                // Writes the given source file ID onto the SourceFilesInfo row whose MD5Value
                // equals the current file ID.
                md5.Value = m_objCommon.CurrentFileID;
                md5.Operator = Operator.equalto;
                Filter[] filter = new Filter[] { md5 };

                this.m_objStorageManager.Update(m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, TableType.SourceFilesInfo, strColName, strColValue, filter, Logical_Operator.OR);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "UpdateFileId", e);
            }
        }

        /// <summary>
        /// This method set the file path in the dictonary.
        /// </summary>
        /// <param name="p_srcFileId"></param>
        /// <param name="p_strFilePath"></param>
        internal void AddSourceFileInfoInDict(string p_srcFileId, string p_strFilePath)
        {
            try
            {
                // An ID already present keeps its first path; later paths for that ID are ignored.
                if (!m_objSrcFileInfoDict.ContainsKey(p_srcFileId))
                {
                    m_objSrcFileInfoDict.Add(p_srcFileId, p_strFilePath);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "AddSourceFileInfoInDict", e);
            }
        }

        /// <summary>
        /// This method will clear the search results.
        /// </summary>
        internal void ClearSearchInfo()
        {
            try
            {
                if (m_dictFileSearchResult != null)
                {
                    // Clears the results and then asks the view to clear its search tree;
                    // ClearSearchView clears the same results but signals the preview instead.
                    m_dictFileSearchResult.Clear();
                }
                if (this.OnClearSearchTreeView != null)
                {
                    this.OnClearSearchTreeView();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ClearSearchInfo", e);
            }
        }

        /// <summary>
        /// Is blob datatype
        /// </summary>
        /// <param name="p_datatype"></param>
        /// <returns></returns>
        internal bool isBlobDataType(string p_datatype)
        {
            bool isBlob = false;
            try
            {
                // Any size suffix is dropped before matching, so VARBINARY(16) becomes VARBINARY
                // and returns true.
                if (p_datatype.Contains("("))
                {
                    string[] strarr = p_datatype.Split('(');
                    p_datatype = strarr[0];
                }

                // Matching is exact and case-sensitive, so blob returns false while BLOB returns
                // true; a null type throws inside the try and also gives false.
                switch (p_datatype)
                {
                    case "PHOTO":
                    case "PICTURE":
                    case "BINARY":
                    case "BLOB":
                    case "BLOB_TEXT":
                    case "GRAPHIC":
                    case "IMAGE":
                    case "VARBINARY":
                    case "RAW":
                        isBlob = true;
                        break;

                    default:
                        isBlob = false;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return isBlob;
        }

        /// <summary>
        /// This method will read the data of a file from startoffset to endoffset
        /// </summary>
        /// <param name="p_intStartOffset"></param>
        /// <param name="p_intNumBytes"></param>
        /// <param name="p_strFileName"></param>
        /// <returns></returns>
        internal byte[] readData(ulong p_intStartOffset, int p_intNumBytes, String p_strFileName)
        {
            LogClass.Instance.LogDebug("IN: Fun readData() ");
            FileStream objFileStream = null;
            BinaryReader objBinaryReader = null;
            byte[] objByteData = null;
            try
            {
                // ReadWrite sharing lets the file be opened while another process holds it open
                // for writing.
                objFileStream = new FileStream(p_strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                objBinaryReader = new BinaryReader(objFileStream);
                // The unsigned offset is cast to long for Position; the file must be at least that
                // long for any bytes to come back.
                objFileStream.Position = (long)p_intStartOffset;
                // ReadBytes returns fewer bytes near the end of the file: with a 1000-byte file,
                // start 990 and count 16 yield 10 bytes.
                objByteData = objBinaryReader.ReadBytes(p_intNumBytes);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "readData()", e);
            }
            finally
            {
                // Both reader and stream are closed whether or not the read succeeded; on failure
                // null is returned.
                if (objBinaryReader != null)
                {
                    objBinaryReader.Close();
                }
                if (objFileStream != null)
                {
                    objFileStream.Close();
                }
            }
            return objByteData;
        }

        /// <summary>
        /// This method will clear the search view.
        /// </summary>
        internal void ClearSearchView()
        {
            try
            {
                if (m_dictFileSearchResult != null)
                {
                    m_dictFileSearchResult.Clear();
                }
                if (this.OnClearSearchPreview != null)
                {
                    this.OnClearSearchPreview();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ClearSearchView", e);
            }
        }

        /// <summary>
        /// This method has event will clear the tabluer view.
        /// </summary>
        internal void ClearTabulerview()
        {
            if (this.OnClearTabulerView != null)
            {
                this.OnClearTabulerView();
            }
        }

        /// <summary>
        /// Get all the cases from the storage.
        /// </summary>
        /// <returns></returns>
        internal DataSet GetAllCases()
        {
            DataSet objDataSet = null;
            try
            {
                // No file ID, case ID, columns or filters, so every case row is returned.
                objDataSet = this.m_objStorageManager.GetRecords(null, null, TableType.CaseInfo, null, null, Logical_Operator.AND);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetAllCases", e);
            }
            return objDataSet;
        }

        /// <summary>
        /// Get all the files for the case.
        /// </summary>
        /// <returns></returns>
        internal DataSet GetAllFilesForCase(string p_strCaseId)
        {
            DataSet objDataSet = null;
            try
            {
                // Selecting a case's files also makes it the current case for later calls.
                this.m_objCommon.CurrentCaseID = p_strCaseId;
                string[] strCols = new string[] { "SrcFileID", "SrcFileName", "ScanStatus", "FileSize", "MD5Value", "SrcFilePath", "SourceFileDBPath" };
                objDataSet = this.m_objStorageManager.GetRecords(null, p_strCaseId, TableType.SourceFilesInfo, strCols, null, Logical_Operator.AND);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetAllFilesForCase", e);
            }
            return objDataSet;
        }

        /// <summary>
        /// Check the file is exist in the storage or not.
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        internal bool CheckScanFileExistOrNot(string p_strFilePath)
        {
            bool blflag = false;
            try
            {
                // Checks files open in this session first and asks the reading manager only when
                // none has this path.
                blflag = m_objSrcFileInfoDict.ContainsValue(p_strFilePath);
                if (!blflag)
                {
                    blflag = m_objReadingManager.CheckScanFileExist(p_strFilePath);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "CheckScanFileExistOrNot", e);
            }
            return blflag;
        }

        /// <summary>
        /// Check the file in the storage.
        /// </summary>
        /// <param name="f_strTextFileName"></param>
        /// <returns></returns>
        internal bool CheckFileInStorage(string f_strTextFileName)
        {
            bool blFileExists = false;
            DataSet objSrcFileInfo = null;
            try
            {
                // The ID is the MD5 of the path text, matching how AddDBReaderToStorage built it.
                string CurrentFileId = this.m_objHashCalulator.ComputeMD5HashForString(f_strTextFileName);
                string[] strCols = new string[] { "SrcFileName" };
                Filter filter = new Filter() { FieldName = "MD5Value", Value = CurrentFileId, Operator = Operator.equalto };
                Filter[] objfilters = new Filter[] { filter };
                objSrcFileInfo = this.m_objStorageManager.GetRecords(null, this.m_objCommon.CurrentCaseID, TableType.SourceFilesInfo, strCols, objfilters, Logical_Operator.AND);
                // True only for exactly one matching row; zero rows or duplicates give false.
                if (objSrcFileInfo.Tables[0].Rows.Count == 1)
                {
                    blFileExists = true;
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "CheckFileInStorage", e);
            }
            return blFileExists;
        }

        /// <summary>
        /// Delete the specified file from the storage.
        /// </summary>
        /// <param name="p_strFilePath"></param>
        internal void DeleteFileFromStorage(string p_strFilePath)
        {
            try
            {
                // The file ID is derived from the path the same way AddDBReaderToStorage does.
                string strFileID = m_objHashCalulator.ComputeMD5HashForString(p_strFilePath);
                Filter fileID = new Filter() { FieldName = "MD5Value", Value = strFileID, Operator = Operator.equalto };
                Filter[] objfilters = new Filter[] { fileID };
                // Delete the record info from the recordsinfo table.
                m_objStorageManager.DeleteRecords(strFileID, this.m_objCommon.CurrentCaseID, TableType.RecordsInfo, null, Logical_Operator.OR);
                // Record rows are deleted first, then table rows, then the source file row, so
                // nothing is left pointing at a removed file entry.
                m_objStorageManager.DeleteRecords(strFileID, this.m_objCommon.CurrentCaseID, TableType.RecordsInfoProperty, null, Logical_Operator.OR);

                // Delete the table object from the db.
                m_objStorageManager.DeleteRecords(strFileID, this.m_objCommon.CurrentCaseID, TableType.TableInfo, null, Logical_Operator.OR);
                m_objStorageManager.DeleteRecords(strFileID, this.m_objCommon.CurrentCaseID, TableType.TableInfoProperty, null, Logical_Operator.OR);

                // Delete the sourcefile record from the db.
                m_objStorageManager.DeleteRecords(null, this.m_objCommon.CurrentCaseID, TableType.SourceFilesInfo, objfilters, Logical_Operator.OR);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "DeleteFileFromStorage", e);
            }
        }

        /// <summary>
        /// This method publish event for tables found when file loaded from storage.
        /// </summary>
        /// <param name="objTableDataSet"></param>
        internal void SetTableObjDataSet(DataSet objTableDataSet)
        {
            try
            {
                // Walks every table in the dataset and deserializes each stored table object.
                foreach (DataTable dataTable in objTableDataSet.Tables)
                {
                    foreach (DataRow tableRow in dataTable.Rows)
                    {
                        // Relies on the static instance having been created through Instance.
                        DatabaseTable objTable = (DatabaseTable)Manager.m_objManager.GetObjectFromByte((byte[])tableRow["Table_Object"]);
                        if (this.OnTableFound != null)
                        {
                            // Tables loaded from storage are only reported, not saved again as in
                            // the scan path.
                            this.OnTableFound(objTable);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetTableObjDataSet", e);
            }
        }

        /// <summary>
        /// This method set the dataset of the current selected file.
        /// </summary>
        /// <param name="p_objFileInfo"></param>
        /// <param name="p_CurrentFileMDF"></param>
        internal void SetCurrentFilePath(FilePropertyInfo p_objFileInfo, string p_CurrentFileMDF)
        {
            try
            {
                // The file ID is set first so later storage calls target this file.
                m_objCommon.CurrentFileID = p_CurrentFileMDF;
                if (this.OnCurrentReadingFile != null)
                {
                    this.OnCurrentReadingFile(p_objFileInfo.m_strFilePath);
                }
                DataSet objDataSet = GetDataBaseInfoObject(p_objFileInfo.m_strFileID);

                // The property view is updated only when the scan-status lookup returned a
                // dataset.
                if (this.onUpdateFilePropertyInfo != null && objDataSet != null)
                {
                    this.onUpdateFilePropertyInfo(objDataSet, p_objFileInfo.m_strFilePath);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetCurrentFilePath", e);
            }
        }

        /// <summary>
        /// This method is used to get next unique file name.
        /// </summary>
        /// <param name="f_strSrcFilepath"></param>
        /// <returns></returns>
        internal string getNewFileSequence(string f_strSrcFilepath)
        {
            int index = 1;
            string strSrcDirpath = Path.GetDirectoryName(f_strSrcFilepath);
            string strDestFilepath = f_strSrcFilepath;
            string strSrcFileNameWOext = Path.GetFileName(f_strSrcFilepath);
            string strFileExt = Path.GetExtension(f_strSrcFilepath);
            try
            {
                // Example: when C:\out\a.txt exists, it tries C:\out\a(1).txt, then
                // C:\out\a(2).txt, until a name is free.
                while (File.Exists(strDestFilepath))
                {
                    // Each attempt starts again from the original name, so suffixes never pile up
                    // like a(1)(2).
                    strDestFilepath = Path.GetFileNameWithoutExtension(f_strSrcFilepath);
                    strDestFilepath += "(" + index + ")";
                    strDestFilepath = strSrcDirpath + "\\" + strDestFilepath + strFileExt;
                    index++;
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "getNewFileSequence", e);
            }
            finally
            {
                f_strSrcFilepath = null;
                strFileExt = null;
            }
            return strDestFilepath;
        }

        /// <summary>
        /// This method is used to get next unique folder name.
        /// </summary>
        /// <param name="f_strSrcFilepath"></param>
        /// <returns></returns>
        internal string getNewDirectorySequence(string f_strSrcFilepath)
        {
            int index = 1;
            string strSrcDirpath = Path.GetDirectoryName(f_strSrcFilepath);
            string strDestFilepath = f_strSrcFilepath;
            string strSrcFileNameWOext = Path.GetFileName(f_strSrcFilepath);
            string strFileExt = Path.GetExtension(f_strSrcFilepath);

            try
            {
                // Example: when C:\out\Export exists, it tries C:\out\Export(1), then
                // C:\out\Export(2), until no such folder exists.
                while (Directory.Exists(strDestFilepath))
                {
                    strDestFilepath = Path.GetFileNameWithoutExtension(f_strSrcFilepath);
                    strDestFilepath += "(" + index + ")";
                    strDestFilepath = strSrcDirpath + "\\" + strDestFilepath;
                    index++;
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "getNewDirectorySequence", e);
            }
            finally
            {
                f_strSrcFilepath = null;
            }
            return strDestFilepath;
        }

        /// <summary>
        /// Method to get the database path of specified file id and case id.
        /// </summary>
        /// <param name="p_strCaseId">Current Case Id</param>
        /// <returns>data type dataset returns the table path</returns>
        internal String getDataBaseFilePath(String p_strCaseId, string CurrentFileMDF)
        {
            DataSet objDataSet = null;
            String strDBFilePath = String.Empty;
            try
            {
                // Also makes this case current for later calls.
                this.m_objCommon.CurrentCaseID = p_strCaseId;
                string[] strCols = new string[] { "SourceFileDBPath" };
                Filter MD5Name = new Filter("MD5Value", CurrentFileMDF);
                Filter[] objfilters = new Filter[] { MD5Name };
                objDataSet = this.m_objStorageManager.GetRecords(null, p_strCaseId, TableType.SourceFilesInfo, strCols, objfilters, Logical_Operator.AND);
                if (objDataSet != null)
                {
                    // Only the first matching row's database path is used; with no match the
                    // exception is logged and an empty string is returned.
                    DataRow dr = objDataSet.Tables[0].Rows[0];
                    strDBFilePath = (String)dr["SourceFileDBPath"];
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "getDataBaseFilePath", e);
            }
            return strDBFilePath;
        }

        /// <summary>
        /// This method will invoke a event for a selected trigger from the tree nodes.
        /// </summary>
        internal void GetSelectedTriggersFromTree()
        {
            if (this.onGetSelectedTriggerFromTree != null)
            {
                this.onGetSelectedTriggerFromTree();
            }
        }

        /// <summary>
        /// This method will invoke a event for a selected table from search tree.
        /// </summary>
        internal void GetSelectedTablesFromSearchTree()
        {
            if (this.onGetSelectedTableFromSearchTree != null)
            {
                this.onGetSelectedTableFromSearchTree();
            }
        }

        /// <summary>
        /// This method will call a event to show the tab control.
        /// </summary>
        /// <param name="p_tabNames"></param>
        internal void ShowTabControls(Enumerators.TabNames p_tabNames)
        {
            if (this.OnSelectTabControl != null)
            {
                this.OnSelectTabControl(p_tabNames);
            }
        }

        /// <summary>
        /// This method publish event to update the progress of export process.
        /// </summary>
        /// <param name="p_exportParams"></param>
        internal void UpdateExportProgress(ExportParams p_exportParams)
        {
            if (this.OnExportPercentage != null)
            {
                this.OnExportPercentage(p_exportParams);
            }
        }

        /// <summary>
        /// This method publish event to export complete.
        /// </summary>
        internal void exportCompleted()
        {
            if (this.OnExportCompleted != null)
            {
                this.OnExportCompleted();
            }
        }

        internal void SetIndexingComplete()
        {
            try
            {
                // Releases the scan-complete handler, which blocks on this signal while indexing
                // is active.
                eventIndexingCompleted.Set();
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetIndexingComplete", e);
            }
        }

        internal void EmptyDataSet(string p_strFileId)
        {
            try
            {
                // Passes the request straight to storage for the given file ID.
                this.m_objStorageManager.EmptyDataSet(p_strFileId);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "EmptyDataSet", e);
            }
        }

        /// <summary>
        /// This method will update the updated object to storage.
        /// </summary>
        /// <param name="f_objTable"></param>
        internal void updateTableObject(DatabaseTable f_objTable)
        {
            try
            {
                string[] strColName = new string[] { "Table_Object" };
                // The updated table object is serialized and written over the stored one for its
                // ID and type.
                byte[] objColValue = GetByteFromObject(f_objTable);
                Filter fitlertableID = new Filter();
                fitlertableID.FieldName = "TableID";
                fitlertableID.Value = f_objTable.m_ObjTableID.m_strTableID;
                fitlertableID.Operator = Operator.equalto;
                Filter fitlertype = new Filter();
                fitlertype.FieldName = "Table_Type";
                fitlertype.Value = f_objTable.m_objTableType;
                fitlertype.Operator = Operator.equalto;
                // ID and type filters are joined with AND, so only the row of this exact table is
                // updated.
                Filter[] fitlers = new Filter[] { fitlertableID, fitlertype };

                this.m_objStorageManager.UpdateTableObject(m_objCommon.CurrentFileID, this.m_objCommon.CurrentCaseID, TableType.TableInfo, strColName, objColValue, fitlers, Logical_Operator.AND);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "updateTableObject", e);
            }
        }

        /// <summary>
        /// This method will invoke the event to clear the hex view.
        /// </summary>
        internal void ClearHexView()
        {
            if (this.OnClearHexData != null)
            {
                this.OnClearHexData();
            }
        }

        /// <summary>
        /// This method will call the event to clear the record view.
        /// </summary>
        internal void ClearRecordView()
        {
            if (this.OnClearRecordView != null)
            {
                this.OnClearRecordView();
            }
        }

        /// <summary>
        /// This method gets all the records of a table.
        /// </summary>
        /// <param name="databaseTable"></param>
        /// <param name="p_strFilePath"></param>
        internal void GetRecords(DatabaseTable databaseTable, string p_strFilePath)
        {
            // Order matters: the old grid rows and columns are removed before the new table's
            // columns are built and records start arriving.
            m_objRecordsDataSet.Tables.Clear();
            if (m_objRecordDataTable.Rows != null)
                m_objRecordDataTable.Rows.Clear();
            if (m_objRecordDataTable != null)
                m_objRecordDataTable.Clear();
            if (m_objRecordDataTable.Columns != null)
                m_objRecordDataTable.Columns.Clear();

            // Only the Tabuler context rebuilds and publishes the grid; in other contexts the read
            // still runs and records go to their own branch.
            if (m_RecordContext == Enumerators.RecordContext.Tabuler)
            {
                // New rows start unchecked for each newly loaded table.
                m_bCheckBoxStatus = false;
                addColumnsInDataTable(ref m_objRecordDataTable, databaseTable.ColumnList);
                m_objRecordsDataSet.Tables.Add(m_objRecordDataTable);
                if (this.OnAssignDataTableToDS != null)
                {
                    this.OnAssignDataTableToDS(m_objRecordDataTable);
                }
            }
            // Records then come back through the record handler and, in the Tabuler context, are
            // added by CreateDataTable.
            this.m_objReadingManager.ReadTableRecords(databaseTable, p_strFilePath);
        }

        /// <summary>
        /// This functon readsall records for export in table wise manner.
        /// </summary>
        /// <param name="objDatabaseTable"></param>
        /// <param name="p_strFilePath"></param>
        /// <param name="RecordType"></param>
        internal void GetRecordsForExport(DatabaseTable objDatabaseTable, string p_strFilePath, RECORD_TYPE RecordType)
        {
            // Export and Tabuler contexts both start the same global export read; any other
            // context does nothing.
            switch (m_RecordContext)
            {
                case Enumerators.RecordContext.Export:
                    m_objReadingManager.GetRecordsForGlobalExport(objDatabaseTable, p_strFilePath, RecordType);
                    break;
                case Enumerators.RecordContext.Tabuler:
                    m_objReadingManager.GetRecordsForGlobalExport(objDatabaseTable, p_strFilePath, RecordType);
                    break;
            }
        }

        /// <summary>
        /// This method remove the sqlitetablereader from the dictonary.
        /// </summary>
        /// <param name="p_strFilePath"></param>
        internal void removeReader(string p_strFilePath)
        {
            List<String> lsFileId = new List<string>();
            try
            {
                // The reader for this path is released first, then every session ID mapped to the
                // path is removed.
                this.m_objReadingManager.RemoveReaderObject(p_strFilePath);
                //remove the File from the SourceFileInfo Dictionary
                if (m_objSrcFileInfoDict.ContainsValue(p_strFilePath))
                {
                    // Matching keys are collected first because removing entries while enumerating
                    // a Dictionary throws InvalidOperationException.
                    foreach (KeyValuePair<string, string> pair in m_objSrcFileInfoDict)
                    {
                        if (pair.Value == p_strFilePath)
                        {
                            lsFileId.Add(pair.Key);
                        }
                    }
                }
                foreach (string id in lsFileId)
                {
                    m_objSrcFileInfoDict.Remove(id);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "removeReader", e);
            }
        }

        /// <summary>
        /// This method gets the next page of the query.
        /// </summary>
        /// <param name="p_strDbPath"></param>
        /// <param name="p_strQuery"></param>
        /// <returns></returns>
        internal DataTable GetNextPageQueryResult(string p_strDbPath, string p_strQuery)
        {
            DataTable objResult = null;
            DataSet objRecordSet = null;
            try
            {
                // Only the first table of the returned dataset is used; a null dataset makes the
                // access throw, which is logged, and null is returned.
                objRecordSet = m_objStorageManager.GetNextPageRecords(p_strDbPath, p_strQuery);
                objResult = objRecordSet.Tables[0];
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetNextPageQueryResult", e);
            }

            return objResult;
        }

        /// <summary>
        /// This method gets the previous page of the query.
        /// </summary>
        /// <param name="p_strDbPath"></param>
        /// <param name="p_strQuery"></param>
        /// <returns></returns>
        internal DataTable GetPrevPageQueryResult(string p_strDbPath, string p_strQuery)
        {
            DataTable objResult = null;
            DataSet objRecordSet = null;
            try
            {
                objRecordSet = m_objStorageManager.GetPrevPageRecords(p_strDbPath, p_strQuery);
                objResult = objRecordSet.Tables[0];
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetPrevPageQueryResult", e);
            }

            return objResult;
        }

        /// <summary>
        /// This method gets the query results from the storage.
        /// </summary>
        /// <param name="p_strDbPath"></param>
        /// <param name="p_strQuery"></param>
        /// <returns></returns>
        internal DataTable GetQueryResult(string p_strDbPath, string p_strQuery, out string p_strErrorMsg)
        {
            DataTable objResult = null;
            DataSet objRecordSet = null;
            string strError = string.Empty;
            try
            {
                // The storage error text is returned through the out parameter even when the table
                // could not be read.
                objRecordSet = m_objStorageManager.GetRecords(p_strDbPath, p_strQuery, out strError);
                objResult = objRecordSet.Tables[0];
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetQueryResult", e);
            }
            p_strErrorMsg = strError;
            return objResult;
        }

        /// <summary>
        /// This method close all the delta tabs showing records.
        /// </summary>
        internal void CloseQueryTabs()
        {
            if (this.OnClearQueryTabs != null)
            {
                this.OnClearQueryTabs();
            }
        }

        /// <summary>
        /// This method will return a single entry return val
        /// </summary>
        /// <param name="p_strDbPath"></param>
        /// <param name="p_strQuery"></param>
        /// <returns></returns>
        internal byte[] GetSingleEntryResult(string p_strDbPath, string p_strQuery)
        {
            byte[] objResult = null;
            try
            {
                objResult = m_objStorageManager.GetSingleEntry(p_strDbPath, p_strQuery);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetSingleEntryResult", e);
            }

            return objResult;
        }

        /// <summary>
        /// This method will reads all the records in the specified page no.
        /// </summary>
        /// <param name="p_databaseTable"></param>
        /// <param name="p_strFilePath"></param>
        /// <param name="p_FirstTablePageNo"></param>
        /// <returns></returns>
        internal DataTable GetRecordsFromPage(DatabaseTable p_databaseTable, string p_strFilePath, int p_FirstTablePageNo)
        {
            DataTable objRecords = null;
            try
            {
                // The offset table is cleared first so it holds only records from this page, which
                // arrive through the Hex branch of the record handler.
                m_objRecordInfoPropertyTable.Clear();
                if (p_databaseTable != null)
                {
                    this.m_objReadingManager.GetRecordsFromPage(p_databaseTable, p_strFilePath, p_FirstTablePageNo);
                    // Returns the live offset table, not a copy, so a later clear or read changes
                    // it.
                    objRecords = m_objRecordInfoPropertyTable;
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "GetRecordsFromPage", e);
            }

            return objRecords;
        }

        /// <summary>
        /// This method returns the table object of the specified page no.
        /// </summary>
        /// <param name="P_pageNo"></param>
        /// <param name="P_TablesList"></param>
        /// <returns></returns>
        internal DatabaseTable getTableObjectFromPageNo(int P_pageNo, DataSet P_TablesList)
        {
            DatabaseTable objFoundTable = null;
            try
            {
                // Tables are checked in row order and the first whose data page list contains the
                // page wins; for example, page 7 in tables with pages [2, 7] and [7, 9] returns
                // the first table.
                foreach (DataRow tableRow in P_TablesList.Tables[0].Rows)
                {
                    DatabaseTable objTable = (DatabaseTable)Manager.m_objManager.GetObjectFromByte((byte[])tableRow["Table_Object"]);
                    foreach (int PageNo in objTable.DataPageNumberList)
                    {
                        if (PageNo == P_pageNo)
                        {
                            objFoundTable = objTable;
                            return objFoundTable;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "getTableObjectFromPageNo", e);
            }
            return objFoundTable;
        }

        /// <summary>
        /// This method sets the flag of the on demand or complete scan.
        /// </summary>
        /// <param name="p_MediaFlag"></param>
        internal void setMediaFlag(bool p_MediaFlag)
        {
            this.IsOnlyMediaFlag = p_MediaFlag;
        }

        /// <summary>
        /// This method stop the process of any loading of table or scan
        /// </summary>
        internal void StopProcess()
        {
            try
            {
                // The reader is stopped before the view is told to stop loading.
                this.m_objReadingManager.StopProcess();
                if (this.OnStopTableLoading != null)
                {
                    this.OnStopTableLoading();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("Manager", "StopProcess", ex);
            }
        }

        /// <summary>
        /// This method will invoke a event for table node selection.
        /// </summary>
        internal void SetTableNodeSelected()
        {
            try
            {
                if (this.OnTabularTabSelected != null)
                {
                    this.OnTabularTabSelected();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetTableNodeSelected", e);
            }
        }

        /// <summary>
        /// This method check the current process is scanning a table or record.
        /// </summary>
        /// <returns></returns>
        internal bool CheckTableRecordsProcessing()
        {
            bool blStatus = false;
            try
            {
                blStatus = this.m_objReadingManager.CheckTableRecordsScanning();
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "CheckTableRecordsProcessing", e);
            }

            return blStatus;
        }

        /// <summary>
        /// This method will invoke a event to set status of export procrss cancel.
        /// </summary>
        internal void ExportCanceled()
        {
            try
            {
                // Views are told first; the reader is stopped only when its current task is an
                // export.
                if (this.OnExportProcessCancel != null)
                {
                    this.OnExportProcessCancel();
                }
                if (m_objReadingManager.m_currentTaskContext.Equals(Enumerators.RecordContext.Export))
                {
                    m_objReadingManager.StopProcess();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "ExportCanceled", e);
            }
        }

        /// <summary>
        /// Checkbox Status to updatefunctionality in tabuler view
        /// </summary>
        /// <param name="p_bCheckboxStatus"></param>
        internal void SetCheckBoxStatus(bool p_bCheckboxStatus)
        {
            try
            {
                // Takes effect for rows created after this call; existing rows are changed through
                // UpdateDataTable.
                m_bCheckBoxStatus = p_bCheckboxStatus;
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("Manager", "SetCheckBoxStatus", e);
            }
        }

        /// <summary>
        /// This method invoke a event to set visibility true/false in tabuler control.
        /// </summary>
        /// <param name="p_flag"></param>
        internal void SetVisibleTabuler(bool p_flag)
        {
            if (this.OnSetTabulerVisibility != null)
            {
                this.OnSetTabulerVisibility(p_flag);
            }
        }

        /// <summary>
        /// This method publish a event to show or hide the hex control.
        /// </summary>
        /// <param name="p_flag"></param>
        internal void SetVisibleHex(bool p_flag)
        {
            if (this.OnSetHexVisibility != null)
            {
                this.OnSetHexVisibility(p_flag);
            }
        }

        /// <summary>
        /// This method gets the records property table.
        /// </summary>
        /// <returns></returns>
        internal DataTable GetRecordInfoTable()
        {
            // Returns the live table, not a copy.
            return m_objRecordInfoPropertyTable;
        }

        /// <summary>
        /// This method remove the info of the tab from the err view
        /// </summary>
        /// <param name="p_Id"></param>
        internal void removeStatusInfo(string p_Id)
        {
            if (this.eClearStatusInfo != null)
            {
                this.eClearStatusInfo(p_Id);
            }
        }

        internal void ClearRecordInfoPropertyTable()
        {
            // Empties the offset table that hex lookups and GetRecordsFromPage depend on, until
            // the next Hex-context read refills it.
            m_objRecordInfoPropertyTable.Clear();
        }

        #endregion Handle Storage Events

        #endregion "Methods"
    }
}
