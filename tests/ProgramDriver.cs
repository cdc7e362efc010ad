/*
 * Drives the program's main window inside the test process: one window is created lazily and
 * shared by every test, and the helpers reach its private fields, properties and handlers by
 * reflection. Pump runs the Windows Forms message loop while a test waits, so timers fire and
 * dialogs open. WhenShown must be set up before the call that opens a dialog, because a handler
 * that shows a modal dialog does not return until that dialog closes. MakeDatabase writes SQLite
 * files into a per-run temporary folder. AddFile, FileNode, TableNode and Select then work on the
 * case tree built from those files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Microsoft.Data.Sqlite;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.View;

namespace Tests
{
    /// <summary>
    /// Runs the program's main window in the test process, as Program.Main creates it, and drives it the way a user
    /// does: menu handlers, dialogs answered when they open, tree nodes clicked.
    /// </summary>
    internal static class ProgramDriver
    {
        #region Members
        /// <summary>
        /// Set on first use of Form and never cleared, so every test in the process drives the same
        /// window.
        /// </summary>
        private static SysFrmMainView s_objForm;
        /// <summary>
        /// The folder of the program's assembly; the tests look here for the log, glb.db and the
        /// Temp case folders.
        /// </summary>
        internal static readonly string ProgramDir = Path.GetDirectoryName(typeof(SysFrmMainView).Assembly.Location);
        internal static readonly string LogPath = Path.Combine(ProgramDir, "SQLiteForensicExplorer.log");
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test run gets a fresh folder
        /// for its files.
        /// </summary>
        internal static readonly string DataDir = Path.Combine(Path.GetTempPath(), "ProgramTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The log text written while the window started, read once; empty if no log file was
        /// written.
        /// </summary>
        internal static string s_strStartupLog;
        #endregion

        static ProgramDriver()
        {
            Directory.CreateDirectory(DataDir);
        }

        /// <summary>The main window, created and shown on first use.</summary>
        internal static SysFrmMainView Form
        {
            get
            {
                if (s_objForm == null)
                {
                    // Registers the bundled native SQLite library before the window is built, so
                    // SQLite calls made during start-up find a provider.
                    SQLitePCL.Batteries.Init();
                    // Removes the previous run's log so s_strStartupLog holds only this start;
                    // File.Delete does nothing when the file is absent.
                    File.Delete(LogPath);
                    s_objForm = new SysFrmMainView();
                    s_objForm.Show();
                    // The condition is never true, so the loop runs the full 500 ms and lets the
                    // start-up work queued on the window finish.
                    Pump(() => false, 500);
                    s_strStartupLog = File.Exists(LogPath) ? File.ReadAllText(LogPath) : string.Empty;
                }
                return s_objForm;
            }
        }

        #region Reflection
        /// <summary>
        /// Searches from the runtime type up through its base types, trying a field before a
        /// property at each level, so private members declared on a base class are found. Throws
        /// MissingMemberException if nothing matches, and an invalid cast if T is wrong.
        /// </summary>
        internal static T Get<T>(object p_objOwner, string p_strName)
        {
            for (Type objType = p_objOwner.GetType(); objType != null; objType = objType.BaseType)
            {
                FieldInfo objField = objType.GetField(p_strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (objField != null)
                {
                    return (T)objField.GetValue(p_objOwner);
                }
                PropertyInfo objProperty = objType.GetProperty(p_strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (objProperty != null)
                {
                    return (T)objProperty.GetValue(p_objOwner);
                }
            }
            throw new MissingMemberException(p_objOwner.GetType().Name, p_strName);
        }

        internal static object Call(object p_objOwner, string p_strMethod, params object[] p_arrArgs)
        {
            // Matches on name and argument count only: among overloads with the same count, the
            // first one returned is called. First throws if none matches, and exceptions thrown by
            // the method come back wrapped in TargetInvocationException.
            MethodInfo objMethod = p_objOwner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == p_strMethod && m.GetParameters().Length == p_arrArgs.Length);
            return objMethod.Invoke(p_objOwner, p_arrArgs);
        }

        /// <summary>Clicks a handler the way its control raises it.</summary>
        internal static void Click(object p_objOwner, string p_strHandler)
        {
            // Passes the owner as the sender and EventArgs.Empty, the signature every menu handler
            // called here takes.
            Call(p_objOwner, p_strHandler, p_objOwner, EventArgs.Empty);
        }
        #endregion

        #region Message Loop
        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        internal static bool Pump(Func<bool> p_fnDone, int p_iTimeoutMs = 20000)
        {
            // Returns false on timeout instead of throwing, so callers that need the condition
            // must assert the result. With the default 20000 ms and a 20 ms sleep, that is at most
            // about 1000 rounds.
            Stopwatch objWatch = Stopwatch.StartNew();
            while (objWatch.ElapsedMilliseconds < p_iTimeoutMs)
            {
                Application.DoEvents();
                if (p_fnDone())
                {
                    return true;
                }
                System.Threading.Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>Answers the next dialog of that type when it opens.</summary>
        internal static void WhenShown<TForm>(Action<TForm> p_objAnswer) where TForm : System.Windows.Forms.Form
        {
            // A Windows Forms timer ticks on the UI thread, even inside a modal dialog's own loop,
            // so it can find and answer that dialog. It polls every 50 ms and keeps running until
            // a match appears.
            Timer objTimer = new Timer { Interval = 50 };
            objTimer.Tick += (sender, e) =>
            {
                // Only a visible form counts, so a hidden instance of the same type is not
                // answered.
                TForm objDialog = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (objDialog != null)
                {
                    // Stopped before the answer runs, so it fires once and a later dialog of the
                    // same type is left for another WhenShown.
                    objTimer.Stop();
                    objTimer.Dispose();
                    p_objAnswer(objDialog);
                }
            };
            objTimer.Start();
        }

        internal static void Press(System.Windows.Forms.Form p_objDialog, string p_strButton)
        {
            Get<Button>(p_objDialog, p_strButton).PerformClick();
        }
        #endregion

        #region Jobs
        /// <summary>Makes a SQLite file in the test folder from the SQL given, with secure_delete off.</summary>
        internal static string MakeDatabase(string p_strName, string p_strSql)
        {
            // Pooling=False makes disposing the connection release the file, instead of a pool
            // keeping it open while the program reads it.
            string strPath = Path.Combine(DataDir, p_strName);
            using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + strPath + ";Pooling=False"))
            {
                objConnection.Open();
                using (SqliteCommand objCommand = objConnection.CreateCommand())
                {
                    objCommand.CommandText = "PRAGMA secure_delete=OFF;" + p_strSql;
                    objCommand.ExecuteNonQuery();
                }
            }
            return strPath;
        }

        /// <summary>Add File menu → the add-file dialog → OK → the scan dialog, until the scan has ended.</summary>
        internal static void AddFile(string p_strPath)
        {
            SysFrmMainView objForm = Form;
            // Registered before the click, because the menu handler shows this dialog and blocks
            // until it closes.
            WhenShown<SysAddFileDirectView>(f =>
            {
                Get<TextBox>(f, "txtFileName").Text = p_strPath;
                Press(f, "btnOK");
            });
            Click(objForm, "AddFileMenuItem_Click");
            // Waits up to 30 s for the scan dialog to close, then 300 ms more for the tree and
            // grid updates to finish.
            Pump(() => !Application.OpenForms.OfType<SysScanProgressView>().Any(), 30000);
            Pump(() => false, 300);
        }

        internal static AdvTree CaseTree
        {
            // Finds the control named pnlForCase anywhere in the window and takes the first
            // SysTreeView in it; throws if either is missing.
            get { return Form.Controls.Find("pnlForCase", true)[0].Controls.OfType<SysTreeView>().First().TreeOfNodes; }
        }

        /// <summary>The file's node in the case tree.</summary>
        internal static Node FileNode(string p_strPath)
        {
            // Looks only at top-level nodes, matched on the path in each node's NodeInfo tag;
            // returns null when none matches.
            return CaseTree.Nodes.Cast<Node>().FirstOrDefault(n => ((SQLiteForensicExplorer.Common.NodeInfo)n.Tag).m_strFilePath == p_strPath);
        }

        /// <summary>The table's node under the file's "Tables" node.</summary>
        internal static Node TableNode(string p_strPath, string p_strTable)
        {
            // Throws when the file node, its "Tables" node or the named table is missing.
            return FileNode(p_strPath).Nodes.Cast<Node>().First(n => n.Text == "Tables").Nodes.Cast<Node>().First(n => n.Text == p_strTable);
        }

        /// <summary>Clicks a node of the case tree as the user does.</summary>
        internal static void Select(Node p_objNode)
        {
            // Sets the selection and then raises the node's click, as a mouse click does, and
            // gives the handler 300 ms to run.
            CaseTree.SelectedNode = p_objNode;
            p_objNode.RaiseClick();
            Pump(() => false, 300);
        }

        internal static SysTabView TabView
        {
            get { return Get<SysTabView>(Form, "sysTabView"); }
        }
        #endregion
    }
}
