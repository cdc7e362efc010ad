/*
 * Exercises cases and keyword search through the presenter and view methods that do the work.
 * NewCase answers the create-case form with the case name and then calls the presenter.
 * AddCaseFile answers the add-file form through a caller's hook, fills in the path, presses OK,
 * and then waits a fixed time for the case tree. NewCaseWithFile chains the two. Every form's
 * answer is registered with WhenShown before the call that shows the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The jobs behind the Lite gate (New Case, Open Case, custodians, search), each from the method that does the
    /// work; their menus and the search box stay hidden.
    /// </summary>
    public partial class ProgramTests
    {
        [Fact]
        public void J02_NewCase_WithACustodianAndAFile_IsListedByJ03_OpenCase_WithItsOwnFiles_WhichItLoadsFromStorage()
        {
            // GUID names keep these cases apart from any case already stored by earlier runs.
            string strCaseA = "Case_" + Guid.NewGuid().ToString("N");
            string strCaseB = "Case_" + Guid.NewGuid().ToString("N");
            string strPathA = ProgramDriver.MakeDatabase("gated_case_a.db", "CREATE TABLE notes(body TEXT); INSERT INTO notes VALUES ('x');");
            string strPathB = ProgramDriver.MakeDatabase("gated_case_b.db", "CREATE TABLE todo(item TEXT);");
            string[] arrCustodians = null;
            string strChosen = null;

            NewCaseWithFile(strCaseA, strPathA, f =>
            {
                ComboBox objCustodian = ProgramDriver.Get<ComboBox>(f, "combBoxCustodian");
                // The custodian form's answer is registered before the combo changes, because
                // choosing NEW_CUSTODIAN is what brings that form up; its OK adds Ann.
                ProgramDriver.WhenShown<SysFrmAddCustodianView>(c => { ProgramDriver.Get<TextBox>(c, "txtCustodianName").Text = "Ann"; ProgramDriver.Press(c, "btnOK"); });
                objCustodian.SelectedItem = CustodianItems.NEW_CUSTODIAN;
                // The combo is read after the custodian form has closed: Ann must sit between
                // Default and Add New, and Ann must be the current text.
                arrCustodians = objCustodian.Items.Cast<string>().ToArray();
                strChosen = objCustodian.Text;
            });
            NewCaseWithFile(strCaseB, strPathB, f => { });

            Assert.Equal(new[] { "Default", "Ann", "Add New" }, arrCustodians);
            Assert.Equal("Ann", strChosen);
            Assert.NotNull(ProgramDriver.TableNode(strPathA, "notes"));

            Dictionary<string, string[]> dictFiles = new Dictionary<string, string[]>();
            ProgramDriver.WhenShown<SysFrmOpenCaseView>(f =>
            {
                DataGridView objCases = f.m_objCaseView.dgvCaseDetails;
                DataGridView objFiles = f.m_objFileView.dgvFileDetails;
                // Each case is made current in turn, B first and then A, and the file grid is read
                // after each one, so the grid must refresh for every case. A is left current.
                foreach (string strCase in new[] { strCaseB, strCaseA })
                {
                    objCases.CurrentCell = objCases.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CaseName"].Value == strCase).Cells["CaseName"];
                    dictFiles[strCase] = objFiles.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SrcFilePath"].Value).ToArray();
                }
                // Clicking the first file row of case A and then pressing Open loads that file
                // into the case tree.
                ProgramDriver.Call(f.m_objFileView, "dgvFileDetails_CellClick", objFiles, new DataGridViewCellEventArgs(0, 0));
                ProgramDriver.Press(f, "btnOpen");
            });
            // The menu handler shows the Open Case form that the handler above answers.
            ProgramDriver.Click(ProgramDriver.Form, "OpenMenuItem_Click");

            Assert.Equal(new[] { strPathA }, dictFiles[strCaseA]);
            Assert.Equal(new[] { strPathB }, dictFiles[strCaseB]);
            // The opened file is the last node in the case tree. Its Tag carries the path, and its
            // Tables node must list only notes.
            Node objOpened = ProgramDriver.CaseTree.Nodes.Cast<Node>().Last();
            Assert.Equal(strPathA, ((SQLiteForensicExplorer.Common.NodeInfo)objOpened.Tag).m_strFilePath);
            Assert.Equal(new[] { "notes" }, objOpened.Nodes.Cast<Node>().First(n => n.Text == "Tables").Nodes.Cast<Node>().Select(n => n.Text));
        }

        /// <summary>New Case, then the case tree's Add File with the file, answered by p_fnAnswer before OK.</summary>
        private static void NewCaseWithFile(string p_strCase, string p_strPath, Action<SysFrmAddFileView> p_fnAnswer)
        {
            NewCase(p_strCase);
            AddCaseFile(p_strPath, p_fnAnswer);
        }

        private static void NewCase(string p_strCase)
        {
            ProgramDriver.WhenShown<SysFrmCreateCaseView>(f => { ProgramDriver.Get<TextBox>(f, "txtCaseName").Text = p_strCase; ProgramDriver.Press(f, "btnOK"); });
            // NavigateToCreateCaseView shows the create form answered just above.
            ProgramDriver.Get<SysFrmMainViewPresenter>(ProgramDriver.Form, "m_objMainViewPresenter").NavigateToCreateCaseView();
        }

        private static void AddCaseFile(string p_strPath, Action<SysFrmAddFileView> p_fnAnswer)
        {
            SysFrmMainView objForm = ProgramDriver.Form;
            ProgramDriver.WhenShown<SysFrmAddFileView>(f =>
            {
                // The hook runs first so it can set other fields, such as the custodian, before
                // the path is filled in and OK is pressed.
                p_fnAnswer(f);
                ProgramDriver.Get<TextBox>(f, "txtFileName").Text = p_strPath;
                ProgramDriver.Press(f, "btnOK");
            });
            // Controls.Find searches nested controls to reach the case tree in pnlForCase; its add
            // button's handler starts Add File.
            ProgramDriver.Click(objForm.Controls.Find("pnlForCase", true)[0].Controls.OfType<SysTreeView>().First(), "btnAdd_Click");
            // The condition never holds, so this waits the full 300 for the file to load.
            ProgramDriver.Pump(() => false, 300);
        }

        [Fact]
        public void J12_Search_FindsTheTableAndRowOfAKeyword_BackClearsIt_AndAnAbsentKeywordFindsNothing()
        {
            string strPath = ProgramDriver.MakeDatabase("gated_mailbox.db", "CREATE TABLE mail(sender TEXT, body TEXT);" +
                "INSERT INTO mail VALUES ('ann', 'hello'), ('ben', 'meet at Zanzibar pier'), ('cid', 'bye');" +
                "CREATE TABLE contacts(name TEXT); INSERT INTO contacts VALUES ('ann'), ('ben');");
            NewCaseWithFile("Case_" + Guid.NewGuid().ToString("N"), strPath, f => { });
            SysFrmMainViewPresenter objPresenter = ProgramDriver.Get<SysFrmMainViewPresenter>(ProgramDriver.Form, "m_objMainViewPresenter");
            AdvTree objSearchTree = ProgramDriver.Form.Controls.Find("pnlForCase", true)[0].Controls.OfType<SysSearchTreeView>().First().TreeOfNodes;
            DataGridView objGrid = ProgramDriver.TabView.dataGridViewForSearch;

            // The lower-case keyword must find "Zanzibar", so the match ignores case. Only the
            // mail table, and ben's row in it, holds the word.
            objPresenter.SearchKeyWord("zanzibar");

            Node objFile = objSearchTree.Nodes.Cast<Node>().Single();
            Assert.Equal("gated_mailbox.db", objFile.Text);
            Assert.Equal(new[] { "mail" }, objFile.Nodes.Cast<Node>().Select(n => n.Text));
            // Single asserts that the result grid holds exactly one row.
            System.Data.DataRow objRow = ((System.Data.DataTable)objGrid.DataSource).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("ben", objRow["sender"]);
            Assert.Equal("meet at Zanzibar pier", objRow["body"]);
            // The log must not name the search-view update handler.
            Assert.DoesNotContain("m_objManager_OnUpdateSearchView", System.IO.File.ReadAllText(ProgramDriver.LogPath));

            ProgramDriver.Click(ProgramDriver.TabView, "btnBack_Click");
            Assert.Empty(objSearchTree.Nodes);

            // A keyword that appears in no row leaves the tree empty.
            objPresenter.SearchKeyWord("nowhere");
            Assert.Empty(objSearchTree.Nodes);

            // a new case searches its own files only: none at first, then the one added to it, by its name
            NewCase("Case_" + Guid.NewGuid().ToString("N"));
            // The new case has no files yet, so the keyword finds nothing, even though the first
            // case's file still holds it.
            objPresenter.SearchKeyWord("zanzibar");
            Assert.Empty(objSearchTree.Nodes);
            string strOther = ProgramDriver.MakeDatabase("gated_mailbox_b.db", "CREATE TABLE mail(body TEXT); INSERT INTO mail VALUES ('Zanzibar again');");
            AddCaseFile(strOther, f => { });
            // After a file is added to the new case, only that file is listed, under its file
            // name.
            objPresenter.SearchKeyWord("zanzibar");
            Assert.Equal("gated_mailbox_b.db", objSearchTree.Nodes.Cast<Node>().Single().Text);
        }
    }
}
