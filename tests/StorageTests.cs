/*
 * Exercises three storage-side pieces against a temporary directory. StorageBusiness writes rows
 * into master, case and reader SQLite databases and reads them back; SearchManager indexes two
 * records and searches them; FileMarkerIdentifier names a file type from its leading bytes. The
 * storage test creates the databases in order (master, then case, then reader) and adds rows for
 * each level. It then reads them back through filters joined with AND or OR, and deletes them. The
 * reader database is named both by its path and by the MD5Value "abc" carried in its
 * SourceFilesInfo row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using CaseManager;
using FileItems;
using FileTypeIdentifier;
using Forensic.StorageFramework;
using Forensic.StorageFramework.Table_Column;
using ISearch;
using Microsoft.Data.Sqlite;
using Xunit;
using Record = FileItems.Record;

namespace Tests
{
    public class StorageTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test works in a directory of its own.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "storage_" + Guid.NewGuid().ToString("N"));

        public StorageTests()
        {
            // CASE_1 is made up front as the directory that holds the case database.
            Directory.CreateDirectory(Path.Combine(m_strDir, "CASE_1"));
        }

        public void Dispose()
        {
            // Pooled connections can keep the database files open, which would make the recursive
            // delete fail.
            SqliteConnection.ClearAllPools();
            Directory.Delete(m_strDir, true);
        }

        // Case, file, table and record rows saved and read back through the three levels, as StorageManager
        // drives them in DataSet mode; paths joined with "\\" as the program joins them.
        [Fact]
        public void StorageRoundTripThroughTheThreeLevels()
        {
            StorageBusiness objStorage = new StorageBusiness();
            string strMaster = m_strDir + "\\glb.db", strCase = m_strDir + "\\CASE_1\\CM.db", strReader = m_strDir + "\\CASE_1\\abc\\abc.db";
            objStorage.Create_DataBase_Tables(strMaster, DatabaseType.MASTER_DB);
            objStorage.AddRecordsToTransaction(strMaster, TableType.CaseInfo, new CaseTabValue { CaseID = "c1", CaseName = "CASE_1", CaseDatabasePath = "CM.db", CaseDirPath = m_strDir + "\\CASE_1" });
            objStorage.Create_DataBase_Tables(strCase, DatabaseType.CASE_DB);
            objStorage.Create_DataBase_Tables(strReader, DatabaseType.READER_DB, false);
            // Later AddRecord and ReadRecords calls pass the same key "abc" that this row carries
            // as MD5Value.
            objStorage.AddRecordsToTransaction(strCase, TableType.SourceFilesInfo, new SourceFilesValue { MD5Value = "abc", SourceFileDBPath = strReader, SrcFileName = "a.db", CaseID = "c1" });
            objStorage.AddRecord("abc", TableType.TableInfo, new TableValue { m_TableID = "t1", m_Table_Name = "users", m_Table_Type = "Table", m_Table_Object = new byte[] { 1 } });
            string[][] arrRecords = { new[] { "r1", "t1", "ACTIVE" }, new[] { "r2", "t1", "DELETED" }, new[] { "r3", "t2", "ACTIVE" } };
            // Offsets 900, 5000 and 10000 fall in the first, second and third 4096-byte pages,
            // which the page filter below tells apart.
            ulong[] arrOffsets = { 900, 5000, 10000 };
            for (int i = 0; i < arrRecords.Length; i++)
            {
                // Each record gets a matching property row with the same ids and type, and an end
                // offset 50 bytes past its start.
                objStorage.AddRecord("abc", TableType.RecordsInfo, new RecordInfoValue { Record_ID = arrRecords[i][0], Table_ID = arrRecords[i][1], m_RecordItem_Type = arrRecords[i][2], m_RecordDataBase_Type = "Table", RecordItem_Object = new byte[] { (byte)i } });
                objStorage.AddRecord("abc", TableType.RecordsInfoProperty, new RecordInfoPropertyValue { Record_ID = arrRecords[i][0], Table_ID = arrRecords[i][1], Record_Type = arrRecords[i][2], Record_StartOffset = arrOffsets[i], Record_EndOffset = arrOffsets[i] + 50 });
            }
            objStorage.RunTransaction(strReader, TableType.RecordsInfo);

            Assert.True(File.Exists(Path.Combine(m_strDir, "CASE_1", "CM.db")));
            DataTable objCase = objStorage.GetFilteredTable(strMaster, TableType.CaseInfo, new[] { new Filter("CaseID", "c1") }).Tables[0];
            Assert.Equal(m_strDir + "\\CASE_1", objCase.Rows[0]["CaseDirectoryPath"]);
            Assert.Equal("CM.db", objCase.Rows[0]["CaseDatabasePath"]);
            // A null key reads SourceFilesInfo, and the row returned keeps the reader path saved
            // for "abc".
            DataTable objFile = objStorage.ReadRecords(null, TableType.SourceFilesInfo, new[] { new Filter("MD5Value", "abc") }, Logical_Operator.OR).Tables[0];
            Assert.Equal(strReader, objFile.Rows[0]["SourceFileDBPath"]);
            Assert.Equal("users", objStorage.ReadRecords("abc", TableType.TableInfo, null, Logical_Operator.OR).Tables[0].Rows[0]["Table_Name"]);

            // With AND, only r1 is both in t1 and ACTIVE: r2 is DELETED and r3 belongs to t2. With
            // OR, each row meets at least one filter (r1 and r2 by t1, r3 by ACTIVE), so all three
            // return. The enum value ACTIVE matches the stored text "ACTIVE".
            Filter[] arrActiveOfT1 = { new Filter("Table_ID", "t1"), new Filter("RecordItem_Type", RECORD_TYPE.ACTIVE) };
            DataTable objActive = objStorage.ReadRecords("abc", TableType.RecordsInfo, arrActiveOfT1, Logical_Operator.AND).Tables[0];
            Assert.Equal(new object[] { "r1" }, ColumnValues(objActive, "RecordItem_ID"));
            Assert.Equal(new object[] { "r1", "r2", "r3" }, ColumnValues(objStorage.ReadRecords("abc", TableType.RecordsInfo, arrActiveOfT1, Logical_Operator.OR).Tables[0], "RecordItem_ID"));
            // The records whose start offset stands in a page.
            Filter[] arrPage = { new Filter { FieldName = "RecordItem_StartOffset", Value = 4096UL, Operator = Operator.greaterthanequalto },
                                 new Filter { FieldName = "RecordItem_StartOffset", Value = 8191UL, Operator = Operator.lesserthanequalto } };
            // Both bounds are inclusive, so 4096 to 8191 covers the second page: of 900, 5000 and
            // 10000, only r2's 5000 qualifies.
            Assert.Equal(new object[] { "r2" }, ColumnValues(objStorage.ReadRecords("abc", TableType.RecordsInfoProperty, arrPage, Logical_Operator.AND).Tables[0], "RecordItem_ID"));
            // IN takes its values from ListValue rather than Value.
            Filter objIn = new Filter { FieldName = "RecordItem_ID", ListValue = new List<string> { "r1", "r3" }, Operator = Operator.IN };
            Assert.Equal(new object[] { "r1", "r3" }, ColumnValues(objStorage.ReadRecords("abc", TableType.RecordsInfo, new[] { objIn }, Logical_Operator.OR).Tables[0], "RecordItem_ID"));

            // A null filter list deletes every row of the table.
            objStorage.DeleteRecords(strReader, TableType.RecordsInfo, null, Logical_Operator.OR);
            objStorage.DeleteRecords(strCase, TableType.SourceFilesInfo, new[] { new Filter("MD5Value", "abc") }, Logical_Operator.OR);
            Assert.Empty(objStorage.ReadRecords("abc", TableType.RecordsInfo, null, Logical_Operator.OR).Tables[0].Rows);
            Assert.Empty(objStorage.ReadRecords(null, TableType.SourceFilesInfo, null, Logical_Operator.OR).Tables[0].Rows);
        }

        // Two records indexed; a word one holds is found with its file, table and record ids, a word neither holds is not.
        [Fact]
        public void SearchFindsTheRecordHoldingTheWord()
        {
            SearchManager objSearch = new SearchManager();
            List<Record> lstFound = new List<Record>();
            objSearch.OnSearchDocument += objRecord => lstFound.Add((Record)objRecord);
            objSearch.InitializeIndexWriter(m_strDir);
            // The second record carries a null value, and indexing accepts it.
            objSearch.BuildIndex(new IndexParams { m_strFileId = "f1", m_strIndexPath = m_strDir, m_objRecord = NewRecord("t1", "r1", "Alice", "alice@mail.example") });
            objSearch.BuildIndex(new IndexParams { m_strFileId = "f1", m_strIndexPath = m_strDir, m_objRecord = NewRecord("t2", "r7", "Bob", null) });
            // The index is closed before any search runs.
            objSearch.CloseIndex();

            // "ALICE" finds the record holding "Alice", so matching ignores case.
            objSearch.Search(new SearchParams { m_strIndexFilePath = m_strDir, m_strSearchItem = "ALICE" });
            Record objHit = Assert.Single(lstFound);
            // A hit comes back as a record whose first three columns carry the file, table and
            // record ids, with the table id's column named after the Keyword field.
            Assert.Equal(new[] { "f1", "t1", "r1" }, new[] { objHit.m_ColumnList[0].m_strColumnValue, objHit.m_ColumnList[1].m_strColumnValue, objHit.m_ColumnList[2].m_strColumnValue });
            Assert.Equal(SearchManager.IndexPropeties.Keyword.ToString(), objHit.m_ColumnList[1].m_strColumnName);
            lstFound.Clear();
            // "carol" appears in neither indexed record, so no hit is raised.
            objSearch.Search(new SearchParams { m_strIndexFilePath = m_strDir, m_strSearchItem = "carol" });
            Assert.Empty(lstFound);
        }

        [Fact]
        public void FileMarkersGiveTheExtension()
        {
            FileMarkerIdentifier objIdentifier = new FileMarkerIdentifier();
            // Each call passes only a file's leading bytes, and the extension comes back without a
            // dot.
            Assert.Equal("png", objIdentifier.GetFileType(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13 }));
            Assert.Equal("pdf", objIdentifier.GetFileType(Encoding.ASCII.GetBytes("%PDF-1.4\n%")));
        }

        private static object[] ColumnValues(DataTable p_objTable, string p_strColumn)
        {
            List<object> lstValues = new List<object>();
            // Sorting by the column makes the comparison independent of the order the rows come
            // back in.
            foreach (DataRow objRow in p_objTable.Select("", p_strColumn))
            {
                lstValues.Add(objRow[p_strColumn]);
            }
            return lstValues.ToArray();
        }

        /// <summary>
        /// Builds an in-memory record carrying its record id, its table id and one unnamed column
        /// per value, which is all that BuildIndex is given here.
        /// </summary>
        private static Record NewRecord(string p_strTableId, string p_strRecordId, params string[] p_arrValues)
        {
            Record objRecord = new Record();
            objRecord.m_objRecordID = new RecordID { m_strRecordID = p_strRecordId, m_ObjTableID = new TableID { m_strTableID = p_strTableId } };
            objRecord.m_ColumnList = Array.ConvertAll(p_arrValues, strValue => new Column { m_strColumnValue = strValue });
            return objRecord;
        }
    }
}
