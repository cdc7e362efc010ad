/*
 * Checks the hex view against the database file's own bytes: which page is shown, the colour of
 * each byte range, stepping between records of a chosen type, and the record pane that a clicked
 * byte opens. Each test builds a database, adds it, selects a table and opens the Hex tab. It then
 * reads the viewer's private fields (m_lStartOffset, m_objData, m_objBackColors,
 * m_lSelectionStart) and compares them with File.ReadAllBytes.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HexViewer;
using SQLiteForensicExplorer;
using Xunit;

namespace Tests
{
    public partial class ProgramTests
    {
        [Fact]
        public void J07_Hex_ShowsTheTablePagesAsInTheFile_AndJ08_StepsIntoTheNextPageToTheDeletedRecord()
        {
            // the view keeps one record counter a type, from table to table: the walk runs first, from a new program's
            StepsThroughTheDeletedRecordsBothWays_AndNextFindsTheSecuredOne();

            // Each row is "note-NN-" plus 120 hex characters, 128 bytes in all. Forty rows (about
            // 5120 bytes) outgrow one 4096-byte page, so the table's root becomes an interior page
            // over leaves. Row 3 is then deleted.
            string strPath = ProgramDriver.MakeDatabase("hexnotes.db", "CREATE TABLE notes(body TEXT);" +
                "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 40) " +
                "INSERT INTO notes SELECT printf('note-%02d-%s', i, hex(zeroblob(60))) FROM n;" +
                "DELETE FROM notes WHERE rowid = 3;");
            byte[] arrFile = File.ReadAllBytes(strPath);
            ProgramDriver.AddFile(strPath);
            SysHexViewer objHex = ProgramDriver.TabView.hexView1.sysHexViewer1;

            // the table's first page is its root, an interior page: no records, the rest unallocated
            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "notes"));
            ProgramDriver.Click(ProgramDriver.TabView, "HexViewTabItem_Click");
            // In a new SQLite file, page 1 holds the file header and the schema, so the table's
            // root, page 2, starts at byte 4096.
            Assert.Equal(4096L, ProgramDriver.Get<long>(objHex, "m_lStartOffset"));
            Assert.Equal(arrFile.Skip(4096).Take(4096), ProgramDriver.Get<byte[]>(objHex, "m_objData"));
            // Byte 100 lies past the small header and few child pointers of an interior page, so
            // it is checked for that area's colour.
            Assert.Equal(ColorTranslator.FromHtml("#fee3ba").ToArgb(), ProgramDriver.Get<Color[]>(objHex, "m_objBackColors")[100].ToArgb());

            // J08: Deleted, next record: the root has none, so the leaf holding it is read and its red range selected
            ComboBox objTypes = ProgramDriver.Get<ComboBox>(ProgramDriver.TabView, "combBoxRecordTypes");
            Assert.Equal(new[] { "Active", "Deleted", "Secured", "Unallocated" }, objTypes.Items.Cast<string>());
            // Index 1 is Deleted in the list asserted above.
            objTypes.SelectedIndex = 1;
            ProgramDriver.Click(ProgramDriver.TabView, "btnNextRecords_Click");
            long lPage = ProgramDriver.Get<long>(objHex, "m_lStartOffset");
            byte[] arrShown = ProgramDriver.Get<byte[]>(objHex, "m_objData");
            // Next moved past the root to a leaf that lies later in the file.
            Assert.True(lPage > 4096);
            Assert.Equal(arrFile.Skip((int)lPage).Take(4096), arrShown);
            // iDeleted is where the deleted row's text begins; its record header lies before it.
            int iDeleted = Encoding.ASCII.GetString(arrShown).IndexOf("note-03-");
            Color[] arrColors = ProgramDriver.Get<Color[]>(objHex, "m_objBackColors");
            long lSelected = ProgramDriver.Get<long>(objHex, "m_lSelectionStart");
            int iRed = ColorTranslator.FromHtml("#f54a4c").ToArgb();
            // The byte just before the selection must not be red, so the red range begins exactly
            // at the selection.
            Assert.NotEqual(iRed, arrColors[lSelected - 1].ToArgb());
            // Every byte from the selection start through the first text byte must be red. For
            // example, a selection at 200 with the text at 210 checks 11 colours.
            Assert.All(arrColors.Skip((int)lSelected).Take(iDeleted - (int)lSelected + 1), c => Assert.Equal(iRed, c.ToArgb()));

            // Next: the table's following page, its records green where their bytes stand
            ProgramDriver.Click(ProgramDriver.Get<SysPageNaviagatorView>(ProgramDriver.TabView, "PageNaviagatorHexView"), "btnNext_Click");
            // Next shows the adjacent page in the file, lPage + 4096, which is expected to hold
            // row 40.
            Assert.Equal(lPage + 4096, ProgramDriver.Get<long>(objHex, "m_lStartOffset"));
            arrShown = ProgramDriver.Get<byte[]>(objHex, "m_objData");
            Assert.Equal(arrFile.Skip((int)lPage + 4096).Take(4096), arrShown);
            int iActive = Encoding.ASCII.GetString(arrShown).IndexOf("note-40-");
            Assert.Contains(ProgramDriver.Get<Color[]>(objHex, "m_objBackColors")[iActive].ToArgb(), new[] { "#62c544", "#8fdd77", "#c9fbb9" }.Select(s => ColorTranslator.FromHtml(s).ToArgb()));

            // with the Hex tab selected, a click on the file node shows the file from its header
            ProgramDriver.Select(ProgramDriver.FileNode(strPath));
            // With the file node selected, the viewer starts at offset 0 and shows the first 4096
            // bytes.
            Assert.Equal(0L, ProgramDriver.Get<long>(objHex, "m_lStartOffset"));
            Assert.Equal(arrFile.Take(4096), ProgramDriver.Get<byte[]>(objHex, "m_objData"));
        }

        /// <summary>J08: Next and Previous walk the deleted records across pages; Next with Secured finds a secured one.</summary>
        private static void StepsThroughTheDeletedRecordsBothWays_AndNextFindsTheSecuredOne()
        {
            // Each row is "note-NNN-" plus 90 hex characters, 99 bytes in all. With 1024-byte
            // pages, about nine rows fit on a leaf, so the deleted rowids 5 to 7, 30 to 31 and 58
            // lie on several different pages.
            string strRows = "CREATE TABLE memos(body TEXT);" +
                "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 60) " +
                "INSERT INTO memos SELECT printf('note-%03d-%s', i, hex(zeroblob(45))) FROM n;" +
                "DELETE FROM memos WHERE rowid IN (5, 6, 7, 30, 31, 58);";
            string strPath = ProgramDriver.MakeDatabase("stepnotes.db", "PRAGMA page_size = 1024;" + strRows);
            byte[] arrFile = File.ReadAllBytes(strPath);
            ProgramDriver.AddFile(strPath);
            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "memos"));
            ProgramDriver.Click(ProgramDriver.TabView, "HexViewTabItem_Click");
            SysHexViewer objHex = ProgramDriver.TabView.hexView1.sysHexViewer1;
            ComboBox objTypes = ProgramDriver.Get<ComboBox>(ProgramDriver.TabView, "combBoxRecordTypes");
            Assert.True(objTypes.Left >= 0, "the record-type box lies inside its panel, so its caption reads in full");
            // Index 1 selects Deleted.
            objTypes.SelectedIndex = 1;
            // fnStep clicks a handler and turns the selection into a file offset, m_lStartOffset
            // plus m_lSelectionStart. It reads 24 bytes there, which span the record header and
            // the start of the text, and returns the 8 characters from "note-", for example
            // "note-005".
            System.Func<string, string> fnStep = strHandler =>
            {
                ProgramDriver.Click(ProgramDriver.TabView, strHandler);
                long lSelected = ProgramDriver.Get<long>(objHex, "m_lStartOffset") + ProgramDriver.Get<long>(objHex, "m_lSelectionStart");
                string strRecord = Encoding.ASCII.GetString(arrFile, (int)lSelected, 24);
                return strRecord.Substring(strRecord.IndexOf("note-"), 8);
            };

            // Six presses of Next must visit the deleted rows in rowid order, across the pages.
            Assert.Equal(new[] { "note-005", "note-006", "note-007", "note-030", "note-031", "note-058" },
                Enumerable.Range(0, 6).Select(i => fnStep("btnNextRecords_Click")));
            // Previous walks back across the pages; its first press re-selects the record Next left selected
            Assert.Equal(new[] { "note-058", "note-031", "note-030", "note-007", "note-006", "note-005" },
                Enumerable.Range(0, 6).Select(i => fnStep("btnPrevRecords_Click")));

            // Secured: on a file deleted with secure_delete on, Next selects a record in the secured colour
            string strSecure = ProgramDriver.MakeDatabase("stepsecure.db", "PRAGMA page_size = 1024; PRAGMA secure_delete = ON;" + strRows);
            ProgramDriver.AddFile(strSecure);
            ProgramDriver.Select(ProgramDriver.TableNode(strSecure, "memos"));
            ProgramDriver.Click(ProgramDriver.TabView, "HexViewTabItem_Click");
            // Index 2 selects Secured.
            objTypes.SelectedIndex = 2;
            ProgramDriver.Click(ProgramDriver.TabView, "btnNextRecords_Click");
            // Reads the colour of the first selected byte.
            Color objSelected = ProgramDriver.Get<Color[]>(objHex, "m_objBackColors")[ProgramDriver.Get<long>(objHex, "m_lSelectionStart")];
            Assert.Contains(objSelected.ToArgb(), new[] { "#4daff3", "#79c8fe", "#bfe5fe" }.Select(s => ColorTranslator.FromHtml(s).ToArgb()));
        }

        [Fact]
        public void J09_RecordDetail_AByteClickedShowsItsRecordInTheRecordPane_AndOutsideAnyRecordKeepsTheViewer()
        {
            string strPath = ProgramDriver.MakeDatabase("hexbirds.db", "CREATE TABLE birds(name TEXT, wings INTEGER);" +
                "INSERT INTO birds VALUES ('robin', 2), ('wren', 2), ('kiwi', 2);");
            ProgramDriver.AddFile(strPath);
            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "birds"));
            ProgramDriver.Click(ProgramDriver.TabView, "HexViewTabItem_Click");
            SysHexViewer objHex = ProgramDriver.TabView.hexView1.sysHexViewer1;
            long lPage = ProgramDriver.Get<long>(objHex, "m_lStartOffset");
            // iWren is the offset of "wren" within the page that is shown.
            int iWren = Encoding.ASCII.GetString(ProgramDriver.Get<byte[]>(objHex, "m_objData")).IndexOf("wren");
            RecordView objRecordView = ProgramDriver.Get<RecordView>(ProgramDriver.Form, "recordView1");

            // the page header holds no record: nothing to show, the viewer still answers clicks
            ProgramDriver.Call(ProgramDriver.TabView, "sysHexViewer1_OnGetPosition", lPage);
            Assert.True(objHex.Enabled);

            // One byte past the start of "wren" lies inside wren's record.
            ProgramDriver.Call(ProgramDriver.TabView, "sysHexViewer1_OnGetPosition", lPage + iWren + 1);
            Assert.Equal("wren", objRecordView.dataGridViewOfRecords[0, 0].Value);
            byte[] arrRecord = ProgramDriver.Get<byte[]>(objRecordView.sysHexViewerOfRecord, "m_objData");
            long lRecord = ProgramDriver.Get<long>(objRecordView.sysHexViewerOfRecord, "m_lStartOffset");
            // The record viewer shows bytes starting at lRecord. Adding the index of "wren" within
            // those bytes must land on the same file offset, so the pane holds the clicked
            // record's real bytes.
            Assert.Equal(lPage + iWren, lRecord + Encoding.ASCII.GetString(arrRecord).IndexOf("wren"));
            // With robin absent, the pane holds only the one record.
            Assert.DoesNotContain("robin", Encoding.ASCII.GetString(arrRecord));
        }
    }
}
