/*
 * Builds small SQLite files with Microsoft.Data.Sqlite in a per-test temporary directory, then
 * drives the reader plug-in over them through its events and checks what it reports against the
 * raw file bytes. Each test creates a reader with CreateReader, then runs Scan to collect the
 * tables raised by eGetTable; it may then run Read, which collects the records raised for one
 * table. Listeners are attached before each call because the lists are read as soon as the call
 * returns. BytesOf cuts a value back out of the file from the offsets the reader reports, so a
 * test can prove those offsets point at the value itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using FileItems;
using Forensic.FileCommon;
using Forensic.FileReader;
using IDatabaseFile;
using Microsoft.Data.Sqlite;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Model;
using SQLiteReader;
using Xunit;
using Record = FileItems.Record;

namespace Tests
{
    /// <summary>
    /// The byte-level reader plug-in, created as ReadingManager creates it, on SQLite files that the tests make.
    /// </summary>
    public class ReaderTests : IDisposable
    {
        /// <summary>
        /// Five-digit numbers 00000 to 00999 joined give 1000 × 5 = 5000 characters, more than one
        /// 4096-byte page holds. The body of the "long" note is therefore stored partly in its cell
        /// and partly on overflow pages.
        /// </summary>
        private static readonly string LongBody = string.Concat(Enumerable.Range(0, 1000).Select(i => i.ToString("D5")));
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a directory of its own and
        /// never meets another test's files.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "ReaderTests_" + Guid.NewGuid().ToString("N"));
        private readonly string m_strDb;

        public ReaderTests()
        {
            // Sets up the native SQLite provider that Microsoft.Data.Sqlite needs before the first
            // connection is opened.
            SQLitePCL.Batteries.Init();
            Directory.CreateDirectory(m_strDir);
            m_strDb = Path.Combine(m_strDir, "evidence.db");
            using (SqliteConnection objConnection = Open(m_strDb))
            {
                // With secure_delete off, the deleted rows' bytes stay in the page's free space
                // for the deleted-record and page tests to carve. Bob and Eve are deleted after
                // all five inserts, so people keeps three live rows (Alice, Carol, Dave) and two
                // deleted ones.
                Execute(objConnection, "PRAGMA secure_delete=OFF;" +
                    "CREATE TABLE people(id INTEGER PRIMARY KEY, name TEXT NOT NULL, age INTEGER, photo BLOB);" +
                    "CREATE TABLE notes(title VARCHAR(20), body TEXT);" +
                    "INSERT INTO people(name, age, photo) VALUES ('Alice', 30, x'CAFE'), ('Bob', 41, NULL), ('Carol', 52, NULL), ('Dave', 63, NULL), ('Eve', 74, NULL);" +
                    "INSERT INTO notes VALUES ('short', 'hello'), ('long', '" + LongBody + "');" +
                    "DELETE FROM people WHERE name IN ('Bob', 'Eve');");
            }
        }

        public void Dispose()
        {
            // Removes the directory and every database the tests wrote in it. Connections are
            // opened without pooling, so no handle still holds these files.
            Directory.Delete(m_strDir, true);
        }

        [Fact]
        public void Scan_FindsEachTableWithItsColumnsAndEndsWithTheFileProperties()
        {
            List<DatabaseTable> lstTables = Scan(CreateReader(m_strDb), null, out ScanCompletedParams objDone, out List<object> lstProgress);

            Assert.Equal(new[] { "people", "notes" }, lstTables.Select(t => t.m_strTableName));
            Assert.Equal(new[] { "id", "name", "age", "photo" }, lstTables[0].ColumnList.Cast<string>());
            Assert.Equal(new[] { "title", "body" }, lstTables[1].ColumnList.Cast<string>());
            Assert.Equal(DatabaseTable.DatabaseTableTypes.SQLITE, lstTables[0].m_objTableType);
            // The total counts live rows only: five inserted less two deleted gives 3, and the two
            // deleted rows are counted apart.
            Assert.Equal(3u, lstTables[0].m_uiNo_of_TotalRecords);
            Assert.Equal(2u, lstTables[0].m_uiNO_of_DeletedRecords);
            Assert.True(lstTables[1].DataPageNumberList.Count > 0);
            Assert.Equal(100, lstProgress.Last());
            Assert.Equal("4096", objDone.m_objDatabaseInfo.Page_Size);
            // A file of 8 pages is 32768 bytes, and 32768 / 4096 gives "8"; the reader's count
            // must agree with the length on disk.
            Assert.Equal((new FileInfo(m_strDb).Length / 4096).ToString(), objDone.m_objDatabaseInfo.No_Of_Pages);
            Assert.Equal(objDone.m_strSrcFileID, lstTables[0].m_ObjTableID.m_objFileID.m_strFileID);
        }

        [Fact]
        public void GetTableRecord_AllRecords_GivesValuesWhereTheyStandInTheFile()
        {
            IDatabaseReader objReader = CreateReader(m_strDb);
            List<DatabaseTable> lstTables = Scan(objReader, null, out ScanCompletedParams objDone, out List<object> lstProgress);
            byte[] arrFile = File.ReadAllBytes(m_strDb);

            // Page number 0 reads the whole table. Here only live rows come back, in the order
            // they were inserted, followed by the table itself from eTableComplete.
            List<object> lstPeople = Read(objReader, lstTables[0], RecordParams.RECORD_TYPE.ALLRECORD, 0);
            Assert.Same(lstTables[0], lstPeople.Last());
            List<Record> lstRecords = lstPeople.OfType<Record>().ToList();
            Assert.Equal(new[] { "Alice", "Carol", "Dave" }, lstRecords.Select(r => r.m_ColumnList[1].m_strColumnValue));
            Assert.All(lstRecords, r => Assert.Equal(RECORD_TYPE.ACTIVE, r.m_RecordType));
            // Column 0 reads "1" although id is the rowid alias and is not kept in the record
            // body. The blob x'CAFE' comes back as the hex text "CAFE".
            Assert.Equal(new[] { "1", "30", "CAFE" }, new[] { 0, 2, 3 }.Select(i => lstRecords[0].m_ColumnList[i].m_strColumnValue));
            // Cutting the whole file at the column's start and end offsets must give the value's
            // own bytes, so the offsets count from the start of the file.
            Assert.Equal("Alice", Encoding.UTF8.GetString(BytesOf(arrFile, lstRecords[0].m_ColumnList[1])));
            Assert.Equal(new byte[] { 0xCA, 0xFE }, BytesOf(arrFile, lstRecords[0].m_ColumnList[3]));

            // The last record of notes is the "long" row, the second one inserted.
            Record objLong = Read(objReader, lstTables[1], RecordParams.RECORD_TYPE.ALLRECORD, 0).OfType<Record>().Last();
            Column objBody = objLong.m_ColumnList[1];
            Assert.Equal(LongBody, objBody.m_strColumnValue);
            // The 5000-character body does not fit in one page, so part of it sits on overflow
            // pages. BytesOf must join the in-cell part with each overflow chunk to rebuild it.
            Assert.True(objBody.m_ListOfOverFlowPageData.Count > 0);
            Assert.Equal(LongBody, Encoding.UTF8.GetString(BytesOf(arrFile, objBody)));
            // The in-cell part of the body starts inside the record's own span, after its header
            // and the title.
            Assert.True(objLong.m_iRecordStartOffset < objBody.m_iColumnStartIndex && objBody.m_iColumnStartIndex < objLong.m_iRecordEndOffset);
            // Fails the test if a table or record, or anything either one references, cannot be
            // serialized by BinaryFormatter.
            new BinaryFormatter().Serialize(new MemoryStream(), new object[] { lstTables[0], objLong });
        }

        [Fact]
        public void GetTableRecord_DeletedRecords_CarvesTheDeletedRowsWithTheirValues()
        {
            IDatabaseReader objReader = CreateReader(m_strDb);
            DatabaseTable objPeople = Scan(objReader, null, out ScanCompletedParams objDone, out List<object> lstProgress)[0];
            byte[] arrFile = File.ReadAllBytes(m_strDb);

            List<Record> lstDeleted = Read(objReader, objPeople, RecordParams.RECORD_TYPE.DELETEDRECORD, 0).OfType<Record>().ToList();

            Assert.All(lstDeleted, r => Assert.Equal(RECORD_TYPE.DELETED, r.m_RecordType));
            // Rows carved from free space come back in no promised order, so the "name age" pairs
            // are sorted before comparing: "Bob 41" sorts before "Eve 74".
            Assert.Equal(new[] { "Bob 41", "Eve 74" }, lstDeleted.Select(r => r.m_ColumnList[1].m_strColumnValue + " " + r.m_ColumnList[2].m_strColumnValue).OrderBy(s => s));
            // Each carved name must also sit at its reported offsets, so a deleted value is
            // located in the file as well as recovered as text.
            Assert.All(lstDeleted, r => Assert.Equal(r.m_ColumnList[1].m_strColumnValue, Encoding.UTF8.GetString(BytesOf(arrFile, r.m_ColumnList[1]))));
        }

        [Fact]
        public void Page_GivesItsUnallocatedRegionAndAllItsRecords()
        {
            IDatabaseReader objReader = CreateReader(m_strDb);
            List<DatabaseTable> lstTables = Scan(objReader, null, out ScanCompletedParams objDone, out List<object> lstProgress);
            // DataPageNumberList holds 1-based page numbers, while getPageInfo takes a 0-based
            // m_iPageNo; the page therefore starts (iLeaf - 1) × 4096 bytes into the file.
            int iLeaf = (int)lstTables[0].DataPageNumberList[0];
            byte[] arrFile = File.ReadAllBytes(m_strDb);
            int iPage = (iLeaf - 1) * 4096;

            PageInfo objPage = objReader.getPageInfo(new PageInfo { m_iPageNo = iLeaf - 1, m_PageType = ReaderType.SQLITE });

            // A b-tree leaf has an 8-byte header, with the cell count in bytes 3–4 and the start
            // of the cell content area in bytes 5–6, both big-endian. The unallocated gap runs
            // from the end of the cell pointer array to that start. For a leaf at page 2 holding 3
            // cells, it begins at 4096 + 8 + 2 × 3 = 4110.
            Assert.Equal((ulong)(iPage + 8 + 2 * (arrFile[iPage + 3] << 8 | arrFile[iPage + 4])), objPage.m_PageUnAllocatedStartOffset);
            Assert.Equal((ulong)(iPage + (arrFile[iPage + 5] << 8 | arrFile[iPage + 6])), objPage.m_PageUnAllocatedEndOffset);
            Record objLong = Read(objReader, lstTables[1], RecordParams.RECORD_TYPE.ALLRECORD, 0).OfType<Record>().Last();
            // Overflow keys are 1-based page numbers, so the lookup subtracts one. An overflow
            // page has no b-tree layout, and getPageInfo gives null for it.
            int iOverflowPage = objLong.m_ColumnList[1].m_ListOfOverFlowPageData.Keys.First();
            Assert.Null(objReader.getPageInfo(new PageInfo { m_iPageNo = iOverflowPage - 1, m_PageType = ReaderType.SQLITE }));
            // Given a page number, the read covers that page alone and returns both kinds of row:
            // the three live rows and the two deleted rows still lying in its free space.
            List<Record> lstOnPage = Read(objReader, lstTables[0], RecordParams.RECORD_TYPE.ALLRECORD, iLeaf).OfType<Record>().ToList();
            Assert.Equal(3, lstOnPage.Count(r => r.m_RecordType == RECORD_TYPE.ACTIVE));
            Assert.Equal(2, lstOnPage.Count(r => r.m_RecordType == RECORD_TYPE.DELETED));
        }

        [Fact]
        public void Scan_OfAFileThatIsNotADatabase_FailsWithoutCompleting()
        {
            string strPath = Path.Combine(m_strDir, "notes.txt");
            // 300 bytes of text are long enough to hold a 100-byte SQLite header, yet they are not
            // a database.
            File.WriteAllText(strPath, new string('x', 300));
            IDatabaseReader objReader = CreateReader(strPath);
            bool blEvent = false;
            // Either event firing would mean the reader reported something for a file it rejected.
            objReader.eGetTable += o => blEvent = true;
            ((ISysFileReader)objReader).eScanCompleted += o => blEvent = true;

            Assert.Throws<InvalidDataException>(() => ((ISysFileReader)objReader).Scan(new ScanParams { m_strFilePath = strPath, m_strAssociateFilePath = "" }));
            Assert.False(blEvent);
        }

        [Fact]
        public void Journal_GivesTheRowsAsTheyStoodBeforeTheTransaction()
        {
            string strDb = Path.Combine(m_strDir, "hot.db");
            using (SqliteConnection objConnection = Open(Path.Combine(m_strDir, "live.db")))
            {
                // BEGIN leaves the transaction open after the command returns. The journal then
                // still holds the pages as they stood before the DELETE when both files are
                // copied, giving a database with a live journal beside it.
                Execute(objConnection, "PRAGMA secure_delete=OFF; CREATE TABLE t(id INTEGER PRIMARY KEY, v TEXT); INSERT INTO t(v) VALUES ('one'), ('two'), ('three');" +
                                       "BEGIN; DELETE FROM t WHERE v = 'two';");
                File.Copy(Path.Combine(m_strDir, "live.db"), strDb);
                File.Copy(Path.Combine(m_strDir, "live.db-journal"), strDb + "-journal");
                // The rollback restores live.db; only the copies keep the mid-transaction state.
                Execute(objConnection, "ROLLBACK;");
            }
            IDatabaseReader objReader = CreateReader(strDb);

            // With the journal path given, the scan raises exactly one table of type JOURNAL.
            DatabaseTable objTable = Scan(objReader, strDb + "-journal", out ScanCompletedParams objDone, out List<object> lstProgress)
                .Single(t => t.m_objTableType == DatabaseTable.DatabaseTableTypes.JOURNAL);
            Column objValue = Read(objReader, objTable, RecordParams.RECORD_TYPE.ALLRECORD, 0).OfType<Record>()
                .Select(r => r.m_ColumnList[1]).Single(c => c.m_strColumnValue == "two");

            // The offsets of the recovered "two" point into the journal file, not into the
            // database.
            Assert.Equal("two", Encoding.UTF8.GetString(BytesOf(File.ReadAllBytes(strDb + "-journal"), objValue)));
        }

        #region Helpers
        private static SqliteConnection Open(string p_strPath)
        {
            // With pooling off, disposing the connection releases the file before the test
            // directory is deleted.
            SqliteConnection objConnection = new SqliteConnection("Data Source=" + p_strPath + ";Pooling=False");
            objConnection.Open();
            return objConnection;
        }

        private static void Execute(SqliteConnection p_objConnection, string p_strSql)
        {
            using (SqliteCommand objCommand = p_objConnection.CreateCommand())
            {
                objCommand.CommandText = p_strSql;
                objCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The reader as the program loads it: ReadingManager reads ReaderList.xml and creates the plug-in's factory.
        /// </summary>
        private static IDatabaseReader CreateReader(string p_strPath)
        {
            ReadingManager objReadingManager = new ReadingManager();
            objReadingManager.CreateReaderFile(Enumerators.ReaderType.SQLITE, p_strPath, new FilePropertyParams());
            // Takes the reader that the manager created from its m_objReader field, so the tests
            // call the plug-in directly.
            return ProgramDriver.Get<IDatabaseReader>(objReadingManager, "m_objReader");
        }

        private static List<DatabaseTable> Scan(IDatabaseReader p_objReader, string p_strJournal, out ScanCompletedParams p_objDone, out List<object> p_lstProgress)
        {
            List<DatabaseTable> lstTables = new List<DatabaseTable>();
            List<object> lstProgress = new List<object>();
            ScanCompletedParams objDone = null;
            // The events are raised while Scan runs, so every handler must be attached before the
            // call.
            p_objReader.eGetTable += o => lstTables.Add((DatabaseTable)o);
            ((ISysFileReader)p_objReader).eScanProgress += lstProgress.Add;
            ((ISysFileReader)p_objReader).eScanCompleted += o => objDone = (ScanCompletedParams)o;
            ((ISysFileReader)p_objReader).Scan(new ScanParams { m_ObjScanType = ScanType.FULLSCAN, m_strAssociateFilePath = p_strJournal ?? "" });
            p_objDone = objDone;
            p_lstProgress = lstProgress;
            return lstTables;
        }

        /// <summary>
        /// The records raised by GetTableRecord, then the table raised by eTableComplete.
        /// </summary>
        private static List<object> Read(IDatabaseReader p_objReader, DatabaseTable p_objTable, RecordParams.RECORD_TYPE p_objType, int p_iPageNo)
        {
            List<object> lstItems = new List<object>();
            // One handler serves both events, so the table from eTableComplete lands after the
            // records in the same list.
            ReaderEventHandler objHandler = lstItems.Add;
            p_objReader.eRecordFound += objHandler;
            p_objReader.eTableComplete += objHandler;
            p_objReader.GetTableRecord(p_objTable, new RecordParams { m_RecordType = p_objType, m_pageNo = p_iPageNo });
            // Detaching lets the same reader be read again without an earlier list still
            // collecting items.
            p_objReader.eRecordFound -= objHandler;
            p_objReader.eTableComplete -= objHandler;
            return lstItems;
        }

        /// <summary>
        /// The bytes of a value as the program carves them: in the cell, then on each overflow page.
        /// </summary>
        private static byte[] BytesOf(byte[] p_arrFile, Column p_objColumn)
        {
            // End offsets are exclusive: a column from 4110 to 4115 yields the 5 bytes 4110 to
            // 4114.
            IEnumerable<byte> objBytes = p_arrFile.Skip((int)p_objColumn.m_iColumnStartIndex).Take((int)(p_objColumn.m_iColumnEndIndex - p_objColumn.m_iColumnStartIndex));
            // Overflow chunks are appended after the in-cell part, in the order the dictionary
            // enumerates them.
            foreach (OverFlowPageDataInfo objChunk in p_objColumn.m_ListOfOverFlowPageData.Values)
            {
                objBytes = objBytes.Concat(p_arrFile.Skip((int)objChunk.m_iOverFlowPageStartOffset).Take((int)(objChunk.m_iOverFlowPageEndOffset - objChunk.m_iOverFlowPageStartOffset)));
            }
            return objBytes.ToArray();
        }
        #endregion
    }
}
