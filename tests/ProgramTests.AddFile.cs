using System.Linq;
using DevComponents.AdvTree;
using System.Windows.Forms;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.View;
using Xunit;

namespace Tests
{
    public partial class ProgramTests
    {
        [Fact]
        public void J01_AddFile_ScansItIntoTheTreeAndShowsItsProperties()
        {
            string strPath = ProgramDriver.MakeDatabase("three.db", "CREATE TABLE a(x); CREATE TABLE b(y, z); CREATE TABLE c(w); INSERT INTO a VALUES (1);");

            ProgramDriver.AddFile(strPath);

            Node objTables = ProgramDriver.FileNode(strPath).Nodes.Cast<Node>().First(n => n.Text == "Tables");
            Assert.Equal(new[] { "a", "b", "c" }, objTables.Nodes.Cast<Node>().Select(n => n.Text));
            DataBaseInfo objInfo = (DataBaseInfo)ProgramDriver.Get<System.Windows.Forms.PropertyGrid>(ProgramDriver.Form, "propertyGrid1").SelectedObject;
            Assert.Equal("4096", objInfo.Page_Size);
            Assert.Equal("4", objInfo.No_Of_Pages);

            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "b"));
            TableProperties objTable = (TableProperties)ProgramDriver.TabView.propertyGrid1.SelectedObject;
            Assert.Equal("b", objTable.TABLE_NAME);
            Assert.Equal("CREATE TABLE b(y, z)", objTable.TABLE_SCHEMA);
            ProgramDriver.Select(ProgramDriver.FileNode(strPath));
            Assert.Same(objInfo, ProgramDriver.TabView.propertyGrid1.SelectedObject);
        }

        [Fact]
        public void J01_AddFile_TheSameFileAgain_IsRefusedAndAddsNoNode()
        {
            string strPath = ProgramDriver.MakeDatabase("twice.db", "CREATE TABLE t(x);");
            ProgramDriver.AddFile(strPath);
            bool blWarned = false;
            ProgramDriver.WhenShown<SysAddFileDirectView>(f =>
            {
                ProgramDriver.WhenShown<SysWarningBox>(w => { blWarned = true; ProgramDriver.Press(w, "btnOK"); ProgramDriver.Press(f, "btnCancel"); });
                ProgramDriver.Get<TextBox>(f, "txtFileName").Text = strPath;
                ProgramDriver.Press(f, "btnOK");
            });

            ProgramDriver.Click(ProgramDriver.Form, "AddFileMenuItem_Click");

            Assert.True(blWarned);
            Assert.Single(ProgramDriver.CaseTree.Nodes.Cast<Node>(), n => ((NodeInfo)n.Tag).m_strFilePath == strPath);
        }

        [Fact]
        public void J01_AddFile_OfAFileThatIsNotADatabase_AddsNoTablesAndTheProgramGoesOn()
        {
            string strPath = System.IO.Path.Combine(ProgramDriver.DataDir, "notes.txt");
            System.IO.File.WriteAllText(strPath, new string('x', 5000));

            ProgramDriver.AddFile(strPath);

            Assert.Empty(ProgramDriver.FileNode(strPath).Nodes.Cast<Node>().First(n => n.Text == "Tables").Nodes);
            string strDb = ProgramDriver.MakeDatabase("after.db", "CREATE TABLE later(x);");
            ProgramDriver.AddFile(strDb);
            Assert.NotNull(ProgramDriver.TableNode(strDb, "later"));
        }
    }
}
