/*
 * Routes record storage and retrieval through one StorageBusiness instance, deciding per call
 * whether data goes to an in-memory store keyed by the reader MD5 or to a database file. For file
 * access, GetDatabaseFilePath turns a case ID and MD5 into a path. It gives glb.db under
 * m_strMasterDBPath when both are empty, the case database named in the master CaseInfo table when
 * only a case ID is given, and the source-file database listed in that case database's
 * SourceFilesInfo table when both are given. The looked-up CaseInfo and SourceFilesInfo rows are
 * cached and dropped whenever the case ID or MD5 changes. Most operations catch exceptions, log
 * them through LogClass and return null, false or 0 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SQLiteForensicExplorer.Common;
using System.IO;
using Forensic.StorageFramework;
using Table_Column = Forensic.StorageFramework.Table_Column;
using System.Data;
using System.Data.Common;

namespace SQLiteForensicExplorer.Model
{
    /// <summary>    
    /// Purpose     : To Handle all Storage access / CRUD operations.
    /// </summary>
    public class StorageManager
    {
        #region Veriables
        /// <summary>
        /// Passed as the source name to every LogError call in this class.
        /// </summary>
        public string CLASS_NAME = "StorageManager";
        /// <summary>
        /// Folder holding the master glb.db that GetDatabaseFilePath reads. It is not assigned in
        /// this class, so it must be set before any path lookup; while it is empty, lookups use the
        /// path "\glb.db".
        /// </summary>
        public string m_strMasterDBPath = string.Empty;
        public string MasterDBPath = string.Empty;
        /// <summary>
        /// Set by CreateCaseWiseDBFiles to the case folder it was given.
        /// </summary>
        public string m_strCasePath = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// When false (its default), Save and GetRecords use the in-memory route for calls that
        /// carry an MD5. When true, every call resolves a database file instead.
        /// </summary>
        bool IsDataBaseMode;

        #endregion

        /// <summary>
        /// Full path of the CM.db most recently created by CreateCaseWiseDBFiles;
        /// GetDatabaseFilePath locates case databases through CaseInfo rows, not through this
        /// field.
        /// </summary>
        private string m_strCaseDBPath = string.Empty;

        #region Private Members

        /// <summary>
        /// MD5 whose SourceFilesInfo lookup CurrentCaseDB_DT holds; compared with each incoming MD5
        /// to decide whether that cache is still valid.
        /// </summary>
        private string m_PreviousMD5 = string.Empty;
        /// <summary>
        /// SourceFilesInfo rows from the case database for m_PreviousMD5; holds only a non-empty
        /// result, because GetDatabaseFilePath stores a lookup only when it finds rows.
        /// </summary>
        DataTable CurrentCaseDB_DT;
        /// <summary>
        /// CaseInfo rows from glb.db for m_PreviousCaseID; an empty or null table triggers a fresh
        /// query on the next path lookup.
        /// </summary>
        DataTable MasterDB_DT;
        string m_PreviousCaseID = string.Empty;
        /// <summary>
        /// In-memory tables per reader MD5; inside each DataSet the table name is the TableType
        /// name, which is how getTable and ReadRecords find them.
        /// </summary>
        private Dictionary<string, DataSet> m_mainDataset = new Dictionary<string, DataSet>();
        #endregion

        #region Constructor


        /// <summary>
        /// Created once in the constructor; every database file read, write and creation in this
        /// class goes through it.
        /// </summary>
        private StorageBusiness m_objStorageBusiness;

        public StorageManager()
        {
            m_objStorageBusiness = new StorageBusiness();

        }
        #endregion

        #region Save

        /// <summary>
        /// In in-memory mode with an MD5, the record goes to StorageBusiness.AddRecord under that
        /// MD5. In any other case the target file path is resolved and the record goes to
        /// AddRecordsToTransaction, but only if that file exists. A missing file is skipped without
        /// logging.
        /// </summary>
        internal int Save(string p_ReaderMD5, string p_CaseID,
            TableType p_enumTabType, object p_objClass)
        {
            string strMethodName = "Save";
            string strDBPath = string.Empty;
            // Kept false so GetDatabaseFilePath keeps the MD5 and picks CaseDatabasePath rather
            // than CaseDupMD5Path.
            bool IsDupTable = false;
            int intReturnValue = 0;
            try
            {
                if (!IsDataBaseMode)
                {
                    #region DataSet mode 
                    if (m_objStorageBusiness != null)
                    {
                        if (!string.IsNullOrEmpty(p_ReaderMD5))
                        {
                            m_objStorageBusiness.AddRecord(p_ReaderMD5, p_enumTabType, p_objClass);
                        }
                        else
                        {
                            // With an empty MD5 the path resolves to the case database for
                            // p_CaseID, or to glb.db when p_CaseID is empty too.
                            strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseID, IsDupTable);
                            if (File.Exists(strDBPath))
                            {
                                m_objStorageBusiness.AddRecordsToTransaction(strDBPath, p_enumTabType, p_objClass);
                            }
                        }

                    }
                    #endregion
                }
                else
                {
                    if (m_objStorageBusiness != null)
                    {
                        strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseID, IsDupTable);
                        if (File.Exists(strDBPath))
                        {
                            m_objStorageBusiness.AddRecordsToTransaction(strDBPath, p_enumTabType, p_objClass);
                        }
                    }

                }

            }
            catch (Exception objException)
            {
                // Exceptions are logged and not rethrown, so the caller gets the same return value
                // whether or not the save succeeded.
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            finally
            {
                strMethodName = null;
                strDBPath = null;
            }
            return intReturnValue;
        }

        /// <summary>
        /// Fills a new row in the in-memory table for this MD5 and table type from the matching
        /// StorageFramework value object. If no DataSet or table exists for the MD5, dt stays null
        /// and NewRow throws a NullReferenceException. That exception, and any failed cast of
        /// p_objClass, is rethrown to the caller.
        /// </summary>
        private void addRow(string p_ReaderMD5, TableType p_enumTabType, object p_objClass)
        {
            DataTable dt = null;
            DataRow dr = null;
            try
            {
                getTable(p_ReaderMD5, p_enumTabType, out dt);
                dr = dt.NewRow();
                // Only RecordsInfo and RecordsInfoProperty copy fields; any other type adds a row
                // with its columns left at their defaults.
                switch (p_enumTabType)
                {
                    case TableType.RecordsInfo:
                        Table_Column.RecordInfoValue objRecordInfo = (Table_Column.RecordInfoValue)p_objClass;

                        dr["RecordItem_ID"] = objRecordInfo.Record_ID;
                        dr["RecordItem_Object"] = objRecordInfo.RecordItem_Object;
                        dr["RecordItem_Type"] = objRecordInfo.m_RecordItem_Type;
                        dr["Table_ID"] = objRecordInfo.Table_ID;
                        break;
                    case TableType.RecordsInfoProperty:
                        Table_Column.RecordInfoPropertyValue objRecordPropValue =
                            (Table_Column.RecordInfoPropertyValue)p_objClass;
                        dr["RecordItem_ID"] = objRecordPropValue.Record_ID;
                        dr["Table_ID"] = objRecordPropValue.Table_ID;
                        dr["RecordItem_Type"] = objRecordPropValue.Record_Type;
                        dr["RecordItem_Object"] = objRecordPropValue.Record_Object;
                        dr["RecordItem_IsOverFlowPage"] = objRecordPropValue.Record_IsOverFlowPage;
                        dr["RecordItem_PayloadEnd"] = objRecordPropValue.Record_PayloadEnd;
                        dr["RecordItem_StartOffset"] = objRecordPropValue.Record_StartOffset;
                        dr["RecordItem_EndOffset"] = objRecordPropValue.Record_EndOffset;
                        break;

                }
                dt.Rows.Add(dr);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns the table named after the TableType from the MD5's DataSet, or null when the MD5
        /// has no DataSet. DataTableCollection's string indexer also yields null when the DataSet
        /// lacks that table.
        /// </summary>
        private void getTable(string p_ReaderMD5, TableType p_enumTabType, out DataTable P_dataTable)
        {
            DataSet ds = null;
            DataTable dt = null;
            try
            {
                // Dictionary.TryGetValue throws ArgumentNullException for a null key, so a null
                // MD5 ends here with an exception that is rethrown.
                m_mainDataset.TryGetValue(p_ReaderMD5, out ds);
                if (ds != null)
                {
                    dt = ds.Tables[p_enumTabType.ToString()];
                }
                P_dataTable = dt;
            }
            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// Inserts the column values into the given table of the database.
        /// </summary>
        /// <param name="p_ReaderMD5">MD5 Hash of the Database File</param>
        /// <param name="p_CaseID">Case ID</param>
        /// <param name="p_strTabName">Table name.</param>
        /// <param name="p_objColumnValues">Column names with their values.</param>
        internal int Save(string p_ReaderMD5, string p_CaseID, string p_strTabName, Dictionary<string, string> p_objColumnValues)
        {
            string strMethodName = "Save";
            string strDBPath = string.Empty;
            bool IsDupTable = false;
            int intReturnValue = 0;
            try
            {
                if (IsDataBaseMode)
                {
                    if (m_objStorageBusiness != null)
                    {
                        strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseID, IsDupTable);
                        // Skips the insert when the resolved file is missing or the lookup
                        // returned null, since File.Exists is false for null.
                        if (File.Exists(strDBPath))
                        {
                            m_objStorageBusiness.InsertRecords(strDBPath, p_strTabName, p_objColumnValues);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            finally
            {
                strMethodName = null;
                strDBPath = null;
            }
            return intReturnValue;
        }
        #endregion

        #region Create Table

        /// <summary>
        /// Create Table on the File MD5 wise database  
        /// </summary>
        /// <param name="p_ReaderMD5">MD5 Hash of the Database File</param>
        /// <param name="p_CaseID">Case ID</param>
        /// <param name="p_strQuery">Valid SQLite DB Create query.</param>
        internal void CreateTable(string p_ReaderMD5, string p_CaseID, StringBuilder p_strQuery)
        {
            string strDBPath = string.Empty;
            bool IsDupTable = false;
            try
            {
                if (m_objStorageBusiness != null)
                {
                    strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseID, IsDupTable);

                }

                m_objStorageBusiness.CreateTable(strDBPath, p_strQuery);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, "CreateTable", objException);
            }
        }
        #endregion

        #region Read
        /// <summary>
        /// Get the Record Created on hte File MD5 Database 
        /// </summary>
        /// <param name="p_ReaderMD5">MD5 Hash of the Database File</param>
        /// <param name="p_CaseId">Case ID</param>
        /// <param name="p_TableType">Table Name in the MD5 database</param>
        /// <param name="fields">Fields to read.</param>
        /// <param name="p_Filter">Filter condition to Read the records from the MD5 databse table.</param>
        /// <param name="p_objLogOper">Logical operator joining the filters.</param>
        /// <returns></returns>
        internal DataSet GetRecords(string p_ReaderMD5, string p_CaseId, TableType p_TableType,
            string[] fields, Filter[] p_Filter, Logical_Operator p_objLogOper)
        {
            string strMethodName = "GetRecords";
            string strDBPath = string.Empty;
            bool IsDupTable = false;
            DataSet dsRecords = null;
            try
            {
                if (!IsDataBaseMode && !string.IsNullOrEmpty(p_ReaderMD5))
                {
                    #region DataSet mode 
                    dsRecords = m_objStorageBusiness.ReadRecords(p_ReaderMD5, p_TableType, p_Filter, p_objLogOper);
                    #endregion
                }
                else
                {
                    strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseId, IsDupTable);
                    if (File.Exists(strDBPath))
                    {
                        dsRecords = m_objStorageBusiness.ReadRecords(strDBPath, p_TableType, fields, p_Filter, p_objLogOper);
                    }

                }
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            return dsRecords;
        }

        /// <summary>
        /// Builds a DataTable.Select expression by joining the filters with " and ". Each filter
        /// becomes Field='value' regardless of its Operator. For example, filters Table_ID=5 and
        /// RecordItem_Type=2 give "Table_ID='5' and RecordItem_Type='2'". An empty filter array
        /// gives an empty expression, which selects all rows.
        /// </summary>
        private DataSet ReadRecords(string p_ReaderMD5, TableType p_TableType, Filter[] p_Filter)
        {
            DataSet dsRecords = null;
            DataSet ds;
            // An MD5 with no DataSet leaves ds null, so the next line throws.
            m_mainDataset.TryGetValue(p_ReaderMD5, out ds);
            DataTable dt = ds.Tables[p_TableType.ToString()];
            DataTable dtSelected = null;
            // Clone copies only the schema, so dtSelected starts empty and receives copies of the
            // matching rows through ImportRow.
            dtSelected = dt.Clone();
            string strQuery = string.Empty;
            for (int Count = 0; Count < p_Filter.Length; Count++)
            {
                strQuery += p_Filter[Count].FieldName + "='" + p_Filter[Count].Value.ToString() + "'";
                if (Count < p_Filter.Length - 1)
                {
                    strQuery += " and ";
                }
            }
            DataRow[] drs = dt.Select(strQuery);
            foreach (DataRow dr in drs)
            {
                dtSelected.ImportRow(dr);
            }
            dsRecords = new DataSet();
            dsRecords.Tables.Add(dtSelected);
            return dsRecords;
        }
        /// <summary>
        /// Used For Table_RecordInfo 
        /// </summary>
        /// <param name="p_ReaderMD5"></param>
        /// <param name="p_CaseID"></param>
        /// <param name="p_objTableType"></param>
        /// <param name="p_objFilter"></param>
        /// <returns></returns>
        internal DataSet GetFilterDS(string p_ReaderMD5, string p_CaseID, TableType p_objTableType,
            Filter[] p_objFilter)
        {
            DataSet objDS = null;
            string strDBPath = null;
            bool isDuplicateTable = false;

            try
            {
                if (m_objStorageBusiness == null)
                {
                    // Thrown only to reach the catch below, which logs it and returns null.
                    throw new Exception("StorageBusiness object is null.");
                }

                strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseID, isDuplicateTable);

                if (File.Exists(strDBPath))
                {
                    objDS = m_objStorageBusiness.GetFilteredTable(strDBPath, p_objTableType, p_objFilter);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(CLASS_NAME, "GetFilterDS", ex);
            }
            return objDS;
        }
        #endregion

        #region GetDatabasePath

        /// <summary>
        /// Resolves the database file for a case ID and MD5, using and refreshing the MasterDB_DT
        /// and CurrentCaseDB_DT caches. An MD5 without a case ID matches no branch and returns
        /// null, as do failed lookups. Returns null on error, or whatever had been built before the
        /// exception.
        /// </summary>
        private string GetDatabaseFilePath(string p_ReaderMD5, string p_CaseID, bool IsDuplicateTable)
        {
            string strMethodName = "GetDatabaseFilePath";
            string strReturn = null;
            string strFileName = null;
            string strCaseDirectory = null;
            string strDatabasePath = null;
            DataSet ds = null;
            try
            {
                // A duplicate-table request ignores the MD5, forcing the case-ID-only branch,
                // which then picks the CaseDupMD5Path column.
                if (IsDuplicateTable)
                {
                    p_ReaderMD5 = string.Empty;
                }
                if (!string.IsNullOrEmpty(p_CaseID))
                {
                    #region Case ID is mentioned.
                    // A new case invalidates both caches. m_PreviousMD5 is also set here, so the
                    // MD5 check below sees no change and leaves the already cleared source-file
                    // cache alone.
                    if (p_CaseID != m_PreviousCaseID)
                    {
                        MasterDB_DT = null;
                        m_PreviousCaseID = p_CaseID;

                        CurrentCaseDB_DT = null;
                        m_PreviousMD5 = p_ReaderMD5;
                    }
                #endregion
                }

                if (!string.IsNullOrEmpty(p_ReaderMD5))
                {
                    #region MD5 is mentioned
                    // A different MD5 within the same case drops only the cached source-file row;
                    // the CaseInfo row is kept.
                    if (p_ReaderMD5 != m_PreviousMD5)
                    {
                        CurrentCaseDB_DT = null;
                        m_PreviousMD5 = p_ReaderMD5;
                    }
                #endregion
                }

                if (string.IsNullOrEmpty(p_ReaderMD5) && !string.IsNullOrEmpty(p_CaseID))
                {
                    #region Only Case ID is mentioned.
                    // The CaseInfo query on glb.db runs only when nothing is cached; an empty
                    // result is not cached, so the query repeats on each call until the case
                    // exists.
                    if (MasterDB_DT == null || MasterDB_DT.Rows.Count == 0)
                    {
                        Filter objFilter = new Filter();
                        objFilter.FieldName = "CaseID";
                        objFilter.Operator = Operator.equalto;
                        objFilter.Value = p_CaseID;

                        ds = m_objStorageBusiness.GetFilteredTable(m_strMasterDBPath + @"\glb.db", TableType.CaseInfo, new Filter[] { objFilter });

                        if (ds != null && ds.Tables.Count > 0)
                        {
                            MasterDB_DT = ds.Tables[0];
                        }
                    }
                    // Example: CaseDirectoryPath "Cases\C1" and CaseDatabasePath "CM.db" give
                    // "Cases\C1\CM.db". With no CaseInfo row, the result stays null.
                    if (MasterDB_DT != null && MasterDB_DT.Rows.Count > 0)
                    {
                        strCaseDirectory = Convert.ToString(MasterDB_DT.Rows[0]["CaseDirectoryPath"]);

                        if (!IsDuplicateTable)
                        {
                            strReturn = Convert.ToString(MasterDB_DT.Rows[0]["CaseDatabasePath"]);
                        }
                        else
                        {
                            strReturn = Convert.ToString(MasterDB_DT.Rows[0]["CaseDupMD5Path"]);
                        }

                        // Plain concatenation always prefixes the directory, whereas the
                        // Path.Combine calls in the next branch return the second part unchanged
                        // when it is rooted.
                        strReturn = strCaseDirectory + @"\" + strReturn;

                    }

                #endregion
                }
                else if (!string.IsNullOrEmpty(p_ReaderMD5) && !string.IsNullOrEmpty(p_CaseID))
                {
                    #region Both Case ID & MD5 are mentioned.
                    if (MasterDB_DT == null || MasterDB_DT.Rows.Count == 0)
                    {
                        Filter objFilter = new Filter();
                        objFilter.FieldName = "CaseID";
                        objFilter.Operator = Operator.equalto;
                        objFilter.Value = p_CaseID;

                        ds = m_objStorageBusiness.GetFilteredTable(m_strMasterDBPath + @"\glb.db", TableType.CaseInfo, new Filter[] { objFilter });

                        if (ds != null && ds.Tables.Count > 0)
                        {
                            MasterDB_DT = ds.Tables[0];
                        }
                    }
                    if (MasterDB_DT != null && MasterDB_DT.Rows.Count > 0)
                    {
                        // Case database file from which the MD5's SourceFilesInfo row is read.
                        strFileName = Convert.ToString(MasterDB_DT.Rows[0]["CaseDatabasePath"]);
                        strCaseDirectory = Convert.ToString(MasterDB_DT.Rows[0]["CaseDirectoryPath"]);
                        strFileName = Path.Combine(strCaseDirectory, strFileName);
                    }
                    if (!string.IsNullOrEmpty(strFileName) && !string.IsNullOrEmpty(strCaseDirectory))
                    {
                        // Reuses the cached SourceFilesInfo row. The case database is queried
                        // again when nothing is cached or the cached path column is empty.
                        if (CurrentCaseDB_DT != null && CurrentCaseDB_DT.Rows.Count > 0)
                        {
                            strDatabasePath = Convert.ToString(CurrentCaseDB_DT.Rows[0]["SourceFileDBPath"]);
                        }
                        if (CurrentCaseDB_DT == null || string.IsNullOrEmpty(strDatabasePath))
                        {
                            Filter objFilter = new Filter();
                            objFilter.FieldName = "MD5Value";
                            objFilter.Operator = Operator.equalto;
                            objFilter.Value = p_ReaderMD5;

                            ds = m_objStorageBusiness.GetFilteredTable(strFileName, TableType.SourceFilesInfo, new Filter[] { objFilter });

                            // Only a lookup that found at least one row is cached, and only its
                            // first row's SourceFilesInfo path is used.
                            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            {
                                CurrentCaseDB_DT = ds.Tables[0];
                                strDatabasePath = Convert.ToString(CurrentCaseDB_DT.Rows[0]["SourceFileDBPath"]);
                            }
                        }
                        // Without a SourceFilesInfo row the case directory itself is returned;
                        // File.Exists is false for a directory, so callers that check it skip the
                        // operation.
                        if (!string.IsNullOrEmpty(strDatabasePath))
                        {
                            strReturn = Path.Combine(strCaseDirectory, strDatabasePath);
                        }
                        else
                        {
                            strReturn = strCaseDirectory;
                        }
                    }
                    else
                    {
                        // Reached when no CaseInfo row supplied both names; the method then
                        // returns null.
                        LogClass.Instance.LogError(CLASS_NAME, strMethodName, "**** CaseDBPath Or CaseDirPath is empty ****");
                    }
                #endregion
                }
                else if (string.IsNullOrEmpty(p_ReaderMD5) && string.IsNullOrEmpty(p_CaseID))
                {
                    strReturn = m_strMasterDBPath + @"\glb.db";
                }
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            return strReturn;

        }

        #endregion

        #region Custome DB Functions

        /// <summary>
        /// Reads the listed fields from a named table in an explicitly given database file, with no
        /// path resolution; returns null if an error is logged.
        /// </summary>
        internal DataSet GetRecords(string p_strDBPath, string p_strTableName,
            string[] fields, Forensic.StorageFramework.Filter[] p_Filter,
            Forensic.StorageFramework.Logical_Operator p_objLogOper)
        {
            string strMethodName = "GetRecords";
            DataSet dsRecords = null;
            try
            {
                dsRecords = m_objStorageBusiness.ReadRecords(p_strDBPath, p_strTableName, fields, p_Filter, p_objLogOper);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            return dsRecords;
        }

        /// <summary>
        /// Passes the file path and query straight to StorageBusiness.GetPrevPageData;
        /// GetNextPageRecords below does the same with GetNextPageData. Both return null if an
        /// error is logged.
        /// </summary>
        internal DataSet GetPrevPageRecords(string p_strDBPath, string p_strQuery)
        {
            string strMethodName = "GetPrevPageRecords";
            DataSet dsRecords = null;
            try
            {
                dsRecords = m_objStorageBusiness.GetPrevPageData(p_strDBPath, p_strQuery);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            return dsRecords;
        }

        internal DataSet GetNextPageRecords(string p_strDBPath, string p_strQuery)
        {
            string strMethodName = "GetNextPageRecords";
            DataSet dsRecords = null;
            try
            {
                dsRecords = m_objStorageBusiness.GetNextPageData(p_strDBPath, p_strQuery);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            return dsRecords;
        }


        /// <summary>
        /// Runs a raw query on the given file. ReadEntriesFromDB fills the message through ref, and
        /// the out parameter is always assigned, even after a logged exception, keeping whatever
        /// text had been set by then.
        /// </summary>
        internal DataSet GetRecords(string p_strDBPath, string p_strQuery, out string p_strErrorMsg)
        {
            string strMethodName = "GetRecords";
            DataSet dsRecords = null;
            string strErrorMsg = string.Empty;
            try
            {
                dsRecords = m_objStorageBusiness.ReadEntriesFromDB(p_strDBPath, p_strQuery, ref strErrorMsg);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            p_strErrorMsg = strErrorMsg;
            return dsRecords;
        }

        /// <summary>
        /// Returns one byte array read by the query, or null if an error is logged.
        /// </summary>
        internal byte[] GetSingleEntry(string p_strDBPath, string p_strQuery)
        {
            string strMethodName = "GetSingleEntry";
            byte[] objValue = null;
            try
            {
                objValue = m_objStorageBusiness.ReadSingleEntryFromDB(p_strDBPath, p_strQuery);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, strMethodName, objException);
            }
            return objValue;
        }

        /// <summary>
        /// Creates the master-schema tables in glb.db inside the given folder; returns true only if
        /// no exception occurred. Later path lookups read glb.db from m_strMasterDBPath, which this
        /// method does not set.
        /// </summary>
        internal bool CreateMasterDBFiles(string p_strDBPath)
        {
            string strFilePath = string.Empty;
            bool ThisReturnValue = false;
            try
            {
                strFilePath = p_strDBPath + @"\glb.db";
                #region Storage Framework
                m_objStorageBusiness.Create_DataBase_Tables(strFilePath, DatabaseType.MASTER_DB);
                ThisReturnValue = true;
                #endregion

            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, "CreateMasterDBFiles", objException);
            }
            return ThisReturnValue;
        }

        /// <summary>
        /// pFileMD5 is not used: the path is resolved from the case ID alone, so updates go to the
        /// case database, or to glb.db when the case ID is empty. There is no File.Exists check,
        /// and the method returns true whenever UpdateRecord does not throw.
        /// </summary>
        internal bool Update(string pFileMD5, string p_CaseID, TableType pTableType, string[] Fields, string[] Data, Filter[] p_Filter, Logical_Operator pOperator)
        {
            bool ThisReturnValue = false;
            string strDBPath = string.Empty;
            bool IsDupTable = false;
            try
            {

                strDBPath = GetDatabaseFilePath(null, p_CaseID, IsDupTable);
                m_objStorageBusiness.UpdateRecord(strDBPath, pTableType, Fields, Data, p_Filter, pOperator);
                ThisReturnValue = true;

            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, "Update", objException);
            }
            return ThisReturnValue;
        }

        internal bool DeleteRecords(string pFileMD5, string p_CaseID, TableType pTableType, Filter[] p_Filter, Logical_Operator pOperator)
        {
            bool ThisReturnValue = false;
            string strDBPath = string.Empty;
            bool IsDupTable = false;
            try
            {
                // A null or empty MD5 targets the case database for p_CaseID; otherwise the target
                // is the source-file database registered for that MD5 in the case.
                if (string.IsNullOrEmpty(pFileMD5))
                {
                    strDBPath = GetDatabaseFilePath(null, p_CaseID, IsDupTable);
                }
                else
                {
                    strDBPath = GetDatabaseFilePath(pFileMD5, p_CaseID, IsDupTable);
                }
                m_objStorageBusiness.DeleteRecords(strDBPath, pTableType, p_Filter, pOperator);
                ThisReturnValue = true;
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, "DeleteRecords", objException);
            }
            return ThisReturnValue;
        }
        #endregion

        #region Case Database

        /// <summary>
        /// Create the case database in the case folder
        /// </summary>
        internal bool CreateCaseWiseDBFiles(string p_strDBPath)
        {
            string ThisFunctionName = "CreateCaseWiseDBFiles";
            string strFilePath = string.Empty;
            bool ThisReturnValue = false;
            try
            {
                m_strCasePath = p_strDBPath;
                m_strCaseDBPath = strFilePath = p_strDBPath + @"\CM.db";
                m_objStorageBusiness.Create_DataBase_Tables(strFilePath, DatabaseType.CASE_DB);
                ThisReturnValue = true;
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, ThisFunctionName, objException);
            }
            finally
            {
                ThisFunctionName = null;
            }
            return ThisReturnValue;
        }

        #endregion

        #region For-Reader-MD5-wise-database-File creating method

        /// <summary>
        /// Create MD5 wise database file
        /// </summary>
        /// <param name="p_strReaderFile">MD5 wise database file path</param>
        internal bool CreateReaderWiseDBFiles(string p_strReaderFile)
        {
            string ThisFunctionName = "CreateReaderWiseDBFiles";
            string strFileName = string.Empty;
            string strFilePath = string.Empty;
            bool ThisReturnValue = false;
            try
            {
                strFileName = Path.GetFileName(p_strReaderFile);
                strFilePath = p_strReaderFile;
                if (IsDataBaseMode)
                {

                    if (!Directory.Exists(Path.GetDirectoryName(strFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
                    }

                    m_objStorageBusiness.Create_DataBase_Tables(strFilePath, DatabaseType.READER_DB);

                }
                else
                {
                    m_objStorageBusiness.Create_DataBase_Tables(strFilePath, DatabaseType.READER_DB, IsDataBaseMode);
                }
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, ThisFunctionName, objException);
            }
            finally
            {
                ThisFunctionName = null;
            }
            return ThisReturnValue;
        }
        #endregion

        #region Queries

        /// <summary>
        /// Runs RecordsInfo first and RecordsInfoProperty second on the resolved file, the two
        /// table types that Save's object records carry. There is no File.Exists check, so a null
        /// or missing path is passed on as is.
        /// </summary>
        internal void RunTransaction(string p_ReaderMD5, string p_CaseID)
        {
            string strDBPath = string.Empty;
            bool IsDupTable = false;
            try
            {
                strDBPath = GetDatabaseFilePath(p_ReaderMD5, p_CaseID, IsDupTable);
                m_objStorageBusiness.RunTransaction(strDBPath, TableType.RecordsInfo);
                m_objStorageBusiness.RunTransaction(strDBPath, TableType.RecordsInfoProperty);
            }
            catch (Exception objException)
            {
                LogClass.Instance.LogError(CLASS_NAME, "RunTransaction", objException);
            }
        }

        #endregion


        /// <summary>
        /// Passes the file ID to StorageBusiness.EmptyDataset; errors are logged, not thrown.
        /// </summary>
        internal void EmptyDataSet(string p_strFileId)
        {
            try
            {
                m_objStorageBusiness.EmptyDataset(p_strFileId);
            }
            catch (Exception ex)
            {

                LogClass.Instance.LogError(CLASS_NAME, "EmptyDataSet", ex);
            }
        }

        /// <summary>
        /// Hands the file and case IDs to StorageBusiness without resolving a path here. Unlike
        /// most methods in this class, it lets exceptions propagate to the caller.
        /// </summary>
        internal void UpdateTableObject(string p_FileId, string p_CaseId, TableType tableType, string[] Field, byte[] Values, Filter[] Filter, Logical_Operator logical_Operator)
        {
            try
            {
                m_objStorageBusiness.UpdateTableRecord(p_FileId, p_CaseId, tableType, Field, Values, Filter, logical_Operator);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
