using System.Linq;
using DevComponents.AdvTree;
using Forensic.FileCommon;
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
