using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.View;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Tests
{
    /// <summary>
    /// The jobs of the program, each through its main window as a user runs it. One window serves them all, as the
    /// Manager is one for the process; they run in the order of their job numbers (Exit, J19, ends the window).
    /// </summary>
    [Collection("Program")]
    [TestCaseOrderer("Tests.JobOrderer", "Tests")]
    public partial class ProgramTests
    {
        /// <summary>
        /// Named J00 so it sorts first and checks the window before any other job changes it.
        /// </summary>
        [Fact]
        public void J00_Start_OpensTheMainWindowWithItsViewsAndMenu()
        {
            SysFrmMainView objForm = ProgramDriver.Form;

            Assert.Single(objForm.Controls.Find("pnlForCase", true)[0].Controls.OfType<SysTreeView>());
            Assert.Single(objForm.Controls.Find("pnlForCase", true)[0].Controls.OfType<SysSearchTreeView>());
            Assert.Single(ProgramDriver.TabView.pnlForTreeListView.Controls.OfType<SysTreeListView>());
            MenuStrip objMenu = ProgramDriver.Get<MenuStrip>(objForm, "menuStripItems");
            Assert.Equal(new[] { "Add File", "Export", "Close", "About Us", "Order", "Help", "Exit" },
                objMenu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
            // Starting the program leaves the master database glb.db in the program's own folder.
            Assert.True(File.Exists(Path.Combine(ProgramDriver.ProgramDir, "glb.db")));
            Assert.Equal(string.Empty, ProgramDriver.s_strStartupLog);
        }
    }

    /// <summary>Orders the program's tests by name, that is by job number.</summary>
    public class JobOrderer : ITestCaseOrderer
    {
        /// <summary>
        /// The default string order is enough only while job numbers keep two digits: "J02" sorts
        /// before "J10", but "J2" would sort after it.
        /// </summary>
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> p_lstTestCases) where TTestCase : ITestCase
        {
            return p_lstTestCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }
}
