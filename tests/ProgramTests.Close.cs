/*
 * Tests closing a file and exiting the program. Close removes the selected file's node and its
 * scanned rows from the Manager, while a second file's table still loads in the grid. Exit asks
 * first: on Cancel the window stays open. On OK the window is disposed and glb.db and the case
 * folder are deleted.
 */
using System.Data;
using System.IO;
using System.Linq;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using Xunit;

namespace Tests
{
    public partial class ProgramTests
    {
        [Fact]
        public void J15_Close_RemovesTheFileWithItsDataAndTheOtherFileStillReads()
        {
            string strClosed = ProgramDriver.MakeDatabase("closed.db", "CREATE TABLE gone(x); INSERT INTO gone VALUES (1);");
            string strKept = ProgramDriver.MakeDatabase("kept.db", "CREATE TABLE kept(x); INSERT INTO kept VALUES ('still here');");
            ProgramDriver.AddFile(strClosed);
            ProgramDriver.AddFile(strKept);
            // The NodeId is read now, because the node is gone after the close.
            string strClosedId = ((NodeInfo)ProgramDriver.FileNode(strClosed).Tag).NodeId;
            // Rows exist before the close, so the empty result checked later shows that the close
            // removed them.
            Assert.NotEmpty(Manager.Instance.GetTables(strClosedId).Tables[0].Rows);
            ProgramDriver.Select(ProgramDriver.FileNode(strClosed));
            ProgramDriver.WhenShown<SysWarningBox>(w => ProgramDriver.Press(w, "btnOK"));

            ProgramDriver.Click(ProgramDriver.Form, "CloseMenuItem_Click");

            Assert.Null(ProgramDriver.FileNode(strClosed));
            DataSet objData = Manager.Instance.GetTables(strClosedId);
            // After the close, either no data set or an empty first table passes.
            Assert.True(objData == null || objData.Tables[0].Rows.Count == 0);
            Assert.False(Manager.Instance.CheckScanFileExistOrNot(strClosed));
            ProgramDriver.Select(ProgramDriver.TableNode(strKept, "kept"));
            SysDotNetBarDataGridView objGrid = ProgramDriver.TabView.sysDotNetBarDataGridView1;
            // Retried until the grid is visible with one row whose column x holds the kept file's
            // value.
            Assert.True(ProgramDriver.Pump(() => objGrid.Visible && objGrid.RowCount == 1 && "still here".Equals(objGrid["x", 0].Value)));
        }

        [Fact]
        public void J19_Exit_AsksFirst_ThenDeletesTheMasterDatabaseAndTheCase()
        {
            SysFrmMainView objForm = ProgramDriver.Form;
            string strCase = Path.Combine(ProgramDriver.ProgramDir, "Temp", "CASE_1");
            ProgramDriver.AddFile(ProgramDriver.MakeDatabase("last.db", "CREATE TABLE t(x);"));
            Assert.True(Directory.Exists(strCase));
            // The first Exit is cancelled, so the window must still be alive afterwards.
            ProgramDriver.WhenShown<SysWarningBox>(w => ProgramDriver.Press(w, "btnCancel"));

            ProgramDriver.Click(objForm, "ExitMenuItem_Click");

            Assert.False(objForm.IsDisposed);
            ProgramDriver.WhenShown<SysWarningBox>(w => ProgramDriver.Press(w, "btnOK"));
            ProgramDriver.Click(objForm, "ExitMenuItem_Click");
            Assert.True(objForm.IsDisposed);
            Assert.False(File.Exists(Path.Combine(ProgramDriver.ProgramDir, "glb.db")));
            Assert.False(Directory.Exists(strCase));
        }
    }
}
