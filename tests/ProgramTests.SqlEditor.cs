/*
 * Drives the SQL Editor tab: running queries from the Execute menu, paging through results,
 * refusing statements that are not SELECTs, saving and reopening a query, and previewing a cell's
 * full value. OpenSqlEditor adds the file, empties the current query, selects the file node and
 * opens the editor tab. QueryEditor finds the editor of whichever query tab is selected, so text
 * set through it goes to the tab that runs. ShownRows waits briefly and then reduces the grid to
 * its row count plus the first row's values, the form every assert compares against.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.View;
using Xunit;

namespace Tests
{
    public partial class ProgramTests
    {
        [Fact]
        public void J13_SqlEditor_SelectShowsItsFirst500Rows_NextAndPreviousPageThrough()
        {
            // 1200 rows, each with id i and name "n" followed by i, split into pages of 500: rows
            // 1 to 500, 501 to 1000, and 1001 to 1200.
            string strPath = ProgramDriver.MakeDatabase("query.db", "CREATE TABLE t(id INTEGER, name TEXT);" +
                "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1200) INSERT INTO t SELECT i, 'n' || i FROM n;");
            SysTabView objView = OpenSqlEditor(strPath);
            SysDataGridSQLite.SysDataGridSQLite objGrid = ProgramDriver.Get<SysDataGridSQLite.SysDataGridSQLite>(objView, "sysDataGridSQLite1");

            QueryEditor(objView).txtbxQuery.Text = "SELECT * FROM t ORDER BY id";
            ProgramDriver.Click(objView, "ExcuteMenuItem_Click");
            Assert.Equal("500 rows from 1 n1", ShownRows(objGrid));

            ProgramDriver.Click(objView, "btnNextPageRecord_Click");
            Assert.Equal("500 rows from 501 n501", ShownRows(objGrid));
            ProgramDriver.Click(objView, "btnNextPageRecord_Click");
            // The third page holds the 200 remaining rows, and Next is then disabled.
            Assert.Equal("200 rows from 1001 n1001", ShownRows(objGrid));
            Assert.False(ProgramDriver.Get<ButtonX>(objView, "btnNextPageRecord").Enabled);
            ProgramDriver.Click(objView, "btnPrevPageRecords_Click");
            Assert.Equal("500 rows from 501 n501", ShownRows(objGrid));
            // Going back a page enables Next again.
            Assert.True(ProgramDriver.Get<ButtonX>(objView, "btnNextPageRecord").Enabled);
            ProgramDriver.Click(objView, "btnPrevPageRecords_Click");
            Assert.Equal("500 rows from 1 n1", ShownRows(objGrid));
        }

        [Fact]
        public void J13_SqlEditor_AnUpdateIsRefusedWithTheWarningAndChangesNothing_ABadQueryShowsItsError()
        {
            string strPath = ProgramDriver.MakeDatabase("refused.db", "CREATE TABLE t(id INTEGER, note TEXT); INSERT INTO t VALUES (1, 'one');");
            SysTabView objView = OpenSqlEditor(strPath);
            byte[] arrBefore = File.ReadAllBytes(strPath);

            // The UPDATE is refused with this message, and the file's bytes must match those read
            // before the query ran.
            Assert.Equal("Only SELECT queries are supported.", ExecuteAndWarning(objView, "UPDATE t SET id = 2"));
            Assert.Equal(arrBefore, File.ReadAllBytes(strPath));
            // For a missing table, the engine's error text is carried in the warning.
            Assert.Contains("no such table", ExecuteAndWarning(objView, "SELECT * FROM nosuch"));
            // the table name is quoted where it stands as a word, not inside "select" or "note"
            Assert.Null(ExecuteAndWarning(objView, "select note from t"));
            Assert.Equal("1 rows from one", ShownRows(ProgramDriver.Get<SysDataGridSQLite.SysDataGridSQLite>(objView, "sysDataGridSQLite1")));
        }

        [Fact]
        public void J13_SqlEditor_ASavedQueryComesBackInOpenQuery_InItsOwnTab()
        {
            string strPath = ProgramDriver.MakeDatabase("saved.db", "CREATE TABLE t(id INTEGER, name TEXT); INSERT INTO t VALUES (1, 'one'), (7, 'seven');");
            SysTabView objView = OpenSqlEditor(strPath);
            QueryEditor(objView).txtbxQuery.Text = "SELECT name FROM t WHERE id = 7";
            // The AddQuery form is answered with a name and Save before the menu opens it.
            ProgramDriver.WhenShown<AddQuery>(f =>
            {
                ProgramDriver.Get<TextBox>(f, "txtQueryName").Text = "seventh";
                ProgramDriver.Press(f, "btnSave");
            });
            ProgramDriver.Click(objView, "SaveQueryMenuItem_Click");
            // Waits until the save form has closed.
            Assert.True(ProgramDriver.Pump(() => !Application.OpenForms.OfType<AddQuery>().Any()));
            // Emptying the editor proves that the text comes back from the saved query and not
            // from the editor.
            QueryEditor(objView).txtbxQuery.Text = string.Empty;

            ProgramDriver.WhenShown<SysOpenQuery>(f =>
            {
                DataGridView objSaved = ProgramDriver.Get<DataGridView>(f, "dgvSavedQueries");
                // ClearSelection runs first so that only the row named seventh is selected when
                // Open is pressed.
                objSaved.ClearSelection();
                objSaved.Rows.Cast<DataGridViewRow>().Single(r => "seventh".Equals(r.Cells[0].Value)).Selected = true;
                ProgramDriver.Press(f, "btnOpen");
            });
            ProgramDriver.Click(objView, "OpenQueryMenuItems_Click");
            Assert.True(ProgramDriver.Pump(() => !Application.OpenForms.OfType<SysOpenQuery>().Any()));

            // The reopened query gets its own tab, named after it and selected, so QueryEditor now
            // reads that tab.
            Assert.Equal("seventh", ProgramDriver.Get<SuperTabControl>(objView, "QueryTabControl").SelectedTab.Text);
            Assert.Equal("SELECT name FROM t WHERE id = 7", QueryEditor(objView).txtbxQuery.Text);
            Assert.Equal("1 rows from seven", ShownRows(ProgramDriver.Get<SysDataGridSQLite.SysDataGridSQLite>(objView, "sysDataGridSQLite1")));
        }

        [Fact]
        public void J13_SqlEditor_AClickOrADoubleClickOnACell_ShowsItsWholeValueInThePreview()
        {
            // 250 a's followed by 50 b's make 300 characters. The grid shows only the first 256,
            // so only the preview can show the rest.
            string strLong = new string('a', 250) + new string('b', 50);
            byte[] arrPng;
            using (System.Drawing.Bitmap objBitmap = new System.Drawing.Bitmap(2, 2))
            using (System.IO.MemoryStream objStream = new System.IO.MemoryStream())
            {
                objBitmap.Save(objStream, System.Drawing.Imaging.ImageFormat.Png);
                arrPng = objStream.ToArray();
            }
            string strPath = ProgramDriver.MakeDatabase("preview.db", "CREATE TABLE notes(body TEXT, pic BLOB); INSERT INTO notes VALUES ('" + strLong + "', x'" +
                System.BitConverter.ToString(arrPng).Replace("-", "") + "');");
            SysTabView objView = OpenSqlEditor(strPath);
            SysDataGridSQLite.SysDataGridSQLite objGrid = ProgramDriver.Get<SysDataGridSQLite.SysDataGridSQLite>(objView, "sysDataGridSQLite1");
            QueryEditor(objView).txtbxQuery.Text = "SELECT body FROM notes";
            ProgramDriver.Click(objView, "ExcuteMenuItem_Click");
            Assert.Equal("1 rows from " + strLong.Substring(0, 256), ShownRows(objGrid));

            // Both a click and a double-click must open the preview with the whole string.
            foreach (string strEvent in new[] { "OnCellClick", "OnCellDoubleClick" })
            {
                string strShown = null;
                // The preview form is closed inside the handler so the next event can show it
                // again.
                ProgramDriver.WhenShown<SysPreview>(f => { strShown = ProgramDriver.Get<TextBox>(f, "txtPreview").Text; f.Close(); });
                ProgramDriver.Call(objGrid, strEvent, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(strLong, strShown);
            }

            // a picture: the Image tab appears, and its page is the only one shown
            QueryEditor(objView).txtbxQuery.Text = "SELECT pic FROM notes";
            ProgramDriver.Click(objView, "ExcuteMenuItem_Click");
            Assert.Equal("1 rows from System.Drawing.Bitmap", ShownRows(objGrid).Trim());
            string strPagesShown = null;
            ProgramDriver.WhenShown<SysPreview>(f =>
            {
                // Each SuperTabItem is cast to Control to read Visible, and only the names of
                // visible items are joined.
                strPagesShown = string.Join(" ", new[] { "PreviewTabItem", "HexTabItem", "ImageTabItem" }.Where(s => ((Control)ProgramDriver.Get<SuperTabItem>(f, s)).Visible));
                f.Close();
            });
            ProgramDriver.Call(objGrid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("ImageTabItem", strPagesShown);
        }

        /// <summary>Runs the query by the Execute menu and returns the text of the warning it brings (answered OK), or null.</summary>
        private static string ExecuteAndWarning(SysTabView p_objView, string p_strQuery)
        {
            string strWarning = null;
            // blRunning turns the handler inert once the Execute click has returned, so only a
            // warning raised by this query is recorded.
            bool blRunning = true;
            ProgramDriver.WhenShown<SysWarningBox>(w =>
            {
                if (blRunning)
                {
                    strWarning = w.lblMessage.Text;
                    ProgramDriver.Press(w, "btnOK");
                }
            });
            QueryEditor(p_objView).txtbxQuery.Text = p_strQuery;
            ProgramDriver.Click(p_objView, "ExcuteMenuItem_Click");
            blRunning = false;
            return strWarning;
        }

        /// <summary>Selects the file's node and opens the SQL Editor tab, as a user clicks them.</summary>
        private static SysTabView OpenSqlEditor(string p_strPath)
        {
            ProgramDriver.AddFile(p_strPath);
            // Emptying the current editor before selecting the file gives each test a blank query.
            QueryEditor(ProgramDriver.TabView).txtbxQuery.Text = string.Empty;
            ProgramDriver.Select(ProgramDriver.FileNode(p_strPath));
            SysTabView objView = ProgramDriver.TabView;
            SuperTabItem objTab = ProgramDriver.Get<SuperTabItem>(objView, "QueryEditorTabItem");
            // The editor tab is both selected and sent a raised click, as a user's click would do.
            ProgramDriver.Get<SuperTabControl>(objView, "tabControl").SelectedTab = objTab;
            objTab.RaiseClick();
            // The condition never holds, so this waits the full 300 for the editor to load.
            ProgramDriver.Pump(() => false, 300);
            return objView;
        }

        /// <summary>The editor of the query tab selected.</summary>
        private static QueryEditorCntrl QueryEditor(SysTabView p_objView)
        {
            SuperTabControl objTabs = ProgramDriver.Get<SuperTabControl>(p_objView, "QueryTabControl");
            // Single throws unless the selected query tab holds exactly one editor.
            return ((SuperTabItem)objTabs.SelectedTab).AttachedControl.Controls.OfType<QueryEditorCntrl>().Single();
        }

        /// <summary>How many rows the grid shows and the first of them, e.g. "500 rows from 1 n1".</summary>
        private static string ShownRows(SysDataGridSQLite.SysDataGridSQLite p_objGrid)
        {
            // The condition never holds, so this waits the full 200 for the grid to update.
            ProgramDriver.Pump(() => false, 200);
            // Rows[0] requires at least one row. The first row's cell values are joined with
            // spaces, for example "500 rows from 1 n1".
            return p_objGrid.Rows.Count + " rows from " + string.Join(" ", p_objGrid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }
    }
}
