/*
 * Drives each export through the method that does the work and checks the written files against
 * the database's own rows and bytes. ChooseDestination registers an answer for the next
 * ContextExport: a fresh folder, CSV, and OK. Export wraps ChooseDestination, also answers the
 * completion warning box, runs the start action and returns whatever files landed in the folder.
 * Every answer is registered with WhenShown before the call that shows its form. PdfWords flattens
 * a PDF into space-separated words so the assertions can match whole words.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SQLiteForensicExplorer;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    /// <summary>
    /// J14 export, behind the Lite gate: each export starts at the first method that does the work (the buttons and
    /// menus that would call it stay disabled), with the folder chosen in ContextExport.
    /// </summary>
    public partial class ProgramTests
    {
        [Fact]
        public void J14_Export_TableRowsToCsvAndPdf_AndDeletedRecordsWithTheirValues()
        {
            // Four fruit rows are inserted and fig is deleted, so the live table holds three rows
            // and fig survives only as a deleted record; one file serves the CSV, PDF,
            // deleted-record and failure exports in turn.
            string strPath = ProgramDriver.MakeDatabase("export.db", "CREATE TABLE fruit(name TEXT, qty INTEGER);" +
                "INSERT INTO fruit VALUES ('apple', 3), ('pear', 5), ('plum', 7), ('fig', 9);" +
                "DELETE FROM fruit WHERE name = 'fig';");
            ProgramDriver.AddFile(strPath);
            SysTabView objTab = ProgramDriver.TabView;
            SysDotNetBarDataGridView objGrid = objTab.sysDotNetBarDataGridView1;
            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "fruit"));
            // Pump waits for the grid to fill: 4 inserted minus 1 deleted gives the RowCount of 3.
            Assert.True(ProgramDriver.Pump(() => objGrid.Visible && objGrid.RowCount == 3));

            // All rows (the header check box): read from the file by the reader, to CSV.
            objTab.chBoxTabuler.Checked = true;
            // The handler is called by hand after Checked is set, so the tab takes the all-rows
            // choice before ExportTabuler runs.
            ProgramDriver.Call(objTab, "chBoxTabuler_CheckedChanged", objTab.chBoxTabuler, EventArgs.Empty);
            // Single asserts that exactly one file was written to the fresh folder, and its name
            // comes from the table.
            string strCsv = Export("csv", () => ProgramDriver.Call(objTab, "ExportTabuler", Enumerators.ExportType.CSV)).Single();
            Assert.Equal("fruit.csv", Path.GetFileName(strCsv));
            // The CSV is a header of column names followed by the three live rows in table order,
            // so the deleted fig must be absent.
            Assert.Equal(new[] { "name,qty", "apple,3", "pear,5", "plum,7" }, File.ReadAllLines(strCsv));

            // The rows checked in the grid, to PDF.
            objTab.chBoxTabuler.Checked = false;
            // Clearing the all-rows box sends the export back to the rows checked in the grid.
            ProgramDriver.Call(objTab, "chBoxTabuler_CheckedChanged", objTab.chBoxTabuler, EventArgs.Empty);
            // DataGridViewCellEventArgs takes the column first and the row second, so these clicks
            // hit column 0 of rows 0, 2, 1 and then 1 again. Apple and plum end checked and pear
            // ends unchecked.
            ProgramDriver.Call(objGrid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            ProgramDriver.Call(objGrid, "OnCellClick", new DataGridViewCellEventArgs(0, 2));
            ProgramDriver.Call(objGrid, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
            ProgramDriver.Call(objGrid, "OnCellClick", new DataGridViewCellEventArgs(0, 1)); // a second click unchecks it
            string strPdf = PdfWords(Export("pdf", () => ProgramDriver.Call(objTab, "ExportTabuler", Enumerators.ExportType.PDF)).Single());
            // PdfWords pads both ends with spaces, so " 3 " only matches 3 as a whole word and not
            // as a digit inside another number.
            Assert.Contains(" apple ", strPdf);
            Assert.Contains(" 3 ", strPdf);
            Assert.Contains(" plum ", strPdf);
            Assert.Contains(" 7 ", strPdf);
            Assert.DoesNotContain("pear", strPdf);

            // The deleted records checked in the Deleted view.
            ProgramDriver.Select(ProgramDriver.FileNode(strPath).Nodes.Cast<Node>().First(n => n.Text == "Deleted Records"));
            AdvTree objDeleted = objTab.pnlForTreeListView.Controls.OfType<SysTreeListView>().First().advTreeListView;
            // Waits until the deleted view lists something under its first node, before that node
            // is checked.
            Assert.True(ProgramDriver.Pump(() => objDeleted.Nodes[0].Nodes.Count > 0));
            objDeleted.Nodes[0].Checked = true;
            strCsv = Export("deleted", () => ProgramDriver.Call(objTab, "ExportDelete", Enumerators.ExportType.CSV)).Single();
            // Only fig was deleted, so the deleted-record CSV is the header plus fig's recovered
            // values.
            Assert.Equal(new[] { "name,qty", "fig,9" }, File.ReadAllLines(strCsv));

            // A file that cannot be written (a folder holds its name) is reported as failed, not as exported.
            objDeleted.Nodes[0].Checked = false;
            objDeleted.Nodes[0].Checked = true;
            // A directory named fruit.csv inside the chosen folder makes creating the export file
            // fail. The same call also registers the answer to the ContextExport that this export
            // opens.
            Directory.CreateDirectory(Path.Combine(ChooseDestination("unwritable"), "fruit.csv"));
            string strMessage = null;
            // Unlike Export, this handler keeps the box's text, because the same warning box
            // carries both the success message and the failure message.
            ProgramDriver.WhenShown<SysWarningBox>(f =>
            {
                strMessage = f.lblMessage.Text;
                ProgramDriver.Press(f, "btnOK");
            });
            ProgramDriver.Call(objTab, "ExportDelete", Enumerators.ExportType.CSV);
            // Pump returns true only after the handler has run, so the test fails if no warning
            // appears.
            Assert.True(ProgramDriver.Pump(() => strMessage != null));
            Assert.StartsWith("Export failed", strMessage);
        }

        [Fact]
        public void J14_Export_SelectedTables_SaveAPngBlobAsAMediaFileOfTheSameBytes_WithProgress()
        {
            // Seed 14 fixes the pixel noise, so every run builds the same PNG. Random noise barely
            // compresses, so 48 by 48 pixels at three colour bytes (6912 bytes raw) stays larger
            // than a page.
            Random objRandom = new Random(14);
            byte[] arrPng;
            using (Bitmap objImage = new Bitmap(48, 48))
            using (MemoryStream objStream = new MemoryStream())
            {
                for (int i = 0; i < 48 * 48; i++)
                {
                    // i % 48 gives the column and i / 48 gives the row; for example, i = 50 sets
                    // pixel (2, 1).
                    objImage.SetPixel(i % 48, i / 48, Color.FromArgb(objRandom.Next(256), objRandom.Next(256), objRandom.Next(256)));
                }
                objImage.Save(objStream, ImageFormat.Png);
                arrPng = objStream.ToArray(); // larger than a page: the BLOB runs on overflow pages
            }
            string strPath = ProgramDriver.MakeDatabase("media.db", "CREATE TABLE pics(name TEXT, img BLOB);" +
                "INSERT INTO pics VALUES ('noise', X'" + BitConverter.ToString(arrPng).Replace("-", "") + "');");
            ProgramDriver.AddFile(strPath);
            SysFrmMainView objForm = ProgramDriver.Form;
            ViewDTO objViewDTO = ProgramDriver.Get<ViewDTO>(objForm, "m_ViewDTOObj");
            Manager objManager = Manager.Instance;
            // Checking the table node and then calling GetSelectedTablesFormTree fills the
            // selected-table list that is handed to ExportSelectedTables below.
            ProgramDriver.TableNode(strPath, "pics").Checked = true;
            objManager.GetSelectedTablesFormTree();

            string strDest = ChooseDestination("media");
            using (ContextExport objContextExport = new ContextExport(objViewDTO))
            {
                // ShowDialog is answered by the handler ChooseDestination registered, which sets
                // the folder the export writes under.
                objContextExport.ShowDialog();
            }
            // These flags, set after the dialog has closed, ask for active records and every media
            // file.
            objViewDTO.m_objExportViewDTO.IsActiveRecordsExport = true;
            objViewDTO.m_objExportViewDTO.IsAllMedia = true;
            int iPercent = -1;
            // The export runs inside the progress form's shown handler, so the bar can be read
            // right after ExportSelectedTables returns and before exportCompleted runs.
            ProgramDriver.WhenShown<ExportProgressView>(f =>
            {
                ProgramDriver.Get<SysFrmMainViewPresenter>(objForm, "m_objMainViewPresenter").ExportSelectedTables(objViewDTO.m_objSysTreeViewDTO.m_objSelectedTableList);
                iPercent = ProgramDriver.Get<ProgressBar>(f, "progressBar").Value;
                objManager.exportCompleted();
            });
            // NavigateTo shows the progress view, which sets off the handler above.
            ProgramDriver.Get<Navigator>(objForm, "m_objNavigator").NavigateTo(Enumerators.ViewNames.ExportProgressView, objManager, objViewDTO);
            objViewDTO.m_objExportViewDTO.IsActiveRecordsExport = false; // as the export worker closes
            objViewDTO.m_objExportViewDTO.IsAllMedia = false;
            // Unchecking the node leaves the tree with no table selected.
            ProgramDriver.TableNode(strPath, "pics").Checked = false;

            // The bar must read 100 once ExportSelectedTables has returned.
            Assert.Equal(100, iPercent);
            Assert.False(Application.OpenForms.OfType<ExportProgressView>().Any());
            // Single asserts that the one BLOB row produced exactly one media file under
            // media/Media Files/pics.
            string strMedia = Directory.GetFiles(Path.Combine(strDest, "media", "Media Files", "pics")).Single();
            Assert.Equal(".png", Path.GetExtension(strMedia));
            // Byte-for-byte equality shows that the BLOB, which spans overflow pages, was
            // reassembled whole.
            Assert.Equal(arrPng, File.ReadAllBytes(strMedia));
            // Only the CSV header line is compared, because the text of the img cell is not
            // checked here.
            Assert.Equal(new[] { "name,img" }, File.ReadAllLines(Path.Combine(strDest, "media", "pics.csv")).Take(1));
        }

        [Fact]
        public void J14_Export_HexPageToPdf_HoldsThePagesHexText()
        {
            string strPath = ProgramDriver.MakeDatabase("hexpage.db", "CREATE TABLE words(word TEXT);" +
                "INSERT INTO words VALUES ('alpha'), ('bravo'), ('charlie');");
            ProgramDriver.AddFile(strPath);
            SysTabView objTab = ProgramDriver.TabView;
            ViewDTO objViewDTO = ProgramDriver.Get<ViewDTO>(objTab, "m_objViewDTO");
            ProgramDriver.Select(ProgramDriver.TableNode(strPath, "words"));
            ProgramDriver.Click(objTab, "HexViewTabItem_Click");
            // The condition never turns true, so this waits the full 500 to let the hex view load
            // its page.
            ProgramDriver.Pump(() => false, 500);
            int iPageSize = objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
            // The expected page is read straight from the file: iPageSize bytes starting at the
            // hex view's m_intPrevOffset.
            byte[] arrPage = File.ReadAllBytes(strPath).Skip((int)objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset).Take(iPageSize).ToArray();

            // The hex export has no dialog of its own: it writes to the folder last chosen in ContextExport.
            string strDest = ChooseDestination("hex");
            using (ContextExport objContextExport = new ContextExport(objViewDTO))
            {
                // With all chosen, clearing Hex View leaves the records chosen.
                ExportHexTab objOptions = ProgramDriver.Get<Panel>(objContextExport, "pnlExportOption").Controls.OfType<ExportHexTab>().Single();
                ProgramDriver.Get<DevComponents.DotNetBar.Controls.CheckBoxX>(objOptions, "chbxSelectAll").Checked = true;
                ProgramDriver.Get<DevComponents.DotNetBar.Controls.CheckBoxX>(objOptions, "chbxHex").Checked = false;
                // Selecting all and then clearing Hex View must leave Rows checked, and the DTO
                // flags must mirror both boxes.
                Assert.True(ProgramDriver.Get<DevComponents.DotNetBar.Controls.CheckBoxX>(objOptions, "chbxRows").Checked);
                Assert.False(objViewDTO.m_objExportViewDTO.IsHexExport);
                Assert.True(objViewDTO.m_objExportViewDTO.IsRecordsViewExport);
                objContextExport.ShowDialog();
            }
            // ExportHex takes no folder argument; it writes to the folder that was just chosen.
            ProgramDriver.Call(objTab, "ExportHex");

            string strPdf = Directory.GetFiles(strDest).Single();
            // The name is the table name, then "HexPageNo", then page number 1.
            Assert.Equal("words-HexPageNo-1.pdf", Path.GetFileName(strPdf));
            string strText = PdfWords(strPdf);
            // Words are compared whole, so "SIZE:" and the page size must appear joined as a
            // single word.
            Assert.Contains(" PAGE SIZE:" + iPageSize + " ", strText);
            // Converting 16 bytes and turning the dashes into spaces gives one row of hex pairs.
            // Both the page's first row and its last row must appear; with a 4096-byte page, the
            // last row is bytes 4080 to 4095.
            Assert.Contains(" " + BitConverter.ToString(arrPage, 0, 16).Replace("-", " ") + " ", strText);
            Assert.Contains(" " + BitConverter.ToString(arrPage, iPageSize - 16, 16).Replace("-", " ") + " ", strText);
            Assert.Contains(" 61 6C 70 68 61 ", strText); // alpha
        }

        #region Export helpers
        /// <summary>Answers the next ContextExport with a new folder under the test folder, as CSV; returns the folder.</summary>
        private static string ChooseDestination(string p_strName)
        {
            // Each name gets its own folder under DataDir, so files from different exports never
            // mix.
            string strDest = Path.Combine(ProgramDriver.DataDir, "export_" + p_strName);
            Directory.CreateDirectory(strDest);
            ProgramDriver.WhenShown<ContextExport>(f =>
            {
                // Fills the path, picks CSV and presses OK on the next ContextExport that is
                // shown.
                ProgramDriver.Get<TextBox>(f, "txtDestPath").Text = strDest;
                ProgramDriver.Get<RadioButton>(f, "rdbCSV").Checked = true;
                ProgramDriver.Press(f, "btnOK");
            });
            return strDest;
        }

        /// <summary>Runs an export that asks for its folder, answers its success message; returns the files written.</summary>
        private static string[] Export(string p_strName, Action p_objStart)
        {
            string strDest = ChooseDestination(p_strName);
            // Only the warning handler sets this flag; Pump waits on it.
            bool blDone = false;
            ProgramDriver.WhenShown<SysWarningBox>(f =>
            {
                blDone = true;
                ProgramDriver.Press(f, "btnOK");
            });
            // The start action runs after both answers are registered, because it opens the
            // destination dialog first and then the success box.
            p_objStart();
            Assert.True(ProgramDriver.Pump(() => blDone));
            // Returns every file in the fresh folder; callers use Single to insist on exactly one.
            return Directory.GetFiles(strDest);
        }

        private static string PdfWords(string p_strFile)
        {
            using (PdfDocument objPdf = PdfDocument.Open(p_strFile))
            {
                // Joins the words of all pages with single spaces and pads both ends, so " word "
                // matches whole words, including the first and the last.
                return " " + string.Join(" ", objPdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text)) + " ";
            }
        }
        #endregion
    }
}
