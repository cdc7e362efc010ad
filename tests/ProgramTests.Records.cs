/*
 * Checks the tabular grid and the deleted-records view against a database with known live and
 * deleted rows. It also checks that clicking a grid row shows that row's bytes on the record
 * pane's hex tab.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.View;
using Xunit;

namespace Tests
{
    public partial class ProgramTests
    {
        [Fact]
        public void J06_Tabular_ShowsTheLiveRows_AndJ10_Deleted_ShowsTheDeletedRowsUnderTheirTable()
        {
            // Five people minus Ben and Dot leave three live rows; pets has no deletions, so it
            // must not appear in the deleted view.
            string strPath = ProgramDriver.MakeDatabase("people.db", "CREATE TABLE people(name TEXT, age INTEGER);" +
                "INSERT INTO people VALUES ('Ann', 31), ('Ben', 42), ('Cid', 53), ('Dot', 64), ('Eli', 75);" +
                "CREATE TABLE pets(kind TEXT); INSERT INTO pets VALUES ('cat');" +
                "DELETE FROM people WHERE name IN ('Ben', 'Dot');");
            ProgramDriver.AddFile(strPath);
            SysDotNetBarDataGridView objGrid = ProgramDriver.TabView.sysDotNetBarDataGridView1;

            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "people"));
            Assert.True(ProgramDriver.Pump(() => objGrid.Visible && objGrid.RowCount == 3));

            Assert.Equal(new[] { "Ann 31", "Cid 53", "Eli 75" },
                Enumerable.Range(0, 3).Select(r => objGrid["name", r].Value + " " + objGrid["age", r].Value));
            // Row 1 is Cid, per the order asserted above; the click handler is called with the
            // grid as its sender.
            objGrid.CurrentCell = objGrid["name", 1];
            ProgramDriver.Call(ProgramDriver.TabView, "dataGridViewForTabuler_Click", objGrid, System.EventArgs.Empty);
            RecordView objRecordView = ProgramDriver.Get<RecordView>(ProgramDriver.Form, "recordView1");
            byte[] arrShown = ProgramDriver.Get<byte[]>(objRecordView.sysHexViewerOfRecord, "m_objData");
            Assert.Contains("Cid", System.Text.Encoding.ASCII.GetString(arrShown));
            // The click must also switch the record pane to its hex tab.
            Assert.Same(objRecordView.HexTabItem, objRecordView.tabControl.SelectedTab);

            ProgramDriver.Select(ProgramDriver.FileNode(strPath).Nodes.Cast<Node>().First(n => n.Text == "Deleted Records"));
            AdvTree objDeleted = ProgramDriver.TabView.pnlForTreeListView.Controls.OfType<SysTreeListView>().First().advTreeListView;
            Assert.True(ProgramDriver.Pump(() => objDeleted.Nodes[0].Nodes.Count > 0));
            // Single asserts that people is the only table with deleted rows.
            Node objTable = objDeleted.Nodes[0].Nodes.Cast<Node>().Single();
            Assert.Equal("people", objTable.Text);
            // Cells[1] holds the second column. The pairs are sorted because the order of the view
            // itself is not asserted.
            Assert.Equal(new[] { "Ben 42", "Dot 64" }, objTable.Nodes.Cast<Node>().Select(n => n.Text + " " + n.Cells[1].Text).OrderBy(s => s));
        }
    }
}
