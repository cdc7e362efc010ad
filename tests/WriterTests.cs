/*
 * Exports small sets of records through the program's WritingManager into a temporary directory,
 * then reads the files back to check them. The CSV test compares the file line by line with exact
 * expected text. The PDF test extracts every word with PdfPig and looks for each column name and
 * value. Export follows the Manager's call order, and MakeRecord builds each record with three
 * columns.
 */
using System;
using System.IO;
using System.Linq;
using FileItems;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Model;
using UglyToad.PdfPig;
using Xunit;
using Record = FileItems.Record;

namespace Tests
{
    /// <summary>
    /// The CSV and PDF writer plug-ins, loaded and driven by the program's WritingManager.
    /// </summary>
    public class WriterTests : IDisposable
    {
        /// <summary>
        /// Uses the "N" GUID format (32 hex digits, no hyphens). xUnit makes a new instance for
        /// each test, so every test writes into its own directory.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "WriterTests_" + Guid.NewGuid().ToString("N"));

        public WriterTests()
        {
            Directory.CreateDirectory(m_strDir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the exported files once xUnit disposes the
            // instance after each test.
            Directory.Delete(m_strDir, true);
        }

        [Fact]
        public void CsvWriterWritesHeaderAndRecordsInOrder()
        {
            string strFile = Path.Combine(m_strDir, "records.csv");
            Export(Enumerators.ExportType.CSV, strFile, new[]
            {
                MakeRecord("1", "Alice", "Smith, Jane"),
                MakeRecord("2", "Bob", "say \"hi\""),
                MakeRecord("3", "Carol", "a \"b\", c"),
            });

            // Fields holding a comma or quote are wrapped in quotes with inner quotes doubled, so
            // say "hi" becomes "say ""hi""". Plain fields stay bare.
            Assert.Equal(new[]
            {
                "id,name,note",
                "1,Alice,\"Smith, Jane\"",
                "2,Bob,\"say \"\"hi\"\"\"",
                "3,Carol,\"a \"\"b\"\", c\"",
            }, File.ReadAllLines(strFile));
        }

        [Fact]
        public void PdfWriterWritesEveryColumnNameAndValue()
        {
            string strFile = Path.Combine(m_strDir, "records.pdf");
            // Forty records are enough to push the table past one page, which the assertion below
            // requires.
            Record[] arrRecords = Enumerable.Range(1, 40).Select(i => MakeRecord("row" + i, "name" + i, "note, " + i)).ToArray();
            Export(Enumerators.ExportType.PDF, strFile, arrRecords);

            string strText;
            using (PdfDocument objPdf = PdfDocument.Open(strFile))
            {
                Assert.True(objPdf.NumberOfPages > 1);
                // Padding both ends with spaces makes each Contains check match whole words only,
                // so " name1 " cannot match inside " name10 ".
                strText = " " + string.Join(" ", objPdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text)) + " ";
            }
            // Checks 40 × 3 = 120 name and value pairs; the names repeat on every record.
            foreach (Column objColumn in arrRecords.SelectMany(r => r.m_ColumnList))
            {
                Assert.Contains(" " + objColumn.m_strColumnName + " ", strText);
                Assert.Contains(" " + objColumn.m_strColumnValue + " ", strText);
            }
        }

        /// <summary>
        /// Exports the records through the program's WritingManager as the Manager drives it: CreateBackupFile loads the
        /// writer plug-in named in WriterList.xml, then InitializeParames, AddItem for each record, CommitWriter.
        /// </summary>
        private static void Export(Enumerators.ExportType p_ExportType, string p_strFile, Record[] p_arrRecords)
        {
            WritingManager objWritingManager = new WritingManager();
            // Each boolean result is asserted, so a failing step stops the test at that step.
            Assert.True(objWritingManager.CreateBackupFile(p_ExportType, p_strFile));
            objWritingManager.InitializeParames(p_strFile, p_ExportType);
            foreach (Record objRecord in p_arrRecords)
            {
                Assert.True(objWritingManager.AddItem(objRecord));
            }
            Assert.True(objWritingManager.CommitWriter());
        }

        private static Record MakeRecord(string p_strId, string p_strName, string p_strNote)
        {
            Record objRecord = new Record();
            objRecord.m_strTableName = "people";
            objRecord.m_objRecordID = new RecordID();
            objRecord.m_objRecordID.m_strRecordID = p_strId;
            objRecord.m_objRecordID.m_ObjTableID = new TableID();
            objRecord.m_objRecordID.m_ObjTableID.m_strTableID = "people";
            objRecord.m_objRecordID.m_ObjTableID.m_objFileID = new FileID();
            objRecord.m_objRecordID.m_ObjTableID.m_objFileID.m_strFileID = "file1";
            objRecord.m_objRecordID.m_ObjTableID.m_objFileID.m_strReaderID = "SQLiteReader";
            // This column order sets the CSV header, id,name,note.
            objRecord.m_ColumnList = new[] { MakeColumn("id", p_strId), MakeColumn("name", p_strName), MakeColumn("note", p_strNote) };
            return objRecord;
        }

        private static Column MakeColumn(string p_strName, string p_strValue)
        {
            Column objColumn = new Column();
            objColumn.m_strColumnName = p_strName;
            objColumn.m_strColumnValue = p_strValue;
            return objColumn;
        }
    }
}
