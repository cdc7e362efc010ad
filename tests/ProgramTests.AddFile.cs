/*
 * Exercises Add File through the shared window. A scanned database shows its tables and page
 * counts, and a second file with the same table names stays separate from the first. Adding the
 * same path twice brings up a warning and no second node. A file that is not a database gets an
 * empty Tables node and later adds still work. Separately, the reader-list protection must release
 * its files when encrypting or decrypting fails. Because the window and the data folder are
 * shared, each test uses file names of its own.
 */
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
            // Three tables, with one row only in a, so the row count later shown for a is 1.
            string strPath = ProgramDriver.MakeDatabase("three.db", "CREATE TABLE a(x); CREATE TABLE b(y, z); CREATE TABLE c(w); INSERT INTO a VALUES (1);");

            ProgramDriver.AddFile(strPath);

            Node objTables = ProgramDriver.FileNode(strPath).Nodes.Cast<Node>().First(n => n.Text == "Tables");
            Assert.Equal(new[] { "a", "b", "c" }, objTables.Nodes.Cast<Node>().Select(n => n.Text));
            DataBaseInfo objInfo = (DataBaseInfo)ProgramDriver.Get<System.Windows.Forms.PropertyGrid>(ProgramDriver.Form, "propertyGrid1").SelectedObject;
            // SQLite's default page size is 4096.
            Assert.Equal("4096", objInfo.Page_Size);
            // Page 1 holds the schema and each of the three tables has its own root page, so 1 + 3
            // = 4.
            Assert.Equal("4", objInfo.No_Of_Pages);

            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "b"));
            TableProperties objTable = (TableProperties)ProgramDriver.TabView.propertyGrid1.SelectedObject;
            Assert.Equal("b", objTable.TABLE_NAME);
            // The schema text is compared exactly as written in the CREATE statement.
            Assert.Equal("CREATE TABLE b(y, z)", objTable.TABLE_SCHEMA);
            ProgramDriver.Select(ProgramDriver.FileNode(strPath));
            // Reselecting the file node shows the very same DataBaseInfo object again, not a new
            // copy.
            Assert.Same(objInfo, ProgramDriver.TabView.propertyGrid1.SelectedObject);

            // a second file with the same table names is the node selected, and each table's count lands on its own row
            string strOther = ProgramDriver.MakeDatabase("three2.db", "CREATE TABLE a(x); CREATE TABLE b(y, z); CREATE TABLE c(w); INSERT INTO a VALUES (1), (2), (3);");
            ProgramDriver.AddFile(strOther);
            Assert.Same(ProgramDriver.FileNode(strOther), ProgramDriver.CaseTree.SelectedNode);
            // The newly added file is both the selected node and the current node recorded in the
            // view's data object.
            Assert.Equal(strOther, ProgramDriver.Get<ViewDTO>(ProgramDriver.Form, "m_ViewDTOObj").m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath);
            ProgramDriver.Select(ProgramDriver.TableNode(strOther, "a"));
            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "a"));
            // The node is looked up again on each round, because the count reaches the tree's cell
            // text later; the first file shows (1) and the second (3).
            Assert.True(ProgramDriver.Pump(() => ProgramDriver.TableNode(strPath, "a").Cells[1].Text.Contains("(1)")));
            Assert.Contains("(3)", ProgramDriver.TableNode(strOther, "a").Cells[1].Text);
        }

        [Fact]
        public void J01_AddFile_TheSameFileAgain_IsRefusedAndAddsNoNode()
        {
            string strPath = ProgramDriver.MakeDatabase("twice.db", "CREATE TABLE t(x);");
            ProgramDriver.AddFile(strPath);
            // Set from inside the nested answer, so the assert after the click shows that the
            // warning opened during the handler's call.
            bool blWarned = false;
            ProgramDriver.WhenShown<SysAddFileDirectView>(f =>
            {
                // Registered only once the add dialog is open, since the warning follows OK. Its
                // answer closes the warning and then cancels the add dialog, so the menu handler
                // can return.
                ProgramDriver.WhenShown<SysWarningBox>(w => { blWarned = true; ProgramDriver.Press(w, "btnOK"); ProgramDriver.Press(f, "btnCancel"); });
                ProgramDriver.Get<TextBox>(f, "txtFileName").Text = strPath;
                ProgramDriver.Press(f, "btnOK");
            });

            ProgramDriver.Click(ProgramDriver.Form, "AddFileMenuItem_Click");

            Assert.True(blWarned);
            // Exactly one node carries this path.
            Assert.Single(ProgramDriver.CaseTree.Nodes.Cast<Node>(), n => ((NodeInfo)n.Tag).m_strFilePath == strPath);
        }

        [Fact]
        public void J01_AddFile_OfAFileThatIsNotADatabase_AddsNoTablesAndTheProgramGoesOn()
        {
            string strPath = System.IO.Path.Combine(ProgramDriver.DataDir, "notes.txt");
            // 5000 bytes of 'x', which do not start with SQLite's file header.
            System.IO.File.WriteAllText(strPath, new string('x', 5000));

            ProgramDriver.AddFile(strPath);

            // The file still gets a node with a Tables child, but with no tables under it.
            Assert.Empty(ProgramDriver.FileNode(strPath).Nodes.Cast<Node>().First(n => n.Text == "Tables").Nodes);
            string strDb = ProgramDriver.MakeDatabase("after.db", "CREATE TABLE later(x);");
            ProgramDriver.AddFile(strDb);
            Assert.NotNull(ProgramDriver.TableNode(strDb, "later"));
        }

        // The reader list that Add File reads: one that fails to encrypt (its file is gone) or to decrypt (plain text)
        // leaves neither the list nor the temporary file held open.
        [Fact]
        public void J01_AddFile_AReaderListThatFailsToEncryptOrDecrypt_LeavesNoFileOpen()
        {
            string strList = System.IO.Path.Combine(ProgramDriver.DataDir, "list.xml");
            // The temporary file is expected beside the list, named after it with "_Temp" added.
            string strTemp = System.IO.Path.GetDirectoryName(strList) + "\\" + "list_Temp.xml";
            FileProtection objProtection = new FileProtection();

            // Encrypting fails and returns false, because the list file does not exist yet.
            Assert.False(objProtection.EncryptXMLFile(strList));
            System.IO.File.WriteAllText(strList, "not a list");
            // Plain text that cannot be decrypted yields an empty string.
            Assert.Equal(string.Empty, objProtection.DecryptXMLFile(strList));

            foreach (string strPath in new[] { strTemp, strList })
            {
                // FileShare.None throws if any handle on the file is still open. FileMode.Open
                // also requires the temporary file to exist after the failed calls.
                new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Dispose();
            }
        }
    }
}
