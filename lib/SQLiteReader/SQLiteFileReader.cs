/*
 * Exposes the page-level SQLite reader to the host through two interfaces. Scan finds the tables
 * of the file and journal and raises events for them, GetTableRecord streams the records of one
 * table, and getPageInfo reports the free gap of one page. Each call opens a new PageStore from
 * the stored paths and disposes it before returning, so only the file path, the journal path and
 * the file ID persist between calls. FindTables reads sqlite_master and CreateTable builds each
 * table from a b-tree walk, while TableRecordReader reads the records and polls m_blStop through a
 * lambda, letting StopScan end work from another thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using FileItems;
using Forensic.FileCommon;
using Forensic.FileReader;
using IDatabaseFile;

namespace SQLiteReader
{
    /// <summary>
    /// Reads a SQLite database file, and its rollback journal, byte by byte: the tables of the schema, their
    /// live records, and the deleted records left in free space. No SQL engine opens the file.
    /// </summary>
    public class SQLiteFileReader : IDatabaseReader, ISysFileReader
    {
        #region Member Variables
        /// <summary>
        /// sqlite_master has no stored schema of its own, so this text lets the same record reader
        /// read it; FindTables depends on this column order.
        /// </summary>
        private const string MASTER_SCHEMA = "CREATE TABLE sqlite_master(type text, name text, tbl_name text, rootpage integer, sql text)";

        private string m_strFilePath;
        /// <summary>
        /// Set only by Scan; before any Scan it is empty, so GetTableRecord and getPageInfo see no
        /// journal.
        /// </summary>
        private string m_strJournalFilePath;
        private readonly EncodingTypes m_objEncoding;
        private readonly FileID m_objFileID;
        /// <summary>
        /// Volatile because StopScan may set it from another thread while a read polls it; Scan and
        /// GetTableRecord clear it on entry, so a stop given before a call is lost.
        /// </summary>
        private volatile bool m_blStop;
        #endregion

        #region Events
        public event ReaderEventHandler eGetTable;
        public event ReaderEventHandler eRecordFound;
        public event ReaderEventHandler eTableComplete;
        public event ReaderEventHandler eScanCompleted;
        public event ReaderEventHandler eScanProgress;
        #endregion

        #region Constructor
        public SQLiteFileReader(CreateDatabaseParams p_objCreateParams, string p_strReaderName)
        {
            m_strFilePath = p_objCreateParams.m_strSourcePath;
            m_strJournalFilePath = string.Empty;
            m_objEncoding = p_objCreateParams.m_strEncoding;
            m_objFileID = new FileID();
            // A new GUID for each reader instance; every table ID this reader builds starts with
            // it.
            m_objFileID.m_strFileID = Guid.NewGuid().ToString();
            m_objFileID.m_strReaderID = p_strReaderName;
        }
        #endregion

        #region ISysFileReader
        /// <summary>
        /// Finds the tables of the file and of its journal, raising eGetTable for each (with its pages and record
        /// counts) and eScanProgress, then eScanCompleted with the file's properties. A file that is neither a
        /// SQLite database nor a rollback journal throws InvalidDataException, and no event is raised.
        /// </summary>
        public void Scan(ScanParams p_objScanParams)
        {
            m_blStop = false;
            if (!string.IsNullOrEmpty(p_objScanParams.m_strFilePath))
            {
                // An empty path keeps the one given to the constructor.
                m_strFilePath = p_objScanParams.m_strFilePath;
            }
            // Null becomes empty, which PageStore reads as no journal.
            m_strJournalFilePath = p_objScanParams.m_strAssociateFilePath ?? string.Empty;
            using (PageStore objStore = OpenStore())
            {
                List<DatabaseTable> lstTables = new List<DatabaseTable>();
                // A bare journal has no database tables of its own; its tables come only from the
                // journal branch.
                if (!objStore.m_blJournalOnly)
                {
                    lstTables.AddRange(FindTables(objStore, DatabaseTable.DatabaseTableTypes.SQLITE));
                }
                if (objStore.HasJournal)
                {
                    lstTables.AddRange(FindTables(objStore, DatabaseTable.DatabaseTableTypes.JOURNAL));
                }
                // Stop is checked once per table; eScanCompleted is raised even after a stop.
                for (int i = 0; i < lstTables.Count && !m_blStop; i++)
                {
                    DatabaseTable objTable = lstTables[i];
                    // First pass counts live and deleted records with no callback, so the counts
                    // are on the table before eGetTable is raised.
                    TableRecordReader objCounter = new TableRecordReader(objStore, objTable, () => m_blStop, null);
                    objCounter.Read(true, true, false, 0);
                    objTable.m_uiNo_of_TotalRecords = objCounter.m_uiLive;
                    objTable.m_uiNO_of_DeletedRecords = objCounter.m_uiDeleted;
                    objTable.m_uiNO_of_SecuredDelRecords = objCounter.m_uiSecured;
                    if (eGetTable != null)
                    {
                        eGetTable(objTable);
                    }
                    if (p_objScanParams.m_blIsReadData)
                    {
                        // Second pass, only when data is asked for, raises eRecordFound for live
                        // records only.
                        new TableRecordReader(objStore, objTable, () => m_blStop, RaiseRecordFound).Read(true, false, false, 0);
                    }
                    if (eScanProgress != null)
                    {
                        // Integer percent after each table: with 3 tables, 33, 66 and 100.
                        eScanProgress((i + 1) * 100 / lstTables.Count);
                    }
                }
                if (eScanCompleted != null)
                {
                    eScanCompleted(GetScanCompletedParams(objStore));
                }
            }
        }

        public void StopScan(StopParam p_objStopParam)
        {
            m_blStop = true;
        }
        #endregion

        #region IDatabaseReader
        /// <summary>
        /// Raises eRecordFound for the records asked for, then eTableComplete, before it returns:
        /// ALLRECORD the live records, DELETEDRECORD the carved deleted ones; with a page number, every record on
        /// that page (live, deleted and secure-deleted), as the hex view colours them. Reading the whole table
        /// updates its counts.
        /// </summary>
        public void GetTableRecord(Table p_objTable, RecordParams p_objRecordParams)
        {
            // Any other Table type makes this cast throw.
            DatabaseTable objTable = (DatabaseTable)p_objTable;
            m_blStop = false;
            try
            {
                using (PageStore objStore = OpenStore())
                {
                    bool blPage = p_objRecordParams.m_pageNo > 0;
                    // Whole-table reads: ALLRECORD gives live only, DELETEDRECORD deleted only,
                    // PENDINGPAGE both. Any page number forces both.
                    bool blLive = p_objRecordParams.m_RecordType != RecordParams.RECORD_TYPE.DELETEDRECORD || blPage;
                    bool blDeleted = p_objRecordParams.m_RecordType != RecordParams.RECORD_TYPE.ALLRECORD || blPage;
                    TableRecordReader objReader = new TableRecordReader(objStore, objTable, () => m_blStop, RaiseRecordFound);
                    objReader.Read(blLive, blDeleted, blPage, p_objRecordParams.m_pageNo);
                    // Counts are stored only for a whole-table read that was not stopped, and only
                    // for the kinds that were read.
                    if (!blPage && !m_blStop)
                    {
                        if (blLive)
                        {
                            objTable.m_uiNo_of_TotalRecords = objReader.m_uiLive;
                        }
                        if (blDeleted)
                        {
                            objTable.m_uiNO_of_DeletedRecords = objReader.m_uiDeleted;
                            objTable.m_uiNO_of_SecuredDelRecords = objReader.m_uiSecured;
                        }
                    }
                }
            }
            finally
            {
                // In finally, so the host gets eTableComplete even when opening or reading fails;
                // the exception still propagates.
                if (eTableComplete != null)
                {
                    eTableComplete(objTable);
                }
            }
        }

        /// <summary>
        /// The unallocated region of a page, by its index in the file (offset / page size): of the database, or
        /// of the journal for ReaderType.JOURNAL. Null when that page is not a b-tree page.
        /// </summary>
        public PageInfo getPageInfo(PageInfo p_objPageInfo)
        {
            using (PageStore objStore = OpenStore())
            {
                bool blJournal = p_objPageInfo.m_PageType == ReaderType.JOURNAL;
                // Database pages are 1-based, so file index 0 is page 1.
                int iPageNo = p_objPageInfo.m_iPageNo + 1;
                if (blJournal)
                {
                    // Stays 0 when no journal image matches, and GetUnallocated then returns null.
                    iPageNo = 0;
                    foreach (KeyValuePair<int, long> objPage in objStore.m_dicJournalPages)
                    {
                        // Matched by offset over page size: with 1024-byte pages and 512-byte
                        // sectors, the first image at 516 is index 0 and the next at 1548 is index
                        // 1. Only first images are in the map, so later images of a page are not
                        // found.
                        if (objPage.Value / objStore.m_iPageSize == p_objPageInfo.m_iPageNo)
                        {
                            iPageNo = objPage.Key;
                        }
                    }
                }
                PageInfo objPageInfo = objStore.GetUnallocated(iPageNo, blJournal);
                if (objPageInfo == null)
                {
                    return null;
                }
                // The caller's object is filled in and returned, not a new one.
                p_objPageInfo.m_PageUnAllocatedStartOffset = objPageInfo.m_PageUnAllocatedStartOffset;
                p_objPageInfo.m_PageUnAllocatedEndOffset = objPageInfo.m_PageUnAllocatedEndOffset;
                return p_objPageInfo;
            }
        }
        #endregion

        #region Tables
        private PageStore OpenStore()
        {
            return new PageStore(m_strFilePath, m_strJournalFilePath, m_objEncoding);
        }

        private void RaiseRecordFound(Record p_objRecord)
        {
            if (eRecordFound != null)
            {
                eRecordFound(p_objRecord);
            }
        }

        /// <summary>
        /// The tables named in sqlite_master. From the journal: the schema as it stood before the transaction,
        /// each table with the pages of its b-tree that the journal holds (tables with none are left out).
        /// </summary>
        private List<DatabaseTable> FindTables(PageStore p_objStore, DatabaseTable.DatabaseTableTypes p_objType)
        {
            List<DatabaseTable> lstTables = new List<DatabaseTable>();
            List<Record> lstRows = new List<Record>();
            // Page 1 is the root of sqlite_master; read from the journal, it is the image of page
            // 1 when there is one, so the schema is the old one.
            DatabaseTable objMaster = CreateTable(p_objStore, "sqlite_master", MASTER_SCHEMA, 1, p_objType, false);
            new TableRecordReader(p_objStore, objMaster, () => m_blStop, lstRows.Add).Read(true, false, false, 0);
            foreach (Record objRow in lstRows)
            {
                int iRootPage;
                // Keeps rows of type "table" whose root page parses and is above 1; other rows,
                // such as indexes and views, are skipped.
                if (objRow.m_ColumnList[0].m_strColumnValue == "table"
                    && int.TryParse(objRow.m_ColumnList[3].m_strColumnValue, out iRootPage) && iRootPage > 1)
                {
                    DatabaseTable objTable = CreateTable(p_objStore, objRow.m_ColumnList[1].m_strColumnValue,
                                                         objRow.m_ColumnList[4].m_strColumnValue, iRootPage, p_objType, true);
                    // Drops tables with no kept pages, which for the journal means none of their
                    // pages has an image.
                    if (objTable.DataPageNumberList.Count > 0)
                    {
                        lstTables.Add(objTable);
                    }
                }
            }
            return lstTables;
        }

        private DatabaseTable CreateTable(PageStore p_objStore, string p_strName, string p_strSchema, int p_iRootPage,
                                          DatabaseTable.DatabaseTableTypes p_objType, bool p_blUserTable)
        {
            bool blJournal = p_objType == DatabaseTable.DatabaseTableTypes.JOURNAL;
            DatabaseTable objTable = new DatabaseTable();
            objTable.m_strTableName = p_strName;
            objTable.m_strTableSchema = p_strSchema;
            objTable.m_objTableType = p_objType;
            objTable.m_ObjTableID = new TableID();
            // File ID, type and name joined by underscores, so the same table from the file and
            // from the journal gets distinct IDs.
            objTable.m_ObjTableID.m_strTableID = m_objFileID.m_strFileID + "_" + p_objType + "_" + p_strName;
            objTable.m_ObjTableID.m_objFileID = m_objFileID;
            // Column names come from the parsed CREATE statement, not from the records.
            objTable.ColumnList = new ArrayList(TableSchema.Parse(p_strSchema).m_lstNames);
            objTable.DataPageNumberList = new ArrayList();
            objTable.m_objUnallocatedSpaceOffsetList = new ArrayList();
            foreach (int iPageNo in p_objStore.WalkBTree(p_iRootPage, blJournal))
            {
                // A journal user table keeps only pages with a journal image; sqlite_master keeps
                // every page, so its pages without images come from the database.
                if (!blJournal || !p_blUserTable || p_objStore.m_dicJournalPages.ContainsKey(iPageNo))
                {
                    objTable.DataPageNumberList.Add(iPageNo);
                    // Parallel to DataPageNumberList, one entry per kept page at the same index;
                    // WalkBTree and GetUnallocated accept the same page types, so no entry is
                    // null.
                    objTable.m_objUnallocatedSpaceOffsetList.Add(p_objStore.GetUnallocated(iPageNo, blJournal));
                }
            }
            long lJournalOffset;
            // Root page offset in the database: page 5 with 4096-byte pages gives 16384.
            objTable.TableStartOffset = (ulong)(p_iRootPage - 1) * (ulong)p_objStore.m_iPageSize;
            // For the journal, the offset of the image of the lowest-numbered kept page, since the
            // list is sorted, which need not be the root page.
            if (blJournal && objTable.DataPageNumberList.Count > 0 && p_objStore.m_dicJournalPages.TryGetValue((int)objTable.DataPageNumberList[0], out lJournalOffset))
            {
                objTable.TableStartOffset = (ulong)lJournalOffset;
            }
            return objTable;
        }

        private ScanCompletedParams GetScanCompletedParams(PageStore p_objStore)
        {
            DataBaseInfo objInfo = new DataBaseInfo();
            objInfo.m_strSrcFileID = m_objFileID.m_strFileID;
            objInfo.Database_Size = p_objStore.m_lFileSize.ToString(CultureInfo.InvariantCulture);
            objInfo.Page_Size = p_objStore.m_iPageSize.ToString(CultureInfo.InvariantCulture);
            // A bare journal reports its page records, repeats included; a database reports the
            // header count chosen in PageStore.
            objInfo.No_Of_Pages = (p_objStore.m_blJournalOnly ? p_objStore.m_iJournalPageCount : p_objStore.m_iHeaderPageCount).ToString(CultureInfo.InvariantCulture);
            objInfo.No_Of_Free_Pages = p_objStore.m_iFreelistCount.ToString(CultureInfo.InvariantCulture);
            // 1 and 3 map as shown and anything else reads as UTF-16le; PageStore leaves only 1 to
            // 3.
            objInfo.Text_Encoding = p_objStore.m_iTextEncoding == 1 ? "UTF-8" : p_objStore.m_iTextEncoding == 3 ? "UTF-16be" : "UTF-16le";

            ScanCompletedParams objParams = new ScanCompletedParams();
            objParams.m_objDatabaseInfo = objInfo;
            objParams.m_strFilePath = m_strFilePath;
            objParams.m_strSrcFileID = m_objFileID.m_strFileID;
            return objParams;
        }
        #endregion
    }
}
