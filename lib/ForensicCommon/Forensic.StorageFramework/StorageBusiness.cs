/*
 * Stores data at three levels, a master SQLite file, a case file and one store per evidence file,
 * and m_dictTableLevel routes each TableType to its level. An evidence store is either a SQLite
 * file or, when created out of database mode, an in-memory DataSet in m_dictDataSets keyed by the
 * file name without extension. AddRecord, UpdateTableRecord and the md5 overload of ReadRecords
 * need that DataSet created first. Creating master or case tables records their paths for that
 * same overload. Filters become parameterized WHERE clauses for SQLite and Select expressions for
 * DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Forensic.StorageFramework.Table_Column;
using Microsoft.Data.Sqlite;

namespace Forensic.StorageFramework
{
    /// <summary>
    /// Purpose : Case and evidence storage in SQLite database files (glb.db, CM.db, md5.db),
    ///           or, for an evidence file, in an in-memory DataSet keyed by the md5 of the file.
    ///           Also runs the SELECT queries of the query editor, 500 rows a page.
    /// </summary>
    public class StorageBusiness
    {
        #region Variables
        /// <summary>
        /// Rows per page in the query editor; page n covers rows n*500 to n*500+499 of the result,
        /// so page 2 starts at row 1000.
        /// </summary>
        private const int PAGE_SIZE = 500;

        /// <summary>
        /// Level of each storage table. Create_DataBase_Tables creates exactly the tables mapped to
        /// the level it gets, and the md5 overload of ReadRecords picks its source from this map,
        /// so a TableType missing here throws KeyNotFoundException there.
        /// </summary>
        private static readonly Dictionary<TableType, DatabaseType> m_dictTableLevel = new Dictionary<TableType, DatabaseType>
        {
            { TableType.CaseInfo, DatabaseType.MASTER_DB },
            { TableType.CustodianInfo, DatabaseType.CASE_DB },
            { TableType.SourceFilesInfo, DatabaseType.CASE_DB },
            { TableType.SourceFileProperty, DatabaseType.CASE_DB },
            { TableType.TableInfo, DatabaseType.READER_DB },
            { TableType.TableInfoProperty, DatabaseType.READER_DB },
            { TableType.RecordsInfo, DatabaseType.READER_DB },
            { TableType.RecordsInfoProperty, DatabaseType.READER_DB }
        };

        /// <summary>
        /// Column definitions written as "Name TYPE". CREATE TABLE joins them as they stand; the
        /// DataSet path splits each on its space and maps TEXT to string, BLOB to byte[] and any
        /// other type to long, so each definition needs exactly one space. The names must match the
        /// keys GetColumnValues produces.
        /// </summary>
        private static readonly Dictionary<TableType, string[]> m_dictTableColumns = new Dictionary<TableType, string[]>
        {
            { TableType.CaseInfo, new string[] { "CaseID TEXT", "CaseName TEXT", "CaseDatabasePath TEXT", "CaseDirectoryPath TEXT", "CaseDupMD5Path TEXT" } },
            { TableType.CustodianInfo, new string[] { "Custodian_Id TEXT", "Custodain_Name TEXT", "Custodain_EmailAddress TEXT", "Custodain_PhoneNumber TEXT", "Custodain_Address TEXT", "CaseID TEXT" } },
            { TableType.SourceFilesInfo, new string[] { "SrcFileID TEXT", "SrcFileName TEXT", "ScanStatus TEXT", "FileSize INTEGER", "MD5Value TEXT", "SrcFilePath TEXT", "SourceFileDBPath TEXT", "CaseID TEXT" } },
            { TableType.SourceFileProperty, new string[] { "SrcFileID TEXT", "DataBaseInfo_Object BLOB" } },
            { TableType.TableInfo, new string[] { "TableID TEXT", "Table_Name TEXT", "Table_Type TEXT", "Table_Object BLOB" } },
            { TableType.TableInfoProperty, new string[] { "TableID TEXT", "Table_Name TEXT", "Table_Type TEXT", "DeletedCount INTEGER", "RecordCount INTEGER", "Secured_Deleted_Count INTEGER", "Table_DataPageNoList BLOB", "UnAllocatedRegionOffsetList BLOB", "Table_StartOffset INTEGER" } },
            { TableType.RecordsInfo, new string[] { "RecordItem_ID TEXT", "Table_ID TEXT", "RecordItem_Type TEXT", "RecordDataBase_Type TEXT", "RecordItem_Object BLOB" } },
            { TableType.RecordsInfoProperty, new string[] { "RecordItem_ID TEXT", "Table_ID TEXT", "RecordItem_Type TEXT", "RecordDataBase_Type TEXT", "RecordItem_Object BLOB", "RecordItem_StartOffset INTEGER", "RecordItem_EndOffset INTEGER", "RecordItem_IsOverFlowPage INTEGER", "RecordItem_PayloadEnd INTEGER" } }
        };

        /// <summary>
        /// Every access to m_dictDataSets and the DataTables inside it takes this lock, including
        /// reads.
        /// </summary>
        private readonly object m_objLock = new object();
        /// <summary>
        /// In-memory evidence stores keyed by GetDataSetKey of their path. AddRecord,
        /// UpdateTableRecord and the md5 overload of ReadRecords take the key directly, while
        /// RunTransaction and DeleteRecords derive it from a path.
        /// </summary>
        private Dictionary<string, DataSet> m_dictDataSets = new Dictionary<string, DataSet>();
        /// <summary>
        /// Set only by Create_DataBase_Tables for MASTER_DB and CASE_DB; the md5 overload of
        /// ReadRecords reads case and master tables from these, so that creation must run first and
        /// the latest one wins.
        /// </summary>
        private string m_strMasterDBPath;
        private string m_strCaseDBPath;
        /// <summary>
        /// Current query-editor page, shared by ReadEntriesFromDB (which resets it),
        /// GetNextPageData and GetPrevPageData, so one instance pages one query at a time; it is
        /// not under the lock.
        /// </summary>
        private int m_iPageIndex;
        #endregion

        #region Constructor
        static StorageBusiness()
        {
            // Batteries.Init registers the native SQLite provider Microsoft.Data.Sqlite needs; the
            // static constructor runs it once before any connection can open.
            SQLitePCL.Batteries.Init();
        }
        #endregion

        #region Create

        public void Create_DataBase_Tables(string p_strDBPath, DatabaseType p_objDatabaseType)
        {
            // Database mode by default, so this overload always writes a SQLite file.
            Create_DataBase_Tables(p_strDBPath, p_objDatabaseType, true);
        }

        /// <summary>
        /// Creates the tables of that level in the database file, or, for an evidence file out of database mode,
        /// a new in-memory DataSet keyed by the file name without extension (the md5 of the evidence file).
        /// </summary>
        public void Create_DataBase_Tables(string p_strDBPath, DatabaseType p_objDatabaseType, bool p_IsDataBaseMode)
        {
            // Only an evidence-level store can live in memory; master and case levels ignore the
            // flag and go to a SQLite file.
            if (!p_IsDataBaseMode && p_objDatabaseType == DatabaseType.READER_DB)
            {
                // The DataSet name is the file name without extension, e.g. "Case\\ab12cd.db"
                // gives "ab12cd", the key AddRecord and ReadRecords then need.
                DataSet objDataSet = new DataSet(GetDataSetKey(p_strDBPath));
                foreach (TableType objTableType in GetTableTypes(p_objDatabaseType))
                {
                    // Each DataTable is named after its TableType so later lookups by
                    // p_objTableType.ToString() find it.
                    DataTable objTable = objDataSet.Tables.Add(objTableType.ToString());
                    foreach (string strColumn in m_dictTableColumns[objTableType])
                    {
                        string[] arrColumn = strColumn.Split(' ');
                        objTable.Columns.Add(arrColumn[0], arrColumn[1] == "TEXT" ? typeof(string) : arrColumn[1] == "BLOB" ? typeof(byte[]) : typeof(long));
                    }
                }
                lock (m_objLock)
                {
                    // Replaces any DataSet already under that key, dropping its rows without
                    // disposing it.
                    m_dictDataSets[objDataSet.DataSetName] = objDataSet;
                }
                return;
            }

            // ReadWriteCreate creates the file if absent, and IF NOT EXISTS lets repeated calls
            // leave existing tables and their rows alone.
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadWriteCreate))
            {
                foreach (TableType objTableType in GetTableTypes(p_objDatabaseType))
                {
                    ExecuteNonQuery(objConnection, "CREATE TABLE IF NOT EXISTS " + objTableType + " (" + string.Join(", ", m_dictTableColumns[objTableType]) + ")");
                }
            }
            // Reached only after the tables exist, so a failed create leaves the earlier path in
            // place.
            if (p_objDatabaseType == DatabaseType.MASTER_DB)
            {
                m_strMasterDBPath = p_strDBPath;
            }
            else if (p_objDatabaseType == DatabaseType.CASE_DB)
            {
                m_strCaseDBPath = p_strDBPath;
            }
        }

        public void CreateTable(string p_strDBPath, StringBuilder p_strQuery)
        {
            // ReadWrite mode needs the file to exist already; the DDL text runs exactly as the
            // caller built it.
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadWrite))
            {
                ExecuteNonQuery(objConnection, p_strQuery.ToString());
            }
        }

        #endregion

        #region Add

        /// <summary>
        /// Adds a row to the in-memory DataSet of an evidence file.
        /// </summary>
        public void AddRecord(string p_strReaderMD5, TableType p_objTableType, object p_objRow)
        {
            lock (m_objLock)
            {
                // Throws KeyNotFoundException when no DataSet was created for that md5 out of
                // database mode.
                DataTable objTable = m_dictDataSets[p_strReaderMD5].Tables[p_objTableType.ToString()];
                DataRow objDataRow = objTable.NewRow();
                foreach (KeyValuePair<string, object> objColumn in GetColumnValues(p_objRow))
                {
                    // Null fields become DBNull, which DataRow needs for an empty value; columns
                    // not named by GetColumnValues stay DBNull.
                    objDataRow[objColumn.Key] = objColumn.Value ?? DBNull.Value;
                }
                // The row stays in Added state until RunTransaction accepts the table's changes.
                objTable.Rows.Add(objDataRow);
            }
        }

        /// <summary>
        /// Writes a row to the table of the database file.
        /// </summary>
        public void AddRecordsToTransaction(string p_strDBPath, TableType p_objTableType, object p_objRow)
        {
            // Opens its own connection and inserts at once, so the row is stored on return; no
            // transaction spans several calls.
            InsertRow(p_strDBPath, p_objTableType.ToString(), GetColumnValues(p_objRow));
        }

        public void InsertRecords(string p_strDBPath, string p_strTableName, Dictionary<string, string> p_dictColumnValues)
        {
            // String values are boxed to object to share InsertRow, where each value is bound as a
            // parameter.
            InsertRow(p_strDBPath, p_strTableName, p_dictColumnValues.ToDictionary(objItem => objItem.Key, objItem => (object)objItem.Value));
        }

        /// <summary>
        /// Commits the rows added to that table. Rows given to AddRecordsToTransaction are already written to the
        /// file; rows given to AddRecord are accepted here in the DataSet of the evidence file.
        /// </summary>
        public void RunTransaction(string p_strDBPath, TableType p_objTableType)
        {
            DataSet objDataSet;
            lock (m_objLock)
            {
                // Looks up by file name without extension, so the md5 and a full path ending in
                // that md5 find the same DataSet; a path with no DataSet does nothing.
                if (m_dictDataSets.TryGetValue(GetDataSetKey(p_strDBPath), out objDataSet))
                {
                    // AcceptChanges marks added and modified rows Unchanged and drops rows in
                    // Deleted state.
                    objDataSet.Tables[p_objTableType.ToString()].AcceptChanges();
                }
            }
        }

        #endregion

        #region Read

        /// <summary>
        /// DataSet mode read: evidence file tables from the DataSet of that md5, case and master tables from the
        /// case and master database files last created.
        /// </summary>
        public DataSet ReadRecords(string p_strReaderMD5, TableType p_objTableType, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            DataSet objResult = new DataSet();
            // The source follows the table's level, not the md5: case and master tables ignore
            // p_strReaderMD5.
            switch (m_dictTableLevel[p_objTableType])
            {
                case DatabaseType.READER_DB:
                    lock (m_objLock)
                    {
                        DataTable objTable = m_dictDataSets[p_strReaderMD5].Tables[p_objTableType.ToString()];
                        // Clone copies the schema only, and ImportRow copies each selected row, so
                        // the caller gets a copy that later changes to the store do not alter.
                        DataTable objSelected = objTable.Clone();
                        // An empty filter expression makes Select return every row.
                        foreach (DataRow objRow in objTable.Select(GetFilterExpression(p_arrFilter, p_objLogicalOperator)))
                        {
                            objSelected.ImportRow(objRow);
                        }
                        objResult.Tables.Add(objSelected);
                    }
                    break;
                case DatabaseType.CASE_DB:
                    // Case tables come from the latest case database created; filter values become
                    // SQL parameters there.
                    objResult = ReadRecords(m_strCaseDBPath, p_objTableType.ToString(), null, p_arrFilter, p_objLogicalOperator);
                    break;
                default:
                    // Remaining level is MASTER_DB, which holds CaseInfo.
                    objResult = ReadRecords(m_strMasterDBPath, p_objTableType.ToString(), null, p_arrFilter, p_objLogicalOperator);
                    break;
            }
            return objResult;
        }

        public DataSet ReadRecords(string p_strDBPath, TableType p_objTableType, string[] p_arrFields, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            return ReadRecords(p_strDBPath, p_objTableType.ToString(), p_arrFields, p_arrFilter, p_objLogicalOperator);
        }

        /// <summary>
        /// Selects the fields (all when null) of the rows that pass the filters joined by the logical operator.
        /// </summary>
        public DataSet ReadRecords(string p_strDBPath, string p_strTableName, string[] p_arrFields, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            DataSet objResult = new DataSet();
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadWrite))
            using (SqliteCommand objCommand = objConnection.CreateCommand())
            {
                // Field names are double-quoted identifiers; a null array selects every column.
                string strFields = p_arrFields == null ? "*" : string.Join(", ", p_arrFields.Select(strField => "\"" + strField + "\""));
                // GetWhereClause adds its parameters to this same command, so the @f names it
                // writes are bound before the query runs.
                objCommand.CommandText = "SELECT " + strFields + " FROM \"" + p_strTableName + "\"" + GetWhereClause(objCommand, p_arrFilter, p_objLogicalOperator);
                using (SqliteDataReader objReader = objCommand.ExecuteReader())
                {
                    DataTable objTable = new DataTable(p_strTableName);
                    // DataTable.Load takes column names and types from the reader.
                    objTable.Load(objReader);
                    objResult.Tables.Add(objTable);
                }
            }
            return objResult;
        }

        public DataSet GetFilteredTable(string p_strDBPath, TableType p_objTableType, Filter[] p_arrFilter)
        {
            // All columns, with the filters joined by AND.
            return ReadRecords(p_strDBPath, p_objTableType.ToString(), null, p_arrFilter, Logical_Operator.AND);
        }

        #endregion

        #region Update and Delete

        public void UpdateRecord(string p_strDBPath, TableType p_objTableType, string[] p_arrFields, string[] p_arrValues, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadWrite))
            using (SqliteCommand objCommand = objConnection.CreateCommand())
            {
                List<string> lstSet = new List<string>();
                // Fields and values pair by index as @v0, @v1 and so on, so p_arrValues needs at
                // least as many entries as p_arrFields.
                for (int iCount = 0; iCount < p_arrFields.Length; iCount++)
                {
                    lstSet.Add("\"" + p_arrFields[iCount] + "\" = @v" + iCount);
                    // A null value is written as SQL NULL.
                    objCommand.Parameters.AddWithValue("@v" + iCount, (object)p_arrValues[iCount] ?? DBNull.Value);
                }
                // Filter parameters are named @f plus the parameter count at that point: with two
                // SET values the first filter gets @f2, so names never clash with the @v ones. No
                // filter updates every row.
                objCommand.CommandText = "UPDATE " + p_objTableType + " SET " + string.Join(", ", lstSet) + GetWhereClause(objCommand, p_arrFilter, p_objLogicalOperator);
                objCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets the fields of the filtered rows to the value, in the DataSet of the evidence file.
        /// </summary>
        public void UpdateTableRecord(string p_strFileId, string p_strCaseId, TableType p_objTableType, string[] p_arrFields, byte[] p_arrValue, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            lock (m_objLock)
            {
                // Throws KeyNotFoundException when no DataSet exists under p_strFileId.
                DataTable objTable = m_dictDataSets[p_strFileId].Tables[p_objTableType.ToString()];
                foreach (DataRow objRow in objTable.Select(GetFilterExpression(p_arrFilter, p_objLogicalOperator)))
                {
                    foreach (string strField in p_arrFields)
                    {
                        // Every named field of each matching row gets the same byte array value.
                        objRow[strField] = p_arrValue;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the filtered rows (all rows when there is no filter), from the DataSet of the evidence file when
        /// the path names one, else from the database file.
        /// </summary>
        public void DeleteRecords(string p_strDBPath, TableType p_objTableType, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            DataSet objDataSet;
            lock (m_objLock)
            {
                // A path whose file name matches a DataSet key deletes from memory and returns
                // without opening any file.
                if (m_dictDataSets.TryGetValue(GetDataSetKey(p_strDBPath), out objDataSet))
                {
                    DataTable objTable = objDataSet.Tables[p_objTableType.ToString()];
                    // Select returns an array, so removing rows inside this loop does not disturb
                    // the enumeration.
                    foreach (DataRow objRow in objTable.Select(GetFilterExpression(p_arrFilter, p_objLogicalOperator)))
                    {
                        // Rows.Remove deletes outright instead of marking Deleted, so
                        // RunTransaction has nothing left to accept for these rows.
                        objTable.Rows.Remove(objRow);
                    }
                    return;
                }
            }
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadWrite))
            using (SqliteCommand objCommand = objConnection.CreateCommand())
            {
                // No filter means no WHERE clause, so every row of the table is deleted.
                objCommand.CommandText = "DELETE FROM " + p_objTableType + GetWhereClause(objCommand, p_arrFilter, p_objLogicalOperator);
                objCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Drops the in-memory DataSet of an evidence file.
        /// </summary>
        public void EmptyDataset(string p_strFileId)
        {
            DataSet objDataSet;
            lock (m_objLock)
            {
                // Unknown ids are ignored; the DataSet leaves the dictionary before it is
                // disposed, so no later lookup returns it.
                if (m_dictDataSets.TryGetValue(p_strFileId, out objDataSet))
                {
                    m_dictDataSets.Remove(p_strFileId);
                    objDataSet.Dispose();
                }
            }
        }

        #endregion

        #region Query editor

        /// <summary>
        /// Runs a query on a database file, opened read-only, and returns its first page of rows.
        /// On error returns null and sets the error text.
        /// </summary>
        public DataSet ReadEntriesFromDB(string p_strDBPath, string p_strQuery, ref string p_strErrorMessage)
        {
            DataSet objResult = null;
            try
            {
                // Starting a query always resets paging to the first page.
                m_iPageIndex = 0;
                objResult = ReadPage(p_strDBPath, p_strQuery, m_iPageIndex);
            }
            catch (Exception objException)
            {
                // Only this entry point catches errors; the next and previous page methods let
                // exceptions through.
                p_strErrorMessage = objException.Message;
            }
            return objResult;
        }

        /// <summary>
        /// The next page of the query (empty past the last page).
        /// </summary>
        public DataSet GetNextPageData(string p_strDBPath, string p_strQuery)
        {
            // Each page reruns the whole query and skips the earlier rows, so page n reads n*500
            // rows before those it keeps, and paging relies on the query returning rows in the
            // same order every run.
            m_iPageIndex++;
            return ReadPage(p_strDBPath, p_strQuery, m_iPageIndex);
        }

        /// <summary>
        /// The previous page of the query (empty before the first page).
        /// </summary>
        public DataSet GetPrevPageData(string p_strDBPath, string p_strQuery)
        {
            // Floors at -1: from page 0, Prev gives an empty page at -1, and the following Next
            // returns page 0 again.
            m_iPageIndex = Math.Max(m_iPageIndex - 1, -1);
            return ReadPage(p_strDBPath, p_strQuery, m_iPageIndex);
        }

        public byte[] ReadSingleEntryFromDB(string p_strDBPath, string p_strQuery)
        {
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadOnly))
            using (SqliteCommand objCommand = objConnection.CreateCommand())
            {
                objCommand.CommandText = p_strQuery;
                // First column of the first row; null when there is no row or the value is not a
                // BLOB.
                return objCommand.ExecuteScalar() as byte[];
            }
        }

        /// <summary>
        /// Reads page p_iPageIndex (500 rows) of the query. A column takes the type of its values on that page
        /// (long, double, string, byte[]), or object when they differ, since SQLite values are not typed by column.
        /// </summary>
        private DataSet ReadPage(string p_strDBPath, string p_strQuery, int p_iPageIndex)
        {
            DataTable objTable = new DataTable("Result");
            List<object[]> lstRows = new List<object[]>();
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadOnly))
            using (SqliteCommand objCommand = objConnection.CreateCommand())
            {
                objCommand.CommandText = p_strQuery;
                using (SqliteDataReader objReader = objCommand.ExecuteReader())
                {
                    // Types are decided only from the values on this page.
                    Type[] arrTypes = new Type[objReader.FieldCount];
                    // Rows before the page are read and dropped, e.g. page 1 skips 500.
                    int iSkip = p_iPageIndex * PAGE_SIZE;
                    // A negative page reads no rows but still yields a table with the query's
                    // columns.
                    while (p_iPageIndex >= 0 && lstRows.Count < PAGE_SIZE && objReader.Read())
                    {
                        if (iSkip > 0)
                        {
                            iSkip--;
                            continue;
                        }
                        object[] arrValues = new object[objReader.FieldCount];
                        objReader.GetValues(arrValues);
                        for (int iCol = 0; iCol < arrValues.Length; iCol++)
                        {
                            // Nulls never set a type. The first non-null value sets it, and a
                            // value of another type widens it to object for good: values 5 then
                            // "a" give long, then object.
                            if (arrValues[iCol] != DBNull.Value && arrTypes[iCol] != arrValues[iCol].GetType())
                            {
                                arrTypes[iCol] = arrTypes[iCol] == null ? arrValues[iCol].GetType() : typeof(object);
                            }
                        }
                        lstRows.Add(arrValues);
                    }
                    // Columns are added after the rows are read because only then are their types
                    // known.
                    for (int iCol = 0; iCol < objReader.FieldCount; iCol++)
                    {
                        string strName = objReader.GetName(iCol);
                        // Repeated names, as a join can give, get a number: a second "id" becomes
                        // "id1", a third "id2".
                        for (int iSuffix = 1; objTable.Columns.Contains(strName); iSuffix++)
                        {
                            strName = objReader.GetName(iCol) + iSuffix;
                        }
                        // A column with no non-null value on this page is typed string.
                        objTable.Columns.Add(strName, arrTypes[iCol] ?? typeof(string));
                    }
                }
            }
            foreach (object[] arrValues in lstRows)
            {
                // Every value fits its column, since each column's type was chosen from these same
                // values or is object.
                objTable.Rows.Add(arrValues);
            }
            DataSet objResult = new DataSet();
            objResult.Tables.Add(objTable);
            return objResult;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Each caller disposes the returned connection with a using block.
        /// </summary>
        private static SqliteConnection OpenConnection(string p_strDBPath, SqliteOpenMode p_objMode)
        {
            SqliteConnectionStringBuilder objBuilder = new SqliteConnectionStringBuilder();
            // The callers join paths with "\\"; SQLite opens the name as given, so it gets the separator of this system.
            objBuilder.DataSource = p_strDBPath.Replace('\\', Path.DirectorySeparatorChar);
            // ReadOnly for query-editor reads, ReadWrite for changes to an existing file,
            // ReadWriteCreate only when creating tables.
            objBuilder.Mode = p_objMode;
            SqliteConnection objConnection = new SqliteConnection(objBuilder.ToString());
            objConnection.Open();
            return objConnection;
        }

        private static void ExecuteNonQuery(SqliteConnection p_objConnection, string p_strQuery)
        {
            using (SqliteCommand objCommand = p_objConnection.CreateCommand())
            {
                objCommand.CommandText = p_strQuery;
                objCommand.ExecuteNonQuery();
            }
        }

        private static void InsertRow(string p_strDBPath, string p_strTableName, Dictionary<string, object> p_dictColumnValues)
        {
            using (SqliteConnection objConnection = OpenConnection(p_strDBPath, SqliteOpenMode.ReadWrite))
            using (SqliteCommand objCommand = objConnection.CreateCommand())
            {
                List<string> lstNames = new List<string>();
                List<string> lstParams = new List<string>();
                foreach (KeyValuePair<string, object> objColumn in p_dictColumnValues)
                {
                    lstNames.Add("\"" + objColumn.Key + "\"");
                    lstParams.Add("@v" + lstParams.Count);
                    objCommand.Parameters.AddWithValue(lstParams[lstParams.Count - 1], objColumn.Value ?? DBNull.Value);
                }
                objCommand.CommandText = "INSERT INTO \"" + p_strTableName + "\" (" + string.Join(", ", lstNames) + ") VALUES (" + string.Join(", ", lstParams) + ")";
                objCommand.ExecuteNonQuery();
            }
        }

        private static IEnumerable<TableType> GetTableTypes(DatabaseType p_objDatabaseType)
        {
            // Tables mapped to the given level in m_dictTableLevel.
            return m_dictTableLevel.Where(objItem => objItem.Value == p_objDatabaseType).Select(objItem => objItem.Key);
        }

        private static string GetDataSetKey(string p_strDBPath)
        {
            // Backslashes become the system separator first, so "Case\\ab12.db" gives "ab12" on
            // every system.
            return Path.GetFileNameWithoutExtension(p_strDBPath.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Maps a row object of Table_Column to the columns of its table.
        /// </summary>
        private static Dictionary<string, object> GetColumnValues(object p_objRow)
        {
            // Keys are column names from m_dictTableColumns; a row of any other type gives an
            // empty map.
            Dictionary<string, object> dictValues = new Dictionary<string, object>();
            if (p_objRow is CaseTabValue objCase)
            {
                dictValues.Add("CaseID", objCase.CaseID);
                dictValues.Add("CaseName", objCase.CaseName);
                dictValues.Add("CaseDatabasePath", objCase.CaseDatabasePath);
                // Field CaseDirPath maps to column CaseDirectoryPath; CaseDupMD5Path is not filled
                // by this map.
                dictValues.Add("CaseDirectoryPath", objCase.CaseDirPath);
            }
            else if (p_objRow is CustodianValue objCustodian)
            {
                dictValues.Add("Custodian_Id", objCustodian.Custodian_Id);
                dictValues.Add("Custodain_Name", objCustodian.Custodain_Name);
                dictValues.Add("Custodain_EmailAddress", objCustodian.Custodain_EmailAddress);
                dictValues.Add("Custodain_PhoneNumber", objCustodian.Custodain_PhoneNumber);
                dictValues.Add("Custodain_Address", objCustodian.Custodain_Address);
                dictValues.Add("CaseID", objCustodian.CaseID);
            }
            else if (p_objRow is SourceFilesValue objSourceFile)
            {
                // This row type leaves SrcFileID, ScanStatus and FileSize unset.
                dictValues.Add("MD5Value", objSourceFile.MD5Value);
                dictValues.Add("SrcFileName", objSourceFile.SrcFileName);
                dictValues.Add("SrcFilePath", objSourceFile.SrcFilePath);
                dictValues.Add("SourceFileDBPath", objSourceFile.SourceFileDBPath);
                dictValues.Add("CaseID", objSourceFile.CaseID);
            }
            else if (p_objRow is SourceFilePropertyValues objSourceFileProperty)
            {
                dictValues.Add("SrcFileID", objSourceFileProperty.SrcFileID);
                dictValues.Add("DataBaseInfo_Object", objSourceFileProperty.DatabaseInfo_Object);
            }
            else if (p_objRow is TableValue objTable)
            {
                dictValues.Add("TableID", objTable.m_TableID);
                dictValues.Add("Table_Name", objTable.m_Table_Name);
                dictValues.Add("Table_Type", objTable.m_Table_Type);
                dictValues.Add("Table_Object", objTable.m_Table_Object);
            }
            else if (p_objRow is TableInfoPropertyValue objTableProperty)
            {
                // The field names differ from the columns (m_TableItemID goes to TableID), so this
                // map is where they are paired.
                dictValues.Add("TableID", objTableProperty.m_TableItemID);
                dictValues.Add("Table_Name", objTableProperty.m_TableItem_Name);
                dictValues.Add("Table_Type", objTableProperty.m_TableItem_Type);
                dictValues.Add("DeletedCount", objTableProperty.m_DeletedCount);
                dictValues.Add("RecordCount", objTableProperty.m_RecordCount);
                dictValues.Add("Secured_Deleted_Count", objTableProperty.m_SecuredDeletedCount);
                dictValues.Add("Table_DataPageNoList", objTableProperty.m_Table_DataPageNoList);
                dictValues.Add("UnAllocatedRegionOffsetList", objTableProperty.UnAllocatedRegionOffsetList);
                dictValues.Add("Table_StartOffset", objTableProperty.m_TableStartOffset);
            }
            else if (p_objRow is RecordInfoValue objRecord)
            {
                dictValues.Add("RecordItem_ID", objRecord.Record_ID);
                dictValues.Add("Table_ID", objRecord.Table_ID);
                dictValues.Add("RecordItem_Type", objRecord.m_RecordItem_Type);
                dictValues.Add("RecordDataBase_Type", objRecord.m_RecordDataBase_Type);
                dictValues.Add("RecordItem_Object", objRecord.RecordItem_Object);
            }
            else if (p_objRow is RecordInfoPropertyValue objRecordProperty)
            {
                dictValues.Add("RecordItem_ID", objRecordProperty.Record_ID);
                dictValues.Add("Table_ID", objRecordProperty.Table_ID);
                dictValues.Add("RecordItem_Type", objRecordProperty.Record_Type);
                dictValues.Add("RecordDataBase_Type", objRecordProperty.Database_Type);
                dictValues.Add("RecordItem_Object", objRecordProperty.Record_Object);
                dictValues.Add("RecordItem_StartOffset", objRecordProperty.Record_StartOffset);
                dictValues.Add("RecordItem_EndOffset", objRecordProperty.Record_EndOffset);
                // A bool, which Microsoft.Data.Sqlite stores as the integer 0 or 1.
                dictValues.Add("RecordItem_IsOverFlowPage", objRecordProperty.Record_IsOverFlowPage);
                dictValues.Add("RecordItem_PayloadEnd", objRecordProperty.Record_PayloadEnd);
            }
            return dictValues;
        }

        private static string GetOperatorText(Operator p_objOperator)
        {
            // Any operator not listed, including equalto, gives " = ".
            switch (p_objOperator)
            {
                case Operator.greaterthanequalto:
                    return " >= ";
                case Operator.lesserthanequalto:
                    return " <= ";
                case Operator.IN:
                    return " IN ";
                default:
                    return " = ";
            }
        }

        /// <summary>
        /// Numbers are compared as numbers; enums by name, and everything else, as text.
        /// </summary>
        private static bool IsNumber(object p_objValue)
        {
            // Enums have an integral TypeCode, so they are excluded first and compared by name,
            // e.g. RECORD_TYPE.DELETED as 'DELETED'. SByte to Decimal covers every integer type,
            // Single, Double and Decimal.
            TypeCode objTypeCode = Type.GetTypeCode(p_objValue.GetType());
            return !(p_objValue is Enum) && objTypeCode >= TypeCode.SByte && objTypeCode <= TypeCode.Decimal;
        }

        /// <summary>
        /// Filter expression for DataTable.Select (empty when there is no filter).
        /// </summary>
        private static string GetFilterExpression(Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            List<string> lstConditions = new List<string>();
            foreach (Filter objFilter in p_arrFilter ?? new Filter[0])
            {
                // IN takes its values from ListValue, which holds strings; every other operator
                // uses Value alone.
                IEnumerable<object> lstValues = objFilter.Operator == Operator.IN ? objFilter.ListValue.Cast<object>() : new object[] { objFilter.Value };
                // Numbers are written in invariant culture, so 1.5 never becomes 1,5; text is
                // quoted with each ' doubled, so O'Neil becomes 'O''Neil'.
                List<string> lstTexts = lstValues.Select(objValue => IsNumber(objValue)
                    ? Convert.ToString(objValue, CultureInfo.InvariantCulture)
                    : "'" + objValue.ToString().Replace("'", "''") + "'").ToList();
                string strValue = objFilter.Operator == Operator.IN ? "(" + string.Join(", ", lstTexts) + ")" : lstTexts[0];
                // Brackets keep field names valid in Select syntax, e.g. [Table_ID] = 'abc'.
                lstConditions.Add("[" + objFilter.FieldName + "]" + GetOperatorText(objFilter.Operator) + strValue);
            }
            // Joined by the enum name, e.g. "[A] = 1 AND [B] = 'x'"; no filter gives an empty
            // string.
            return string.Join(" " + p_objLogicalOperator + " ", lstConditions);
        }

        /// <summary>
        /// WHERE clause with its parameters added to the command (empty when there is no filter).
        /// </summary>
        private static string GetWhereClause(SqliteCommand p_objCommand, Filter[] p_arrFilter, Logical_Operator p_objLogicalOperator)
        {
            List<string> lstConditions = new List<string>();
            foreach (Filter objFilter in p_arrFilter ?? new Filter[0])
            {
                IEnumerable<object> lstValues = objFilter.Operator == Operator.IN ? objFilter.ListValue.Cast<object>() : new object[] { objFilter.Value };
                List<string> lstParams = new List<string>();
                foreach (object objValue in lstValues)
                {
                    // Named by the command's current parameter count, so names stay unique across
                    // filters and follow any parameters the caller added first.
                    string strParam = "@f" + p_objCommand.Parameters.Count;
                    // Non-numeric values, enums included, are bound as their text.
                    p_objCommand.Parameters.AddWithValue(strParam, IsNumber(objValue) ? objValue : objValue.ToString());
                    lstParams.Add(strParam);
                }
                // An IN filter with two values gives "Table_ID" IN (@f0, @f1).
                string strValue = objFilter.Operator == Operator.IN ? "(" + string.Join(", ", lstParams) + ")" : lstParams[0];
                lstConditions.Add("\"" + objFilter.FieldName + "\"" + GetOperatorText(objFilter.Operator) + strValue);
            }
            // Empty when there is no filter, so the caller's statement applies to every row.
            return lstConditions.Count == 0 ? string.Empty : " WHERE " + string.Join(" " + p_objLogicalOperator + " ", lstConditions);
        }

        #endregion
    }
}
