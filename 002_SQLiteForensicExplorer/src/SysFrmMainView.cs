/*
 * Runs the main window of the SQLite viewer. It hosts the views that the Navigator hands over,
 * reacts to Manager events, and keeps the shared ViewDTO in step with what is on screen. A file is
 * added through a dialog and given an index directory named after an MD5 hash of its path, then
 * read or scanned. When the scan completes, SaveFileScanStatus fills the property grid and
 * SetDatabaseNode selects the new tree node. Selecting a record turns stored byte offsets into a
 * range in the hex viewer. The constructor must build the controls before it creates the
 * presenters and registers events, because Form1_Load's navigation calls depend on those handlers
 * already being wired.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Controls;
using Forensic.FileCommon;
using FileItems;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using CommonUtility;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using DevComponents.DotNetBar;

namespace SQLiteForensicExplorer
{
    /// <summary>
    /// Most members of this form wrap their work in try/catch and pass any exception to LogClass
    /// with the class and method name. A failure therefore leaves the UI only partly updated and
    /// shows the user nothing.
    /// </summary>
    public class SysFrmMainView : MetroForm
    {
        #region Private Member Variables

        /// <summary>
        /// this object holds the presenter object of the manager.
        /// </summary>
        private Manager m_objManager = null;

        /// <summary>
        /// this object holds the presenter object of the Navigator.
        /// </summary>
        private Navigator m_objNavigator = null;

        /// <summary>
        /// this object holds the presenter object of ViewDTO.
        /// </summary>
        private ViewDTO m_ViewDTOObj = null;

        /// <summary>
        /// this object holds the presenter object of MainView Presenter.
        /// </summary>
        private SysFrmMainViewPresenter m_objMainViewPresenter = null;

        /// <summary>
        /// this object holds the DataBaseInfo presenter object.
        /// </summary>
        private DataBaseInfo m_objDataBaseInfo = null;

        /// <summary>
        /// this variable inducates whether the file got indexed.
        /// </summary>
        public bool m_blIsIndex;

        /// <summary>
        /// this variable inducates the count of the file being scanned.
        /// </summary>
        private int m_iNoOfScannedFileCnt;

        /// <summary>
        /// this is used to check whether home menu is clicked.
        /// </summary>
        private bool m_IsHomeMenuSelected;

        /// <summary>
        /// Computes the MD5 hash of the selected file name string. The add-file paths use that hash
        /// as the key and folder name for the file's index directory.
        /// </summary>
        MD5HashCalculator m_objHashCalulator;
        #endregion

        #region Designer Member Variables

        /// <summary>
        /// Holds designer components; Dispose releases them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpParent;
        private MenuStrip menuStripItems;
        private ToolStripMenuItem HomeMenuItem;
        private ToolStripMenuItem OpenMenuItem;
        private ToolStripMenuItem ExportMenuItem;
        private ToolStripMenuItem CloseMenuItem;
        private ToolStripMenuItem AboutUsMenuItem;
        private ToolStripMenuItem OrderMenuItem;
        private ToolStripMenuItem HelpMenuItem;
        private ToolStripMenuItem ExitMenuItem;
        private Panel pnlBottom;
        private ToolStripMenuItem NewCaseMenuItem;
        private TableLayoutPanel tlpMenuItems;
        private Panel pnlSearch;
        private TextBoxX txtSearch;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tlpForTabView;
        /// <summary>
        /// This is internal so presenters elsewhere in the assembly can reach the lower record
        /// view, which holds the record grid and the record hex viewer.
        /// </summary>
        internal RecordView recordView1;
        private TableLayoutPanel tlpHeader;
        private PictureBox pbForLogo;
        private PictureBox pbForProductName;
        private LabelX lblTables;
        private LabelX lblFileSize;
        private LabelX lblFileType;
        /// <summary>
        /// Panel1 holds the tab view and any views loaded into it. Panel2 holds the record view,
        /// and collapsing Panel2 hides the record area.
        /// </summary>
        internal SplitContainer splitContainerForTabs;
        private Panel pnlRecordView;
        private ToolStripMenuItem AddFileMenuItem;
        private TableLayoutPanel tlpHexviewPanel;
        private Panel panel1;
        /// <summary>
        /// The upper tab view. Its tab selection and record selection events drive the record view
        /// through sysTabView_OnSelectedTab and sysTabView_OnSelectedRecordInfo.
        /// </summary>
        private SysTabView sysTabView;
        private SplitContainer splitContainerForCaseInfo;
        private Panel pnlForCase;
        private TableLayoutPanel tlpCaseInfo;
        private Panel pnlForProperties;
        /// <summary>
        /// This is public and shows whichever DataBaseInfo or table properties object is currently
        /// selected. ExportProperties exports that object.
        /// </summary>
        public PropertyGrid propertyGrid1;
        private Panel pnlExportProp;
        /// <summary>
        /// Hosts splitContainer1 normally. HomeMenuItem_Click hides the split container here and
        /// adds the home overview in its place.
        /// </summary>
        private Panel pnlMainBody;
        private ToolStripMenuItem BackMenuItem;
        private Panel pnlPropertyHeader;
        private Button btnExportPropertiesCSV;
        private Button btnExportPropertiesPDF;
        private Button btnExportRecordPDF;
        private Button btnExportRecordCSV;
        private ExpandableSplitter expandableSplitter;
        private ExpandableSplitter expandableSplitter1;
        /// <summary>
        /// Starts hidden; nothing in this form shows it.
        /// </summary>
        private CircularProgress circularProgress1;
        /// <summary>
        /// Starts hidden; clicking it asks the Manager to stop the running process.
        /// </summary>
        private ButtonX btnStop;

        #endregion

        #region Delegates

        /// <summary>
        /// Used to marshal m_objManager_OnUpdateView onto the property grid's UI thread.
        /// </summary>
        public delegate void OnPropertyGridSet(object p_object);

        /// <summary>
        /// Used to marshal CreateKeyValue onto the tab view property grid's UI thread.
        /// </summary>
        public delegate void OnPropertyGridUpdate(ScanCompletedParams objScanCompletedParams);

        #endregion

        #region NativeMethods

        /// <summary>
        /// Win32 SendMessage, used only by ConfigureSearchBox to adjust the search text box.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        #endregion



        #region Constructor
        /// <summary>
        /// constructor.
        /// </summary>
        public SysFrmMainView()
        {
            // The controls must exist first, because the next two calls reach txtSearch,
            // sysTabView and recordView1.
            InitializeComponent();
            // Adds the search button inside txtSearch before presenters exist. The button's click
            // handler only reads the Manager when it is clicked, which is later.
            ConfigureSearchBox();
            // Creates the presenters and subscribes to Navigator, Manager and tab view events. It
            // must come before Form1_Load, which triggers navigation that those handlers respond
            // to.
            CreatePresenterObjects();
            m_objHashCalulator = new MD5HashCalculator();
            // The resource manager is set globally on MessageClass. LoadResources, the warning
            // dialogs and the export messages all read their text from it, so it has to be
            // assigned before the form loads.
            MessageClass.f_ClassResourceManager = new LocalLibrary.ClassResourceManager(this.GetType().Namespace + ".SQLiteForensicExplorer", typeof(SysFrmMainView).Assembly);
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Wires the shared objects together. A single ViewDTO instance is passed to the main
        /// presenter, the tab view and the record view, so changes made by one are seen by the
        /// others.
        /// </summary>
        private void CreatePresenterObjects()
        {
            // The Manager comes from the static Manager.Instance property, while the Navigator and
            // ViewDTO are created new here. If any step throws, the later steps are skipped and
            // the error is only logged.
            try
            {
                //get the instance of manager
                m_objManager = Manager.Instance;

                //get the instance of navigator
                m_objNavigator = new Navigator();

                //create view dto object.
                m_ViewDTOObj = new ViewDTO();

                //get the instance of MainView Presenter
                m_objMainViewPresenter = new SysFrmMainViewPresenter(m_ViewDTOObj, m_objNavigator, this);

                //register the events of navigator.
                RegisterNavigatorEvents();

                //register the events of manager.
                RegisterManagerEvents();

                //register the events of TabView.
                RegisterTabViewEvents();

                //initialize the view dto objects in tab view and gridview
                sysTabView.InitializeCommonObjects(m_ViewDTOObj, m_objNavigator, m_objManager);
                // The record view gets the DTO and Navigator but not the Manager, unlike the tab
                // view on the line above.
                recordView1.InitializeCommonObjects(m_ViewDTOObj, m_objNavigator);

                //Initialize the tab selection
                m_ViewDTOObj.m_objSysTabViewDTO.IsPropertyTabSelected = true;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "CreatePresenterObjects", ex);
            }
        }

        /// <summary>
        /// Subscribes to tab changes and record selections in the upper tab view.
        /// </summary>
        private void RegisterTabViewEvents()
        {
            try
            {
                // Tab selections arrive as int values of Enumerators.TabNames. The handler casts
                // each case label to int to match them.
                sysTabView.OnSelectedTab += sysTabView_OnSelectedTab;
                sysTabView.OnSelectedRecordInfo += sysTabView_OnSelectedRecordInfo;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "RegisterTabViewEvents", ex);
            }
        }

        /// <summary>
        /// Shows the bytes of one record in the record hex viewer. It also stores the file path and
        /// offsets in the record view DTO so that ExportRecordView can read the same range later.
        /// </summary>
        private void sysTabView_OnSelectedRecordInfo(RecordLengInfo p_objRecordLengInfo)
        {
            string strFilePath = string.Empty;
            ulong iRecordStartOffset = 0;
            ulong iRecordEndOffset = 0;
            try
            {
                //Check whether user search for a data
                if (string.IsNullOrEmpty(p_objRecordLengInfo.m_strFilePath))
                {
                    // When the record has no file path, the source file depends on which tree is
                    // active. The search tree DTO is used while the search tab is selected;
                    // otherwise the current node of the case tree is used.
                    if (m_ViewDTOObj.m_objSysTabViewDTO.IsSearchTabSelected)
                    {
                        strFilePath = m_ViewDTOObj.m_objSysSearchTreeViewDTO.m_strFilePath;
                    }
                    else
                    {
                        // This path requires a current node in the tree DTO. With none set, the
                        // dereference throws and the catch logs it.
                        strFilePath = m_ViewDTOObj.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                    }
                }
                else
                {
                    strFilePath = p_objRecordLengInfo.m_strFilePath;
                }

                m_ViewDTOObj.m_objRecordViewDTO.m_strFilePath = strFilePath;
                iRecordStartOffset = p_objRecordLengInfo.RecordStartOffset;
                m_ViewDTOObj.m_objRecordViewDTO.RecordStartOffset = iRecordStartOffset;

                // A parsed SQLite record with a non-zero payload end index overrides
                // RecordEndOffset. A payload end of 0 counts as not set.
                if (p_objRecordLengInfo.m_objSQLiteRecord != null && p_objRecordLengInfo.m_objSQLiteRecord.m_iRecordPayloadEndIndex != 0)
                {
                    iRecordEndOffset = p_objRecordLengInfo.m_objSQLiteRecord.m_iRecordPayloadEndIndex;
                }
                else
                {
                    iRecordEndOffset = p_objRecordLengInfo.RecordEndOffset;
                }

                m_ViewDTOObj.m_objRecordViewDTO.RecordEndOffset = iRecordEndOffset;

                // The range is inclusive at both ends, so the length is end − start + 1. For
                // example, a start of 100 and an end of 149 display 50 bytes.
                recordView1.sysHexViewerOfRecord.HexViewOfNode((long)iRecordStartOffset, (int)(iRecordEndOffset - iRecordStartOffset) + 1, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);
                // Marks the hex view as filled, then switches the record view to its hex tab and
                // makes the record view visible.
                m_ViewDTOObj.m_objRecordViewDTO.IsHexViewFilled = true;
                recordView1.HexTabItem.Visible = true;
                recordView1.tabControl.SelectedTab = recordView1.HexTabItem;

                recordView1.Visible = true;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "sysTabView_OnSelectedRecordInfo", ex);
            }
        }

        /// <summary>
        /// Adjusts the lower record view to match the tab picked in the upper tab view. It also
        /// records which record tab is active, and ExportRecordView later branches on that value.
        /// </summary>
        private void sysTabView_OnSelectedTab(int p_eSelectedTab)
        {
            try
            {
                // When called from a non-UI thread, the method re-invokes itself on recordView1's
                // thread and does no work on the caller's thread.
                if (recordView1.InvokeRequired)
                {
                    recordView1.Invoke((Action)(() => sysTabView_OnSelectedTab(p_eSelectedTab)));
                }
                else
                {
                    // if user select the tab named hex view
                    switch (p_eSelectedTab)
                    {
                        // Record hex mode shows only the hex tab and the PDF export button.
                        case (int)Enumerators.TabNames.RecordHexTab:
                            recordView1.Visible = true;
                            recordView1.RecordTabItem.Visible = false;
                            recordView1.HexTabItem.Visible = true;
                            recordView1.tabControl.SelectedTab = recordView1.HexTabItem;
                            m_ViewDTOObj.m_objRecordViewDTO.SelectedTabName = Enumerators.TabNames.RecordHexTab;
                            btnExportRecordCSV.Visible = false;
                            btnExportRecordPDF.Visible = true;
                            recordView1.HexTabItem.Visible = true;
                            recordView1.NormalTabItem.Visible = false;
                            break;
                        // The deleted and property tabs only hide the record view and leave the
                        // DTO as it is.
                        case (int)Enumerators.TabNames.DeletedTab:
                            recordView1.Visible = false;
                            break;
                        case (int)Enumerators.TabNames.PropertyTab:
                            recordView1.Visible = false;
                            break;
                        case (int)Enumerators.TabNames.HexTab:
                            recordView1.Visible = true;
                            recordView1.RecordTabItem.Visible = false;
                            recordView1.HexTabItem.Visible = true;
                            recordView1.NormalTabItem.Visible = false;
                            recordView1.tabControl.SelectedTab = recordView1.HexTabItem;
                            m_ViewDTOObj.m_objRecordViewDTO.IsRecordTabSelected = false;
                            m_ViewDTOObj.m_objRecordViewDTO.IsHexTabSelected = true;
                            btnExportRecordCSV.Visible = false;
                            m_ViewDTOObj.m_objRecordViewDTO.SelectedTabName = Enumerators.TabNames.RecordHexTab;
                            break;
                        // Only the tabular tab sets SelectedTabName to RecordViewTab and shows the
                        // CSV button, so record exports from it go through the table writer path
                        // of ExportRecordView. Every other case that sets a name uses
                        // RecordHexTab.
                        case (int)Enumerators.TabNames.TabularTab:
                            recordView1.Visible = true;
                            recordView1.RecordTabItem.Visible = true;
                            recordView1.HexTabItem.Visible = false;
                            recordView1.NormalTabItem.Visible = false;
                            recordView1.tabControl.SelectedTab = recordView1.RecordTabItem;
                            m_ViewDTOObj.m_objRecordViewDTO.IsRecordTabSelected = true;
                            m_ViewDTOObj.m_objRecordViewDTO.IsHexTabSelected = false;
                            btnExportRecordCSV.Visible = true;
                            m_ViewDTOObj.m_objRecordViewDTO.SelectedTabName = Enumerators.TabNames.RecordViewTab;
                            break;
                        // The search tab shows the hex tab item but does not select it. It sets
                        // IsRecordTabSelected true while the export mode stays RecordHexTab.
                        case (int)Enumerators.TabNames.SearchTab:
                            recordView1.Visible = true;
                            recordView1.HexTabItem.Visible = true;
                            recordView1.NormalTabItem.Visible = false;
                            recordView1.RecordTabItem.Visible = false;
                            m_ViewDTOObj.m_objRecordViewDTO.IsRecordTabSelected = true;
                            m_ViewDTOObj.m_objRecordViewDTO.IsHexTabSelected = false;
                            btnExportRecordCSV.Visible = false;
                            m_ViewDTOObj.m_objRecordViewDTO.SelectedTabName = Enumerators.TabNames.RecordHexTab;
                            break;
                        // Search results hide the record view and collapse the lower panel, while
                        // still preparing the hex tab and hex export state for when it is shown
                        // again.
                        case (int)Enumerators.TabNames.SearchResultTab:
                            recordView1.Visible = false;
                            splitContainerForTabs.Panel2Collapsed = true;
                            recordView1.RecordTabItem.Visible = false;
                            recordView1.HexTabItem.Visible = true;
                            recordView1.NormalTabItem.Visible = false;
                            recordView1.tabControl.SelectedTab = recordView1.HexTabItem;
                            m_ViewDTOObj.m_objRecordViewDTO.IsRecordTabSelected = false;
                            m_ViewDTOObj.m_objRecordViewDTO.IsHexTabSelected = true;
                            btnExportRecordCSV.Visible = false;
                            m_ViewDTOObj.m_objRecordViewDTO.SelectedTabName = Enumerators.TabNames.RecordHexTab;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "sysTabView_OnSelectedTab", ex);
            }
        }

        /// <summary>
        /// Subscribes to the Manager events that report scan results, record hex ranges, file
        /// properties and property grid updates.
        /// </summary>
        private void RegisterManagerEvents()
        {
            try
            {
                //register events to navigate to HomeOverView cotrol
                m_objManager.OnScanComplete += m_objManager_OnScanComplete;
                // Normal and search record hex updates both end in
                // sysTabView_OnSelectedRecordInfo, so Manager-driven selections behave the same as
                // clicks in the tab view.
                m_objManager.OnUpdateRecordHexView += m_objManager_OnUpdateRecordHexView;
                m_objManager.OnUpdateSearchRecordHexView += m_objManager_OnUpdateSearchRecordHexView;
                m_objManager.onUpdateFilePropertyInfo += m_objManager_onUpdateFilePropertyInfo;
                m_objManager.OnUpdateView += m_objManager_OnUpdateView;
                m_objManager.OnTabularTabSelected += m_objManager_OnTabularTabSelected;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "RegisterManagerEvents", ex);
            }
        }



        private void m_objManager_OnTabularTabSelected()
        {
        }

        private void m_objManager_OnRecordReadCompleteOrStop()
        {
        }

        /// <summary>
        /// Only HexTab has an action: it clears the record grid rows if there are any. Other tab
        /// names leave everything unchanged.
        /// </summary>
        private void m_objManager_OnSelectTabControl(Enumerators.TabNames p_TabNames)
        {
            switch (p_TabNames)
            {
                case Enumerators.TabNames.HexTab:
                    if (recordView1.dataGridViewOfRecords.Rows.Count > 0)
                    {
                        recordView1.dataGridViewOfRecords.Rows.Clear();
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts any object the Manager sends into the main property grid. If the call comes from a
        /// non-UI thread, it is marshalled through OnPropertyGridSet first.
        /// </summary>
        private void m_objManager_OnUpdateView(object p_objUpdateView)
        {
            try
            {
                // Invoke blocks until the UI thread has run the inner call, which then takes the
                // else branch.
                if (propertyGrid1.InvokeRequired)
                {
                    propertyGrid1.Invoke(new OnPropertyGridSet(m_objManager_OnUpdateView), new object[] { p_objUpdateView });
                }
                else
                {
                    propertyGrid1.SelectedObject = p_objUpdateView;
                    propertyGrid1.Update();
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "m_objManager_OnUpdateView", ex);
            }

        }

        /// <summary>
        /// Handles property info loaded as a DataSet. Each row of each table holds a serialized
        /// DataBaseInfo, and each one is processed through SaveFileScanStatus with the same file
        /// path.
        /// </summary>
        private void m_objManager_onUpdateFilePropertyInfo(DataSet p_objDatabaseObj, string p_strFilePath)
        {
            try
            {
                foreach (DataTable objTable in p_objDatabaseObj.Tables)
                {
                    foreach (DataRow dr in objTable.Rows)
                    {
                        // The Manager turns the bytes in the DataBaseInfo_Object column back into
                        // an object. Each row goes through the full save step, so when there are
                        // several rows the last one is left in the property grid.
                        DataBaseInfo objDataBaseInfo = (DataBaseInfo)m_objManager.GetObjectFromByte((byte[])dr["DataBaseInfo_Object"]);
                        SaveFileScanStatus(objDataBaseInfo, p_strFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "m_objManager_onUpdateFilePropertyInfo", ex);
            }
        }

        /// <summary>
        /// Search result selections reuse the same display path as selections in the tab view.
        /// </summary>
        private void m_objManager_OnUpdateSearchRecordHexView(RecordLengInfo p_objRecordLengInfo)
        {
            try
            {
                sysTabView_OnSelectedRecordInfo(p_objRecordLengInfo);

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "m_objManager_OnUpdateSearchRecordHexView", ex);
            }
        }

        /// <summary>
        /// register the event to be used
        /// </summary>
        private void RegisterNavigatorEvents()
        {
            try
            {
                //register the event to update ui when the user naviagtes to a view
                m_objNavigator.OnUpdateUI += objNavigator_OnUpdateUI;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "RegisterNavigatorEvents", ex);
            }
        }

        /// <summary>
        /// Shows the create-case dialog modally. Once the dialog closes, it enables the tree view's
        /// add button if the Navigator already has a tree view.
        /// </summary>
        private void loadCreateCaseView(object p_obj)
        {
            try
            {
                SysFrmCreateCaseView objCreateCase = (SysFrmCreateCaseView)p_obj;
                // Blocks until the dialog closes. Its result is not checked, so the add button is
                // enabled whether the user confirms or cancels.
                objCreateCase.ShowDialog();

                SysTreeView objSysTreeView = null;
                objSysTreeView = (SysTreeView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysTreeView);

                if (objSysTreeView != null)
                {
                    objSysTreeView.btnAdd.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadCreateCaseView", ex);
            }
        }

        /// <summary>
        /// On OK, registers an index directory for the chosen file under the storage manager's case
        /// path and hands the file to the Manager's reader.
        /// </summary>
        private void loadAddFileView(object p_obj)
        {
            string strMethodName = "loadAddFileView";
            try
            {
                SysFrmAddFileView objSysAddFileView = (SysFrmAddFileView)p_obj;
                if (objSysAddFileView.ShowDialog() == DialogResult.OK)
                {
                    // The hash is taken from the file name string stored in the add-file DTO, not
                    // from the file contents.
                    string strHashValue = m_objHashCalulator.ComputeMD5HashForString(m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName);
                    // For example, a case path "Cases\A" and a hash "abc…" give "Cases\A\abc…" as
                    // the current index directory.
                    m_ViewDTOObj.m_objCaseInfo.m_strCurrentIndexDir = m_objManager.m_objStorageManager.m_strCasePath + "\\" + strHashValue;
                    m_ViewDTOObj.m_objCaseInfo.m_indexDirList[strHashValue] = m_ViewDTOObj.m_objCaseInfo.m_strCurrentIndexDir;
                    m_ViewDTOObj.m_objSysAddFileViewDTO.m_blIsIndex = true;
                    // Sets the reader only after the index directory and the m_blIsIndex flag are
                    // in place.
                    m_objManager.SetReader(m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", strMethodName, ex);
            }

        }


        /// <summary>
        /// It helps to the load the sysstemgrid view
        /// </summary>
        /// <param name="p_obj">view object</param>
        private void loadSysGridView(object p_obj)
        {
            //variable which holds the index of the added row
            int iRowIndex = -1;
            //variable used to store the datagridviewcell value
            string strValues = "";

            // Rebuilds the record grid from the DataTable in the grid view DTO. Each cell of that
            // table holds a Column object, not a plain value.
            try
            {
                //clear all the rows of the grid
                if (recordView1.dataGridViewOfRecords.RowCount > 0)
                {
                    // Rows are cleared before columns.
                    recordView1.dataGridViewOfRecords.Rows.Clear();
                }

                //clear all the columns of the grid
                if (recordView1.dataGridViewOfRecords.ColumnCount > 0)
                {
                    recordView1.dataGridViewOfRecords.Columns.Clear();
                }


                //cast the view object to the grid view object
                SysGridView objGridView = (SysGridView)p_obj;

                //create necessary columns for the grid which holds the content of the table.
                objGridView.UpdateDataGrid(m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData);
                // The column loop runs only while the grid still has no columns. It adds every
                // column during the first row, and the check then ends it, so headers come from
                // the DataTable's column names. An empty table creates no columns.
                objGridView.Dock = DockStyle.Fill;
                //create the columns for the grid, once.
                for (int iRowNo = 0; iRowNo < m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Rows.Count && recordView1.dataGridViewOfRecords.ColumnCount == 0; iRowNo++)
                {
                    // Tables with more than 12 columns size each column to its header. Narrower
                    // tables stretch to fill the width. For example, 15 columns give ColumnHeader
                    // and 8 give Fill.
                    if (m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Columns.Count > 12)
                    {
                        // The two branches set different AutoSizeColumnsMode values; the 12-column
                        // threshold decides which one applies.
                        recordView1.dataGridViewOfRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    }
                    else
                    {
                        recordView1.dataGridViewOfRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    }

                    for (int iColNo = 0; iColNo < m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Columns.Count; iColNo++)
                    {
                        //get value for each column from each row to set it to grid view cell.
                        Column objColumnValue = (Column)m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Rows[iRowNo][iColNo];
                        // Every column is a DataGridViewButtonXColumn with orange styling, wrapped
                        // blue-on-white text and a starting width of 50.
                        DataGridViewButtonXColumn col = new DataGridViewButtonXColumn();
                        DataGridViewCellStyle colStyle = new DataGridViewCellStyle();
                        colStyle.BackColor = Color.White;
                        colStyle.ForeColor = Color.Blue;
                        colStyle.WrapMode = DataGridViewTriState.True;
                        col.DefaultCellStyle = colStyle;
                        col.Width = 50;
                        col.TextAlignment = eButtonTextAlignment.Center;
                        col.ColorTable = eButtonColor.Orange;
                        col.HeaderText = m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Columns[iColNo].ColumnName;
                        col.Visible = true;

                        recordView1.dataGridViewOfRecords.Columns.Add(col);
                    }
                }

                //now create the rows and set the values for each cell in the row.
                for (int iRowNo = 0; iRowNo < m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Rows.Count; iRowNo++)
                {
                    //add row.
                    iRowIndex = recordView1.dataGridViewOfRecords.Rows.Add();


                    // Fills the cells of the row just added, in DataTable column order.
                    for (int iColNo = 0; iColNo < m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Columns.Count; iColNo++)
                    {
                        Column objColumnValue = null;

                        //get value for each column from each row to set it to grid view cell.
                        objColumnValue = (Column)m_ViewDTOObj.m_objSysGridViewDTO.m_objGridData.Rows[iRowNo][iColNo];

                        recordView1.dataGridViewOfRecords[iColNo, iRowIndex].Style.WrapMode = DataGridViewTriState.True;
                        // Displayed text is cut to 250 characters. A 300-character value shows
                        // only its first 250, and null or empty values pass through unchanged.
                        if (!string.IsNullOrEmpty(objColumnValue.m_strColumnValue) && objColumnValue.m_strColumnValue.Length > 250)
                        {
                            strValues = objColumnValue.m_strColumnValue.Substring(0, 250);
                        }
                        else
                        {
                            strValues = objColumnValue.m_strColumnValue;
                        }

                        recordView1.dataGridViewOfRecords[iColNo, iRowIndex].Value = strValues;
                        // The cell Tag keeps the whole Column object, so the full untruncated
                        // value stays available from the cell.
                        recordView1.dataGridViewOfRecords.Rows[iRowIndex].Cells[iColNo].Tag = objColumnValue;
                    }
                }

                recordView1.dataGridViewOfRecords.RefreshEdit();

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysGridView", ex);
            }
        }

        /// <summary>
        /// Docks the case tree into the left case panel. The expandable header is titled with the
        /// case name from the create-case DTO.
        /// </summary>
        private void loadSysTreeView(object p_obj)
        {
            try
            {
                SysTreeView objTreeView = (SysTreeView)p_obj;
                objTreeView.pnlExpandable.TitleText = m_ViewDTOObj.m_objSysCreateCaseViewDTO.m_strCaseName;
                objTreeView.Dock = DockStyle.Fill;
                pnlForCase.Controls.Add(objTreeView);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysTreeView", ex);
            }
        }

        /// <summary>
        /// The search tree is added to the same panel as the case tree but hidden.
        /// SwitchToSearchView later shows it and hides the case tree.
        /// </summary>
        private void loadSysSearchTreeView(object p_obj)
        {
            try
            {
                SysSearchTreeView objSysSearchTreeView = (SysSearchTreeView)p_obj;
                objSysSearchTreeView.pnlExpandable.TitleText = m_ViewDTOObj.m_objSysCreateCaseViewDTO.m_strCaseName;
                objSysSearchTreeView.Dock = DockStyle.Fill;
                pnlForCase.Controls.Add(objSysSearchTreeView);
                // It stays hidden until a search runs.
                objSysSearchTreeView.Hide();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysSearchTreeView", ex);
            }
        }

        private void loadAddCustodianView(object p_obj)
        {
            try
            {
                SysFrmAddCustodianView objAddCustodianView = (SysFrmAddCustodianView)p_obj;
                objAddCustodianView.ShowDialog();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadAddCustodianView", ex);
            }
        }

        /// <summary>
        /// Passes a completed scan's DataBaseInfo to SaveFileScanStatus. The work is marshalled
        /// onto the tab view property grid's thread when needed.
        /// </summary>
        private void CreateKeyValue(ScanCompletedParams p_objScanCompletedParams)
        {
            try
            {
                DataBaseInfo objDatabaseInfo = new DataBaseInfo();
                // The thread check uses the property grid inside the tab view, while
                // SaveFileScanStatus updates this form's propertyGrid1.
                if (sysTabView.propertyGrid1.InvokeRequired)
                {
                    sysTabView.propertyGrid1.Invoke(new OnPropertyGridUpdate(CreateKeyValue), new object[] { p_objScanCompletedParams });
                }
                else
                {
                    SaveFileScanStatus(p_objScanCompletedParams.m_objDatabaseInfo, p_objScanCompletedParams.m_strFilePath);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "CreateKeyValue", ex);
            }
        }

        /// <summary>
        /// Completes the size and page data for a scanned database and stores it in the DTOs and in
        /// NodeStatusInfo. It then shows it in the property grid and navigates to the home
        /// overview.
        /// </summary>
        private void SaveFileScanStatus(DataBaseInfo p_objDataBaseInfo, string p_strFilePath)
        {
            try
            {
                // A reported size of zero or less falls back to the file's length on disk. The
                // page count is then that length divided by Page_Size using integer division. For
                // example, 1,048,576 bytes with 4096-byte pages gives 256 pages.
                if (Convert.ToInt64(p_objDataBaseInfo.Database_Size) <= 0)
                {
                    FileInfo objFileInfo = new FileInfo(p_strFilePath);
                    int iFileLength = (int)(objFileInfo.Length);
                    p_objDataBaseInfo.Database_Size = Convert.ToString(iFileLength);
                    // A Page_Size of 0 makes this division throw. The catch logs it and the
                    // remaining steps of this method do not run.
                    p_objDataBaseInfo.No_Of_Pages = Convert.ToString((iFileLength) / Convert.ToInt32(p_objDataBaseInfo.Page_Size));
                }

                m_objDataBaseInfo = p_objDataBaseInfo;
                // The tree DTO receives the size and page size parsed from the DataBaseInfo
                // strings.
                m_ViewDTOObj.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize = (ulong)Convert.ToInt64(p_objDataBaseInfo.Database_Size);
                m_ViewDTOObj.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize = Convert.ToInt32(p_objDataBaseInfo.Page_Size);

                ulong fileSize = (ulong)Convert.ToInt64(m_ViewDTOObj.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBSize);
                // The hex view page count is computed again from the DTO values with unsigned
                // division, so with the figures above it is also 256.
                m_ViewDTOObj.m_objSysTabViewDTO.objHexViewInfo.m_iNoOfPages = (int)(fileSize / (ulong)m_ViewDTOObj.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize);

                m_ViewDTOObj.m_objSysPageNavigatorViewDTO.m_strTotalPages = p_objDataBaseInfo.No_Of_Pages;
                // If the DataBaseInfo has no page count, the computed hex page count fills both
                // the navigator DTO and the DataBaseInfo.
                if (m_ViewDTOObj.m_objSysPageNavigatorViewDTO.m_strTotalPages == null)
                {
                    m_ViewDTOObj.m_objSysPageNavigatorViewDTO.m_strTotalPages = m_ViewDTOObj.m_objSysTabViewDTO.objHexViewInfo.m_iNoOfPages.ToString();
                    p_objDataBaseInfo.No_Of_Pages = m_ViewDTOObj.m_objSysPageNavigatorViewDTO.m_strTotalPages;
                }
                // Status entries are keyed by an MD5 hash of the file path string, computed by the
                // Manager's hash calculator rather than this form's.
                string strMD5Hash = m_objManager.m_objHashCalulator.ComputeMD5HashForString(p_strFilePath);

                // Adds the entry, reads it back, attaches the DataBaseInfo and writes it back. The
                // DataBaseInfo is therefore stored under the hash before anything is displayed.
                NodeStatusInfo.NodeStatusInfoInstance.AddNodeStatusInfo(strMD5Hash);
                var _statusInfo = NodeStatusInfo.NodeStatusInfoInstance.GetNodeStatusInfo(strMD5Hash);
                _statusInfo.m_objDataBaseInfo = p_objDataBaseInfo;
                NodeStatusInfo.NodeStatusInfoInstance.UpdateNodeStatusInfo(strMD5Hash, _statusInfo);

                // The main property grid now shows this database's properties.
                propertyGrid1.SelectedObject = p_objDataBaseInfo;
                propertyGrid1.Update();

                // Export controls stay disabled here, while Close is enabled because a file is now
                // open.
                ExportButtonsEnabled(false);
                CloseMenuItem.Enabled = true;


                // The Manager records the scan status before navigation to the home overview is
                // requested.
                m_objManager.AddFileScanStatus(p_objDataBaseInfo);
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysHomeOverView, m_objManager, m_ViewDTOObj);

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "SaveFileScanStatus", ex);
            }
        }

        /// <summary>
        /// Enables or disables all four export buttons and the Export menu item together.
        /// </summary>
        private void ExportButtonsEnabled(bool p_flag)
        {
            btnExportPropertiesCSV.Enabled = p_flag;
            btnExportPropertiesPDF.Enabled = p_flag;
            btnExportRecordCSV.Enabled = p_flag;
            btnExportRecordPDF.Enabled = p_flag;
            ExportMenuItem.Enabled = p_flag;
        }

        private void m_objManager_OnUpdateRecordHexView(RecordLengInfo p_objRecordLengInfo)
        {
            try
            {
                sysTabView_OnSelectedRecordInfo(p_objRecordLengInfo);

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "m_objManager_OnUpdateRecordHexView", ex);
            }
        }

        private void objManager_OnScanPercentage(object p_objScanPercentage)
        {

        }

        /// <summary>
        /// Runs when the Manager reports that a scan has finished. It applies the results and
        /// selects the new database node in the case tree.
        /// </summary>
        private void m_objManager_OnScanComplete(object p_objScanCompletedParams)
        {
            try
            {
                // A null payload is ignored before any thread check is made.
                if (p_objScanCompletedParams == null)
                {
                    return;
                }
                // When on a worker thread, the call is re-invoked on the UI thread and this call
                // returns, so the body runs only once, on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Manager.ScanComplete(m_objManager_OnScanComplete), new object[] { p_objScanCompletedParams });
                    return;
                }
                // The payload is cast to ScanCompletedParams; any other type throws here and the
                // exception is logged.
                ScanCompletedParams objScanCompletedParams = (ScanCompletedParams)p_objScanCompletedParams;
                CreateKeyValue(objScanCompletedParams);
                // The source file ID from the scan is registered and mapped to the file name held
                // in the add-file DTO.
                m_objManager.UpdateFileId(objScanCompletedParams.m_strSrcFileID);
                m_objManager.AddSourceFileInfoInDict(objScanCompletedParams.m_strSrcFileID, m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName);
                // The new node has to be in the tree by now, because SetDatabaseNode selects the
                // last root node.
                SetDatabaseNode();
                // After the node is selected, the page navigator is reset to page "0".
                m_objManager.SetPageNoIntoNavigator("0");
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "m_objManager_OnScanComplete", ex);
            }
        }

        /// <summary>
        /// Selects the last root node of the case tree and copies its NodeInfo into the tree DTO.
        /// It then asks the Manager to show the tabular tab.
        /// </summary>
        private void SetDatabaseNode()
        {

            //get the object of the SysTreeView object from the navigator.
            SysTreeView objSysTreeView = (SysTreeView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysTreeView);

            // This method has no try/catch. If the tree is empty, indexing Nodes[Count − 1] throws
            // into the caller's catch.
            NodeInfo objNodeInfo = null;

            //Get the database node object
            objSysTreeView.TreeOfNodes.SelectedNode = objSysTreeView.TreeOfNodes.Nodes[objSysTreeView.TreeOfNodes.Nodes.Count - 1];

            // The NodeInfo comes from the node's Tag. Its type, ID, name, ID info, database type
            // and the NodeInfo itself become the DTO's current selection.
            objNodeInfo = (NodeInfo)objSysTreeView.TreeOfNodes.Nodes[objSysTreeView.TreeOfNodes.Nodes.Count - 1].Tag;
            m_ViewDTOObj.m_objSysTreeViewDTO.m_NodeType = objNodeInfo.NodeType;
            m_ViewDTOObj.m_objSysTreeViewDTO.m_strNodeID = objNodeInfo.NodeId;
            m_ViewDTOObj.m_objSysTreeViewDTO.m_strNodeName = objNodeInfo.NodeName;
            m_ViewDTOObj.m_objSysTreeViewDTO.m_objIdInfo = objNodeInfo.m_objIDInfo;
            m_ViewDTOObj.m_objSysTreeViewDTO.m_objCurrentNodeInfo = objNodeInfo;
            m_ViewDTOObj.m_objSysTreeViewDTO.m_DataBaseType = objNodeInfo.NodeDatabaseType;
            // Once the DTO describes the node, the Manager is told to show the tabular tab and the
            // tab DTO records it as selected.
            m_objManager.ShowTabControls(Enumerators.TabNames.TabularTab);
            // Select the tabular tab.
            m_ViewDTOObj.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.TabularTab;

        }


        /// <summary>
        /// this method gets the first child node object in the treeview
        /// as we need that for exporting a particular table to the specifed location
        /// </summary>
        /// <param name="p_RootNode">root node object</param>
        /// <returns>first possible child node object</returns>
        private static DevComponents.AdvTree.Node getFirstTableNode(DevComponents.AdvTree.Node p_RootNode)
        {
            //local variable declaration
            Node objReturnNode = null;

            // Searches depth-first through the child nodes. A node with no children returns null.
            foreach (DevComponents.AdvTree.Node objChildNode in p_RootNode.Nodes)
            {
                // The match uses the exact text "Tables". The result is that node's first child.
                if (objChildNode.Text == "Tables")
                {
                    objReturnNode = objChildNode.Nodes[0];
                    break;
                }
                else
                {
                    objReturnNode = getFirstTableNode(objChildNode);
                }
            }

            return objReturnNode;
        }

        /// <summary>
        /// loads the view based on the p_objView name
        /// </summary>
        /// <param name="p_objView">view object</param>
        /// <param name="p_obj">obj</param>
        private void objNavigator_OnUpdateUI(Enumerators.ViewNames p_objView, object p_obj)
        {
            p_obj.GetType();
            try
            {
                // Each view name maps to a loader that casts the object to its matching view type.
                // An object of the wrong type throws InvalidCastException, which the loader's own
                // catch logs. Unknown names are ignored.
                switch (p_objView)
                {
                    case Enumerators.ViewNames.SysFrmCreateCaseView:
                        loadCreateCaseView(p_obj);
                        break;

                    case Enumerators.ViewNames.SysTreeView:
                        loadSysTreeView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysGridView:
                        loadSysGridView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysSearchResultView:
                        loadSysSearchResultView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysTabView:
                        loadSysTabView(p_obj);
                        break;

                    case Enumerators.ViewNames.SysSearchTreeView:
                        loadSysSearchTreeView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysKeyValueView:
                        loadKeyValueView(p_obj);
                        break;

                    case Enumerators.ViewNames.SysScanProgressView:
                        loadScanProgressView(p_obj);
                        break;

                    case Enumerators.ViewNames.SysTreeListView:
                        loadSysTreeListView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysFrmAddFile:
                        loadAddFileView(p_obj);
                        break;

                    case Enumerators.ViewNames.SysFrmAddCustodian:
                        loadAddCustodianView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysAddFileDirectView:
                        loadAddFileDirectView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysFrmOpenCaseView:
                        loadSysOpenCaseView(p_obj);
                        break;
                    case Enumerators.ViewNames.SysHomeOverView:
                        loadSysHomeOverView(p_obj);
                        break;
                    // Export progress is the one view handled by the presenter instead of a local
                    // loader.
                    case Enumerators.ViewNames.ExportProgressView:
                        m_objMainViewPresenter.LoadExportProgress(p_obj);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "objNavigator_OnUpdateUI", ex);
            }
            finally
            {
                p_obj = null;
            }
        }

        /// <summary>
        /// Only casts the object to SysHomeOverView. HomeMenuItem_Click places the overview on
        /// screen later.
        /// </summary>
        private void loadSysHomeOverView(object p_obj)
        {
            try
            {
                SysHomeOverView objSysHomeOverView = (SysHomeOverView)p_obj;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysHomeOverView", ex);
            }
        }

        /// <summary>
        /// Shows the open-case view without blocking. OpenMenuItem_Click instead creates a new
        /// instance and shows it modally.
        /// </summary>
        private void loadSysOpenCaseView(object p_obj)
        {
            try
            {
                SysFrmOpenCaseView objCaseView = (SysFrmOpenCaseView)p_obj;
                // Show does not block, so this method returns while the view is still open.
                objCaseView.Show();

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysOpenCaseView", ex);
            }
        }

        /// <summary>
        /// Docks the tab view into the upper panel of splitContainerForTabs.
        /// </summary>
        private void loadSysTabView(object p_obj)
        {
            try
            {
                SysTabView objSysTabView = (SysTabView)p_obj;
                objSysTabView.Dock = DockStyle.Fill;
                splitContainerForTabs.Panel1.Controls.Add(objSysTabView);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysTabView", ex);
            }
        }

        /// <summary>
        /// The search result view is added to the same upper panel as the tab view, hidden until it
        /// is needed.
        /// </summary>
        private void loadSysSearchResultView(object p_obj)
        {
            try
            {
                SysSearchResultView objSysSearchResultView = (SysSearchResultView)p_obj;
                objSysSearchResultView.Dock = DockStyle.Fill;
                // It is hidden before it is added, so it starts invisible.
                objSysSearchResultView.Hide();
                splitContainerForTabs.Panel1.Controls.Add(objSysSearchResultView);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysSearchResultView", ex);
            }
        }

        /// <summary>
        /// Lite-mode add file. On OK, it builds the case folder under the executable's folder and
        /// an index folder named by the file name hash, then has the presenter start reading.
        /// </summary>
        private void loadAddFileDirectView(object p_obj)
        {
            try
            {
                SysAddFileDirectView objAddFileDirectView = (SysAddFileDirectView)p_obj;
                if (objAddFileDirectView.ShowDialog() == DialogResult.OK)
                {
                    m_ViewDTOObj.m_objCaseInfo.m_strCurrentFilePath = m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName;

                    string strHashValue = m_objHashCalulator.ComputeMD5HashForString(m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName);

                    // The case directory is the folder of the running assembly, then TEMP_FOLDER,
                    // then CASE_NAME, joined with backslashes.
                    m_ViewDTOObj.m_objCaseInfo.m_strCaseDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + SysFrmMainViewPresenter.LiteVersionVariables.TEMP_FOLDER + "\\" + SysFrmMainViewPresenter.LiteVersionVariables.CASE_NAME;
                    // The serialize and index directories are the same path: the case directory
                    // plus the hash.
                    m_ViewDTOObj.m_objCaseInfo.m_strCurrentSerializeDirectory = m_ViewDTOObj.m_objCaseInfo.m_strCaseDirectory + "\\" + strHashValue;
                    m_ViewDTOObj.m_objCaseInfo.m_strCurrentIndexDir = m_ViewDTOObj.m_objCaseInfo.m_strCurrentSerializeDirectory;
                    // Unlike loadAddFileView, this path registers the entry with Add instead of
                    // the indexer.
                    m_ViewDTOObj.m_objCaseInfo.m_indexDirList.Add(strHashValue, m_ViewDTOObj.m_objCaseInfo.m_strCurrentIndexDir);

                    // Reading starts through the presenter, not through m_objManager.SetReader as
                    // in loadAddFileView.
                    m_objMainViewPresenter.initReading(m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName);

                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadAddFileDirectView", ex);
            }
            finally
            {
                p_obj = null;
            }
        }

        private void loadKeyValueView(object p_obj)
        {
            try
            {
                SysKeyValueView objSysKeyValueView = (SysKeyValueView)p_obj;

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadKeyValueView", ex);
            }
            finally
            {
                p_obj = null;
            }
        }

        /// <summary>
        /// Starts scanning the file and its journal file from the add-file DTO, then shows the
        /// progress dialog modally.
        /// </summary>
        private void loadScanProgressView(object p_obj)
        {
            try
            {
                SysScanProgressView progressView = (SysScanProgressView)p_obj;
                // The scan is started before the dialog is shown, and the dialog blocks this
                // method until it closes.
                progressView.scanFile(m_ViewDTOObj.m_objSysAddFileViewDTO.m_strFileName, m_ViewDTOObj.m_objSysAddFileViewDTO.m_strJournalFileName);
                progressView.ShowDialog();
                CloseMenuItem.Enabled = true;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadScanProgressView", ex);
            }
            finally
            {
                p_obj = null;
            }
        }

        /// <summary>
        /// Docks the tree list view into the tab view's tree list panel.
        /// </summary>
        private void loadSysTreeListView(object p_obj)
        {
            try
            {
                SysTreeListView objSysTreeListView = (SysTreeListView)p_obj;
                objSysTreeListView.Dock = DockStyle.Fill;
                sysTabView.pnlForTreeListView.Controls.Add(objSysTreeListView);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "loadSysTreeListView", ex);
            }
            finally
            {
                p_obj = null;
            }
        }

        /// <summary>
        /// Switches the window into search mode and starts a keyword search with the search box
        /// text.
        /// </summary>
        private void SwitchToSearchView()
        {
            try
            {
                // Both tree views come from the Navigator. If either is missing, the cast object
                // is null and the Show or Hide call throws into the catch.
                SysSearchTreeView objSysSearchTreeView = (SysSearchTreeView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysSearchTreeView);
                objSysSearchTreeView.Show();
                SysTreeView objTreeView = (SysTreeView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysTreeView);
                objTreeView.Hide();
                recordView1.Visible = true;
                // Clears the previous record bytes before showing the search layout.
                recordView1.sysHexViewerOfRecord.CleanUp();
                // Hides all tabs of the tab view, then brings back only the search tab.
                sysTabView.setTabVisibility(false);
                sysTabView.SearchTabItem.Visible = true;
                // Applies the search tab layout directly, the same way a user tab selection would.
                sysTabView_OnSelectedTab((int)Enumerators.TabNames.SearchTab);
                m_ViewDTOObj.m_objSysTabViewDTO.IsDeletedTabSelected = false;
                m_ViewDTOObj.m_objSysTabViewDTO.IsHexTabSelected = false;
                m_ViewDTOObj.m_objSysTabViewDTO.IsPropertyTabSelected = false;
                m_ViewDTOObj.m_objSysTabViewDTO.IsSearchTabSelected = true;
                m_ViewDTOObj.m_objSysTabViewDTO.IsTabularTabSelected = false;
                // The tab DTO is reset so that only the search flag is true.
                // sysTabView_OnSelectedRecordInfo then takes file paths from the search tree.
                m_ViewDTOObj.m_objSysTabViewDTO.SelectedTabName = Enumerators.TabNames.SearchResultTab;
                // The search runs only after the view and DTO state are in place.
                m_objMainViewPresenter.SearchKeyWord(txtSearch.Text);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "SwitchToSearchView", ex);
            }
        }

        /// <summary>
        /// Method is called when Main form object is initialised.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event Args</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Applies texts and colours, sets menu visibility for the single-file mode, then asks
            // the Navigator for the initial views. The handlers registered in the constructor load
            // those views into their panels.
            try
            {
                LoadResources();
                pnlForCase.BackColor = Color.White;
                tlpCaseInfo.BackColor = Color.White;
                tlpForTabView.BackColor = Color.White;
                pbForLogo.BackColor = Color.White;
                pbForProductName.BackColor = Color.White;
                lblFileType.ForeColor = Color.White;
                lblFileSize.ForeColor = Color.White;
                // A zero size hides the tables label without changing its Visible flag.
                lblTables.Size = new Size(0, 0);
                lblTables.ForeColor = Color.White;
                pnlSearch.BackColor = ColorTranslator.FromHtml("#efefef");
                tlpHexviewPanel.BackColor = ColorTranslator.FromHtml("#eeeeee");
                menuStripItems.BackColor = ColorTranslator.FromHtml("#efefef");
                pnlBottom.BackColor = ColorTranslator.FromHtml("#efefef");
                lblFileType.BackColor = ColorTranslator.FromHtml("#2e616c");
                lblFileSize.BackColor = ColorTranslator.FromHtml("#2e616c");
                lblTables.BackColor = ColorTranslator.FromHtml("#2e616c");
                pnlPropertyHeader.BackColor = ColorTranslator.FromHtml("#efefef");
                txtSearch.WatermarkText = "Search";
                expandableSplitter.BackColor2 = ColorTranslator.FromHtml("#e6e6e6");
                expandableSplitter.HotBackColor = ColorTranslator.FromHtml("#01a8ec");
                expandableSplitter.HotBackColor2 = ColorTranslator.FromHtml("#01a8ec");
                expandableSplitter.HotExpandFillColor = Color.White;
                expandableSplitter.HotExpandLineColor = Color.White;
                expandableSplitter.HotGripDarkColor = Color.White;
                expandableSplitter.HotGripLightColor = Color.White;
                expandableSplitter1.BackColor2 = ColorTranslator.FromHtml("#e6e6e6");
                expandableSplitter1.HotBackColor = ColorTranslator.FromHtml("#01a8ec");
                expandableSplitter1.HotBackColor2 = ColorTranslator.FromHtml("#01a8ec");
                expandableSplitter1.HotExpandFillColor = Color.White;
                expandableSplitter1.HotExpandLineColor = Color.White;
                expandableSplitter1.HotGripDarkColor = Color.White;
                expandableSplitter1.HotGripLightColor = Color.White;
                // Only Add File is shown among the case actions. New Case, Open Case, Home and the
                // search box start hidden.
                AddFileMenuItem.Visible = true;
                NewCaseMenuItem.Visible = false;
                OpenMenuItem.Visible = false;
                HomeMenuItem.Visible = false;
                txtSearch.Visible = false;
                // Requests the case tree and then the search tree. The search tree is added hidden
                // by loadSysSearchTreeView.
                m_objMainViewPresenter.NavigateToSysTreeView();
                m_objMainViewPresenter.NavigateToSysSearchTreeView();
                // Requests the tree list view, which loadSysTreeListView docks into the tab view.
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysTreeListView, m_objManager, m_ViewDTOObj);
                splitContainerForTabs.BackColor = Color.White;
                pnlRecordView.BackColor = Color.White;
                // The Manager's startup routine runs last, after the views are in place.
                m_objManager.InitialiseApp_Startup();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "Form1_Load", ex);
            }
        }

        /// <summary>
        /// Sets each menu item's text and tooltip from the resource manager in the current
        /// application language.
        /// </summary>
        private void LoadResources()
        {
            try
            {
                HomeMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_HOME", ResourceMapper.APP_LANGUAGE);
                HomeMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_HOME", ResourceMapper.APP_LANGUAGE);
                AddFileMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_ADDFILE", ResourceMapper.APP_LANGUAGE);
                AddFileMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_ADDFILE", ResourceMapper.APP_LANGUAGE);
                NewCaseMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_NEWCASE", ResourceMapper.APP_LANGUAGE);
                NewCaseMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_NEWCASE", ResourceMapper.APP_LANGUAGE);
                ExportMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_EXPORT", ResourceMapper.APP_LANGUAGE);
                ExportMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_EXPORT", ResourceMapper.APP_LANGUAGE);
                OpenMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_OPENCASE", ResourceMapper.APP_LANGUAGE);
                OpenMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_OPENCASE", ResourceMapper.APP_LANGUAGE);
                CloseMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_CLOSE", ResourceMapper.APP_LANGUAGE);
                CloseMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_CLOSEFILE", ResourceMapper.APP_LANGUAGE);
                OrderMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_ORDER", ResourceMapper.APP_LANGUAGE);
                OrderMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_ORDER", ResourceMapper.APP_LANGUAGE);
                HelpMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_HELP", ResourceMapper.APP_LANGUAGE);
                HelpMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_HELP", ResourceMapper.APP_LANGUAGE);
                ExitMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_EXIT", ResourceMapper.APP_LANGUAGE);
                ExitMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_EXIT", ResourceMapper.APP_LANGUAGE);
                AboutUsMenuItem.Text = MessageClass.f_ClassResourceManager.GetString("MAINVIEW_MENUSTRIP_ABOUTUS", ResourceMapper.APP_LANGUAGE);
                AboutUsMenuItem.ToolTipText = MessageClass.f_ClassResourceManager.GetString("TOOLTIP_ABOUTUS", ResourceMapper.APP_LANGUAGE);
                // One ToolTip component provides the tooltips for all four export buttons.
                ToolTip objToolTip = new ToolTip();
                objToolTip.SetToolTip(btnExportPropertiesPDF, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_PDF", ResourceMapper.APP_LANGUAGE));
                objToolTip.SetToolTip(btnExportPropertiesCSV, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_CSV", ResourceMapper.APP_LANGUAGE));
                objToolTip.SetToolTip(btnExportRecordPDF, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_PDF", ResourceMapper.APP_LANGUAGE));
                objToolTip.SetToolTip(btnExportRecordCSV, MessageClass.f_ClassResourceManager.GetString("EXPORT_TOOLTIP_CSV", ResourceMapper.APP_LANGUAGE));
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "LoadResources", ex);
            }

        }

        /// <summary>
        /// Method fired when user clicks 'new case' menu
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event Args</param>
        private void NewCaseMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_objMainViewPresenter.NavigateToCreateCaseView();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "NewCaseMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Replaces the main split area with the home overview and shows the Back item.
        /// BackMenuItem_Click reverses this.
        /// </summary>
        private void HomeMenuItem_Click(object sender, EventArgs e)
        {
            SysHomeOverView objSysHomeOverView = null;
            try
            {
                // If the Navigator has no home overview yet, nothing changes.
                objSysHomeOverView = (SysHomeOverView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysHomeOverView);
                if (objSysHomeOverView != null)
                {
                    m_IsHomeMenuSelected = true;
                    BackMenuItem.Visible = true;
                    NewCaseMenuItem.Visible = false;
                    OpenMenuItem.Visible = false;
                    objSysHomeOverView.Dock = DockStyle.Fill;
                    objSysHomeOverView.Show();
                    splitContainer1.Hide();
                    // The overview is added to pnlMainBody. BackMenuItem_Click later finds it by
                    // the control name "SysHomeOverView".
                    pnlMainBody.Controls.Add(objSysHomeOverView);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "HomeMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Hover only changes the text colour. The other mouse handlers of this item set one fixed
        /// back colour.
        /// </summary>
        private void HomeMenuItem_MouseHover(object sender, EventArgs e)
        {
            HomeMenuItem.ForeColor = Color.SteelBlue;
        }

        private void HomeMenuItem_MouseEnter(object sender, EventArgs e)
        {
            HomeMenuItem.BackColor = ColorTranslator.FromHtml("252, 220, 126");
        }

        private void HomeMenuItem_MouseMove(object sender, MouseEventArgs e)
        {
            HomeMenuItem.BackColor = ColorTranslator.FromHtml("252, 220, 126");
        }

        private void HomeMenuItem_MouseLeave(object sender, EventArgs e)
        {
            HomeMenuItem.BackColor = ColorTranslator.FromHtml("252, 220, 126");
        }

        private void HomeMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            HomeMenuItem.BackColor = ColorTranslator.FromHtml("252, 220, 126");
        }

        private void HomeMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            HomeMenuItem.BackColor = ColorTranslator.FromHtml("252, 220, 126");
        }

        /// <summary>
        /// Closes the form through the normal path, so FormClosing asks for confirmation first.
        /// </summary>
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            string _strTemporaryDirpath = string.Empty;
            try
            {
                // Close raises FormClosing. If the user cancels there, the form stays open.
                this.Close();
                // A form that is still not disposed means the close was cancelled, so nothing is
                // deleted.
                if (!this.IsDisposed)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(m_objManager.m_objStorageManager.m_strMasterDBPath + "\\glb.db"))
                {
                    string strGlbDb = m_objManager.m_objStorageManager.m_strMasterDBPath + "\\glb.db";
                    File.Delete(strGlbDb);
                }
                if (!string.IsNullOrEmpty(m_objManager.m_objStorageManager.m_strCasePath))
                {
                    Directory.Delete(m_objManager.m_objStorageManager.m_strCasePath, true);
                }
                // The preview temp folder lives under the application's startup path and is
                // deleted recursively.
                _strTemporaryDirpath = Application.StartupPath + "\\PreViewTemp";
                Directory.Delete(_strTemporaryDirpath, true);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExitMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Hover turns the item white; leaving restores the menu strip's grey.
        /// </summary>
        private void AddFileMenuItem_MouseHover(object sender, EventArgs e)
        {
            AddFileMenuItem.BackColor = Color.White;
        }

        private void AddFileMenuItem_MouseLeave(object sender, EventArgs e)
        {
            AddFileMenuItem.BackColor = ColorTranslator.FromHtml("#efefef");
        }

        /// <summary>
        /// This method is used to launch the view for selecting filr to be added to the case.
        /// </summary>
        /// <param name="sender">This parameter holds the object which raised the event.</param>
        /// <param name="e">This parameter holds the event args.</param>
        private void AddFileMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the add-file view. If tables are still being processed, the user first
            // confirms stopping that work.
            bool blnNavigateToAddFileView = true;
            try
            {
                // The stop dialog appears only while the Manager reports table records in
                // progress.
                bool blnIsTableRecordProcessing = m_objManager.CheckTableRecordsProcessing();
                if (blnIsTableRecordProcessing)
                {
                    SysStopScan objSysStopScan = new SysStopScan(m_objManager);
                    objSysStopScan.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.FORM_TEXT, ResourceMapper.APP_LANGUAGE);
                    objSysStopScan.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.FORM_DISPLAY_NAME, ResourceMapper.APP_LANGUAGE);
                    objSysStopScan.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_STOPSCAN", ResourceMapper.APP_LANGUAGE);
                    // Only Cancel blocks the navigation. Any other result of the stop dialog
                    // continues to the add-file view.
                    if (objSysStopScan.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        blnNavigateToAddFileView = false;
                    }
                }

                // Navigation goes through the presenter, which leads to loadAddFileView or
                // loadAddFileDirectView via the Navigator.
                if (blnNavigateToAddFileView)
                {
                    m_objMainViewPresenter.NavigateToAddFileView();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "AddFileMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Places a flat search button inside the right edge of the search box and makes it the
        /// form's accept button.
        /// </summary>
        private void ConfigureSearchBox()
        {
            try
            {
                Button searchButton = new Button();
                // The button is 25 pixels wide and two pixels taller than the text box's client
                // area.
                searchButton.Size = new Size(25, txtSearch.ClientSize.Height + 2);
                searchButton.Dock = DockStyle.Right;
                searchButton.Cursor = Cursors.Default;
                searchButton.Image = Properties.Resources.Searchbar;
                searchButton.FlatStyle = FlatStyle.Flat;
                searchButton.ForeColor = Color.Red;
                searchButton.FlatAppearance.BorderSize = 0;
                searchButton.Click += btnMainSearch_Click;
                this.txtSearch.Controls.Add(searchButton);
                // As the form's AcceptButton, pressing Enter on the form clicks this button.
                this.AcceptButton = searchButton;
                // Passes the button width in the upper 16 bits of the last argument. With a
                // 25-pixel button that is 25 << 16 = 1,638,400.
                SendMessage(this.txtSearch.Handle, 0xd3, (IntPtr)2, (IntPtr)(searchButton.Width << 16));
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ConfigureSearchBox", ex);
            }
        }


        /// <summary>
        /// This method is used to launch the view for searching keyword in the tables.
        /// </summary>
        /// <param name="sender">This parameter holds the object which raised the event.</param>
        /// <param name="e">This parameter holds the event args.</param>
        private void btnMainSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search text does nothing. Otherwise the old search state and view are
                // cleared before switching.
                if (txtSearch.Text != string.Empty)
                {
                    m_objManager.ClearSearchInfo();
                    m_objManager.ClearSearchView();
                    SwitchToSearchView();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "btnMainSearch_Click", ex);
            }
        }

        /// <summary>
        /// Enter in the search box follows the same path as the search button.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtSearch.Text != string.Empty)
                {
                    m_objManager.ClearSearchInfo();
                    m_objManager.ClearSearchView();
                    SwitchToSearchView();
                }
            }

        }



        private void ExportMenuItem_Click(object sender, EventArgs e)
        {
            string strOption = string.Empty;
            try
            {
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Event Fired when the export is complete
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event Args</param>
        private void objWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //notify the export has been completed
            m_objManager.exportCompleted();
            // Clears the export destinations, the selected tables and the destination path so the
            // next export starts empty, then shows the success message.
            m_objMainViewPresenter.m_dictDestDirectory.Clear();
            m_ViewDTOObj.m_objSysTreeViewDTO.m_objSelectedTableList.Clear();
            m_ViewDTOObj.m_objExportViewDTO.m_strDestPath = string.Empty;
            string strSuccess = MessageClass.f_ClassResourceManager.GetString("EXPORT_SUCCESSFULLY", ResourceMapper.APP_LANGUAGE);
            ShowMessage(strSuccess);
        }

        /// <summary>
        /// Background export work. The storage mode name decides which table collection is
        /// exported, and the per-export flags are reset afterwards.
        /// </summary>
        private void objWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // Check the storage mode in the enum.
            Enumerators.StorageMode enmSelectedMode = (Enumerators.StorageMode)Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);

            // MessageClass.StorageMode is parsed by enum name. A name that is not defined makes
            // Enum.Parse throw, and there is no catch here.
            switch (enmSelectedMode)
            {

                // The DataBase and Dataset modes export the tree DTO's export-table dictionary.
                case Enumerators.StorageMode.DataBase:
                case Enumerators.StorageMode.Dataset:
                    m_objMainViewPresenter.ExportSelectedTables(m_ViewDTOObj.m_objSysTreeViewDTO.m_objDicExportTables);
                    break;

                // ReaderBase mode exports the list of selected tables.
                case Enumerators.StorageMode.ReaderBase:
                    m_objMainViewPresenter.ExportSelectedTables(m_ViewDTOObj.m_objSysTreeViewDTO.m_objSelectedTableList);
                    break;

            }

            //Closure of export
            m_ViewDTOObj.m_objExportViewDTO.IsActiveRecordsExport = false;
            // All export flags are cleared after the export.
            m_ViewDTOObj.m_objExportViewDTO.IsAllMedia = false;
            m_ViewDTOObj.m_objExportViewDTO.IsDeletedRecordsExport = false;
            m_ViewDTOObj.m_objExportViewDTO.IsRecordsViewExport = false;
            m_ViewDTOObj.m_objExportViewDTO.IsHexExport = false;
        }




        /// <summary>
        /// This method is used to export the selected items based on the the user request.
        /// </summary>
        internal void ExportSearchSelectedItems()
        {
            try
            {
                if (m_ViewDTOObj.m_objExportViewDTO.IsRecordsViewExport)
                {
                    ExportRecordView();
                }

                if (m_ViewDTOObj.m_objExportViewDTO.IsActiveRecordsExport)
                {
                    sysTabView.ExportActiveRecords();
                }


            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportSearchSelectedItems", ex);
            }
        }

        /// <summary>
        /// This method is used to export the selected items based on the the user request.
        /// </summary>
        internal void ExportTabularItems()
        {
            // Exports the record view if requested, then the active records from the tab view.
            // ExportSearchSelectedItems does the same two steps.
            try
            {
                if (m_ViewDTOObj.m_objExportViewDTO.IsRecordsViewExport)
                {
                    ExportRecordView();
                }

                if (m_ViewDTOObj.m_objExportViewDTO.IsActiveRecordsExport)
                {
                    sysTabView.ExportActiveRecords();
                }


            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportTabularItems", ex);
            }
        }

        /// <summary>
        /// Exports properties through the tab view only when IsPropertiesExport is set.
        /// </summary>
        internal void ExportPropertiesItems()
        {
            try
            {
                if (m_ViewDTOObj.m_objExportViewDTO.IsPropertiesExport)
                {
                    sysTabView.ExportProperties();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportPropertiesItems", ex);
            }
        }

        /// <summary>
        /// This method is used to export the selected deleted items based on the the user request.
        /// </summary>
        internal void ExportDeletedSelectedItems()
        {
            // Exports the record view, then the deleted records, each only when its flag is set.
            try
            {
                if (m_ViewDTOObj.m_objExportViewDTO.IsRecordsViewExport)
                {
                    ExportRecordView();
                }

                if (m_ViewDTOObj.m_objExportViewDTO.IsDeletedRecordsExport)
                {
                    sysTabView.ExportDeletedRecords();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportDeletedSelectedItems", ex);
            }
        }

        /// <summary>
        /// This method is used to export the hex contents of the selected items based on the the user request.
        /// </summary>
        internal void ExportHexSelectedItems()
        {
            // Unlike the other export helpers, hex content is exported before the record view.
            try
            {
                if (m_ViewDTOObj.m_objExportViewDTO.IsHexExport)
                {
                    sysTabView.ExportHex();
                }

                if (m_ViewDTOObj.m_objExportViewDTO.IsRecordsViewExport)
                {
                    ExportRecordView();
                }


            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportHexSelectedItems", ex);
            }
        }

        /// <summary>
        /// This method is used to launch the view for opening an existing case.
        /// </summary>
        /// <param name="sender">This parameter holds the object which raised the event.</param>
        /// <param name="e">This parameter holds the event args.</param>
        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new open-case view and shows it modally.
            try
            {
                SysFrmOpenCaseView objSysFrmOpenCaseView = new SysFrmOpenCaseView(m_ViewDTOObj, m_objNavigator, m_objManager);
                objSysFrmOpenCaseView.ShowDialog();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "OpenMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Creates the user control view to display the messages to the user.
        /// </summary>
        /// <param name="message">message which needs to displayed to the user.</param>
        internal void ShowMessage(string message)
        {
            // Shows the message in a SysWarningBox dialog and blocks until it is closed.
            SysWarningBox objSysWarningBox = null;
            try
            {
                objSysWarningBox = new SysWarningBox(false);
                objSysWarningBox.lblMessage.Text = message;
                objSysWarningBox.ShowDialog();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ShowMessage", ex);
            }

            //clear the object.
            objSysWarningBox = null;
        }

        /// <summary>
        /// This method is used to export the record  selected thru datagridview
        /// </summary>
        /// <param name="p_ExportType">p_ExportType</param>
        private void ExportRecords(Enumerators.ExportType p_ExportType)
        {
            // Asks for export options and, on OK, exports the current record with the given type,
            // then reports success.
            try
            {
                string strMessage;
                ContextExport objContextExport = new ContextExport(m_ViewDTOObj);
                // The ContextExport dialog shares the ViewDTO, so the options it sets, such as the
                // destination path, are read by ExportRecordView.
                if (objContextExport.ShowDialog() == DialogResult.OK)
                {
                    m_ViewDTOObj.m_objExportViewDTO.m_objExportType = p_ExportType;
                    ExportRecordView();
                    strMessage = MessageClass.f_ClassResourceManager.GetString("EXPORT_SUCCESSFULLY", ResourceMapper.APP_LANGUAGE);
                    ShowMessage(strMessage);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportRecords", ex);
            }

        }

        /// <summary>
        /// Exports the currently displayed record. RecordViewTab writes the selected record through
        /// the table writer. RecordHexTab passes the stored byte range to the tab view's parser.
        /// Any other tab does nothing.
        /// </summary>
        private void ExportRecordView()
        {
            try
            {
                //Get the export type.
                Enumerators.ExportType enmExportType;
                // This path holds the file to which the record is exported.
                string _strFilePath = string.Empty;

                // sysTabView_OnSelectedTab sets this value, so the export follows the last tab
                // shown in the record view.
                Enumerators.TabNames enmSelectedTab = m_ViewDTOObj.m_objRecordViewDTO.SelectedTabName;
                switch (enmSelectedTab)
                {
                    case Enumerators.TabNames.RecordViewTab:
                        // Takes the first record of the selected hex position. An empty list
                        // throws and the error is logged.
                        Record objRecord = m_ViewDTOObj.m_objSysTabViewDTO.objHexViewInfo.m_objSelectedHexPositionInfo.m_objRecordList[0];
                        enmExportType = m_ViewDTOObj.m_objExportViewDTO.m_objExportType;

                        string strTableName;

                        // SQLite records are named by their table. Other records use the tree node
                        // name without its extension.
                        if (objRecord.m_objDatabaseRecordTypes == DatabaseRecordTypes.SQLITE)
                        {
                            strTableName = m_objManager.RemoveInvalidCharsFromFileName(objRecord.m_strTableName);

                        }
                        else
                        {
                            // For example, a node named "chat.db" gives "chat".
                            string _strTempFileName = Path.GetFileNameWithoutExtension(m_ViewDTOObj.m_objSysTreeViewDTO.m_strNodeName);
                            strTableName = m_objManager.RemoveInvalidCharsFromFileName(_strTempFileName);
                        }

                        _strFilePath = m_ViewDTOObj.m_objExportViewDTO.m_strDestPath + "\\" + strTableName + "." + enmExportType.ToString().ToLower();
                        // The Manager may return a different name so that an existing file is not
                        // reused.
                        _strFilePath = m_objManager.getNewFileSequence(_strFilePath);

                        //initialize the writer obj.
                        m_objManager.InitializeWriterObject(_strFilePath, enmExportType, objRecord.m_objRecordID.m_ObjTableID);
                        // The writer is keyed by the record's table ID. Initialize, save and
                        // commit must run in that order.
                        m_objManager.SaveItem(objRecord, enmExportType);
                        m_objManager.CommitWriterObject(objRecord.m_objRecordID.m_ObjTableID);
                        break;
                    case Enumerators.TabNames.RecordHexTab:
                        // These are the offsets saved by sysTabView_OnSelectedRecordInfo.
                        ulong iStartOffset = m_ViewDTOObj.m_objRecordViewDTO.RecordStartOffset;
                        ulong iEndOffset = m_ViewDTOObj.m_objRecordViewDTO.RecordEndOffset;
                        // Uses the same inclusive length as the display: end − start + 1 bytes
                        // from the stored file path.
                        byte[] bytes = recordView1.sysHexViewerOfRecord.GetByteProvider((long)iStartOffset, (int)(iEndOffset - iStartOffset) + 1, m_ViewDTOObj.m_objRecordViewDTO.m_strFilePath);
                        // The bytes go to the tab view's parser with −1 as the second argument.
                        sysTabView.ParseData(bytes, -1);
                        break;
                }


            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportRecordView", ex);
            }

        }

        /// <summary>
        /// Toggles the lower record panel between collapsed and shown.
        /// </summary>
        private void btnUpDownRecordView_Click(object sender, EventArgs e)
        {
            try
            {
                if (!splitContainerForTabs.Panel2Collapsed)
                {
                    splitContainerForTabs.Panel2Collapsed = true;
                }
                else
                {
                    splitContainerForTabs.Panel2Collapsed = false;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "btnUpDownRecordView_Click", ex);
            }
        }

        /// <summary>
        /// Closes the selected database file. It removes the file's cached data, reader, status and
        /// tree node, then either resets the window or moves to the next file.
        /// </summary>
        private void CloseMenuItem_Click(object sender, EventArgs e)
        {
            SysWarningBox objWaringBox = null;
            bool blnNavigatetoAddFileView = true;

            try
            {
                // The same stop-scan confirmation as Add File runs first, and Cancel aborts the
                // close.
                bool blnIsTableRecordProcessing = m_objManager.CheckTableRecordsProcessing();
                if (blnIsTableRecordProcessing)
                {
                    SysStopScan objSysStopScan = new SysStopScan(m_objManager);
                    objSysStopScan.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.FORM_TEXT, ResourceMapper.APP_LANGUAGE);
                    objSysStopScan.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.FORM_DISPLAY_NAME, ResourceMapper.APP_LANGUAGE);
                    objSysStopScan.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_STOPSCAN", ResourceMapper.APP_LANGUAGE);
                    if (objSysStopScan.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        blnNavigatetoAddFileView = false;
                    }
                }

                if (blnNavigatetoAddFileView)
                {
                    //get the objects from the navigator.
                    SysTreeView objSysTreeView = (SysTreeView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysTreeView);
                    // The tree list view's first root node is cleared later, whichever file is
                    // closed.
                    SysTreeListView objTreeListView = (SysTreeListView)m_objNavigator.GetViewObject(Enumerators.ViewNames.SysTreeListView);

                    //get the selected node object from the navigator.
                    Node objSelectedNode = objSysTreeView.TreeOfNodes.SelectedNode;
                    // The root is read before the check, so if the tree list has no nodes, an
                    // exception is thrown and logged.
                    Node objRootNode = objTreeListView.advTreeListView.Nodes[0];


                    //get the NodeInfo object of the selected node.
                    NodeInfo objNodeInfo = (NodeInfo)objSelectedNode.Tag;

                    // check whether user has clicked on the proper node to close the case.
                    if (objNodeInfo.NodeType == Enumerators.NodeTypes.DATABASENODE)
                    {
                        //show the warning message
                        objWaringBox = new SysWarningBox(true);
                        objWaringBox.Text = MessageClass.f_ClassResourceManager.GetString(ResourceMapper.FORM_TEXT, ResourceMapper.APP_LANGUAGE);
                        objWaringBox.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_CLOSE_FILE", ResourceMapper.APP_LANGUAGE);

                        //check whether userhas clicked the ok button in warning messagebox.
                        if (objWaringBox.ShowDialog() == DialogResult.OK)
                        {
                            // Entries keyed by the node ID are removed from the index directory
                            // list, the Manager's dataset and status info. The reader is removed
                            // by the node's file path.
                            m_ViewDTOObj.m_objCaseInfo.m_indexDirList.Remove(objNodeInfo.NodeId);

                            //Delete the objects from the dictionary dataset
                            m_objManager.EmptyDataSet(objNodeInfo.NodeId);
                            // The hex, tabular and record views are cleared before the node is
                            // removed.
                            m_objManager.ClearHexView();
                            m_objManager.ClearTabulerview();
                            m_objMainViewPresenter.ClearRecordView();
                            m_objManager.removeReader(objNodeInfo.m_strFilePath);
                            m_objManager.removeStatusInfo(objNodeInfo.NodeId);
                            // The node is removed from the case tree before the remaining nodes
                            // are counted.
                            objSelectedNode.Remove();
                            // Clears all the nodes of the TreeListView
                            objRootNode.Nodes.Clear();
                            // The tree list root is emptied and hidden.
                            objRootNode.Visible = false;

                            //Check whether any other nodes are there in the tree. If Not, Do the necessary updates.
                            if (objSysTreeView.TreeOfNodes.Nodes.Count == 0)
                            {
                                // When the last file closes, the property grid is emptied, Close
                                // and export are disabled, the tree DTO's selection and record
                                // dictionaries are reset, and query tabs are closed.
                                propertyGrid1.SelectedObject = null;
                                propertyGrid1.Update();
                                CloseMenuItem.Enabled = false;
                                ExportButtonsEnabled(false);
                                m_ViewDTOObj.m_objSysTreeViewDTO.IsTreeViewFilled = false;
                                m_ViewDTOObj.m_objSysTreeViewDTO.m_objCurrentNodeInfo = null;
                                m_ViewDTOObj.m_objSysTreeViewDTO.m_objDicActiveRecords = null;
                                m_ViewDTOObj.m_objSysTreeViewDTO.m_objDicDeletedRecords = null;
                                // The export table dictionary is set to null, not emptied.
                                m_ViewDTOObj.m_objSysTreeViewDTO.m_objDicExportTables = null;
                                m_ViewDTOObj.m_objSysTreeListViewDTO.m_strlastLoadNodeId = string.Empty;
                                m_ViewDTOObj.m_objSysTreeViewDTO.m_strNodeID = String.Empty;
                                m_objManager.CloseQueryTabs();
                            }
                            else
                            {
                                //get the first node in the treeview and navigate to that.
                                objSysTreeView.TreeOfNodes.Nodes[0].RaiseClick();
                            }
                        }
                    }
                    else
                    {
                        // Any node other than a database node only shows a warning and returns, so
                        // nothing is removed.
                        objWaringBox = new SysWarningBox(false);
                        objWaringBox.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_SELECTFILE", ResourceMapper.APP_LANGUAGE);
                        objWaringBox.ShowDialog();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "CloseMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Asks for export options and, on OK, exports the property grid's object with the given
        /// type and reports success.
        /// </summary>
        private void ShowExportView(Enumerators.ExportType p_ExportType)
        {
            string strMessage = string.Empty;
            try
            {
                ContextExport objContextExport = new ContextExport(m_ViewDTOObj);
                if (objContextExport.ShowDialog() == DialogResult.OK)
                {
                    m_ViewDTOObj.m_objExportViewDTO.m_objExportType = p_ExportType;
                    ExportProperties();
                    strMessage = MessageClass.f_ClassResourceManager.GetString("EXPORT_SUCCESSFULLY", ResourceMapper.APP_LANGUAGE);
                    ShowMessage(strMessage);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ShowExportView", ex);
            }

        }

        /// <summary>
        /// Exports whatever object the main property grid is showing.
        /// </summary>
        internal void ExportProperties()
        {
            try
            {
                ExportPropertyView(propertyGrid1.SelectedObject);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportProperties", ex);
            }
        }

        /// <summary>
        /// Writes one property object to a file. Each public property becomes a column, written
        /// through the Manager's writer without a table ID.
        /// </summary>
        private void ExportPropertyView(object p_objPropertyView)
        {
            DataBaseInfo databaseInfo;
            TableProperties tableProperties;
            Enumerators.ExportType enmExportType;
            Record objExportRecord = null;
            string strFilePath = string.Empty;
            string strFileName = string.Empty;
            try
            {

                // The export type comes from the DTO, where ShowExportView has set it.
                enmExportType = m_ViewDTOObj.m_objExportViewDTO.m_objExportType;

                //set the extension of the file and set it as file name for saving the file.
                if (m_ViewDTOObj.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeType == Enumerators.NodeTypes.DATABASENODE)
                {
                    // A database node's name loses its extension; other node names are used as
                    // they are.
                    strFileName = Path.GetFileNameWithoutExtension(m_ViewDTOObj.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeName);
                }
                else
                {
                    strFileName = m_ViewDTOObj.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeName;
                }

                //to handle the export with the same exixting file name.
                strFilePath = m_ViewDTOObj.m_objExportViewDTO.m_strDestPath + "\\" + strFileName + "." + enmExportType.ToString().ToLower();
                // The sequenced path from the Manager is used.
                strFilePath = m_objManager.getNewFileSequence(strFilePath);

                // Property lists are taken from the object's runtime type. A null selection throws
                // here and the error is logged.
                PropertyInfo[] objPropertyInfo = p_objPropertyView.GetType().GetProperties();

                //check whether the it is database Info
                if (p_objPropertyView.GetType() == typeof(DataBaseInfo))
                {
                    databaseInfo = (DataBaseInfo)p_objPropertyView;
                    objExportRecord = CreateRecordFrmObject(objPropertyInfo, databaseInfo);
                }
                else
                {
                    // Any object that is not exactly DataBaseInfo is cast to TableProperties.
                    // Other types throw InvalidCastException, which is logged.
                    tableProperties = (TableProperties)p_objPropertyView;
                    objExportRecord = CreateRecordFrmObject(objPropertyInfo, tableProperties);
                }

                //initialize the writer obj.
                m_objManager.InitializeWriterObject(strFilePath, enmExportType);
                // Uses the writer overloads with no table ID. Initialize, save and commit run in
                // that order.
                m_objManager.SaveItem(objExportRecord, enmExportType);
                m_objManager.CommitWriterObject();

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "ExportPropertyView", ex);
            }

        }

        /// <summary>
        /// To convert object to record
        /// </summary>
        private Record CreateRecordFrmObject(PropertyInfo[] p_objPropertyInfo, object p_objUpdateView)
        {
            // Builds a Record with one Column per property, in the order the reflection array
            // gives them.
            Record objRecord = null;
            try
            {
                objRecord = new Record();
                // The column array is sized to the property count before it is filled.
                objRecord.m_ColumnList = new Column[p_objPropertyInfo.Length];
                for (int iIndex = 0; iIndex < p_objPropertyInfo.Length; iIndex++)
                {
                    objRecord.m_ColumnList[iIndex] = new Column();
                    objRecord.m_ColumnList[iIndex].m_strColumnName = p_objPropertyInfo[iIndex].Name;
                    // Each value is cast to string. A non-string property throws, and the record
                    // is returned with the columns filled so far and the later entries null.
                    objRecord.m_ColumnList[iIndex].m_strColumnValue = (string)(p_objPropertyInfo[iIndex].GetValue(p_objUpdateView, null));
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "CreateRecordFrmObject", ex);
            }

            return objRecord;
        }

        /// <summary>
        /// Undoes HomeMenuItem_Click: it hides the overview, shows the split area again, and
        /// restores the New Case and Open Case items.
        /// </summary>
        private void BackMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Finds the overview by the control name "SysHomeOverView". If no such control
                // exists, ctrl is null and Hide throws into the catch.
                Control ctrl = pnlMainBody.Controls[Enumerators.ViewNames.SysHomeOverView.ToString()];
                ctrl.Hide();
                splitContainer1.Show();
                m_IsHomeMenuSelected = false;
                BackMenuItem.Visible = false;
                NewCaseMenuItem.Visible = true;
                OpenMenuItem.Visible = true;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "BackMenuItem_Click", ex);
            }
        }

        private void btnExportPropertiesPDF_Click(object sender, EventArgs e)
        {

        }

        private void btnExportPropertiesCSV_Click(object sender, EventArgs e)
        {


        }

        private void btnExportRecordPDF_Click(object sender, EventArgs e)
        {

        }

        private void btnExportRecordCSV_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Collapsing the splitter collapses the lower record panel, and expanding it shows the
        /// panel again.
        /// </summary>
        private void expandableSplitter_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            splitContainerForTabs.Panel2Collapsed = !e.NewExpandedValue;
        }

        /// <summary>
        /// This splitter controls the left case panel of splitContainer1 in the same way.
        /// </summary>
        private void expandableSplitter1_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            splitContainer1.Panel1Collapsed = !e.NewExpandedValue;
        }

        /// <summary>
        /// Asks the user before the app closes. Confirming deletes glb.db, the case directory and
        /// the preview temp folder; cancelling keeps the form open.
        /// </summary>
        private void SysFrmMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            SysWarningBox objWaringBox = null;
            string _strTemporaryDirpath = string.Empty;

            try
            {
                //show the warning message
                objWaringBox = new SysWarningBox(true);
                objWaringBox.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("WARNING_TEXT_CLOSE_APP", ResourceMapper.APP_LANGUAGE);

                //check whether userhas clicked the ok button in warning messagebox.
                if (objWaringBox.ShowDialog() == DialogResult.OK)
                {
                    //delete the case before exiting from the tool.
                    if (!string.IsNullOrEmpty(m_objManager.m_objStorageManager.m_strMasterDBPath + "\\glb.db"))
                    {
                        // glb.db sits in the storage manager's master DB folder.
                        string strGlbDb = m_objManager.m_objStorageManager.m_strMasterDBPath + "\\glb.db";
                        File.Delete(strGlbDb);
                    }
                    if (!string.IsNullOrEmpty(m_objManager.m_objStorageManager.m_strCasePath))
                    {
                        Directory.Delete(m_objManager.m_objStorageManager.m_strCasePath, true);
                    }
                }
                else
                {
                    // Cancel stops the close and returns before any temp data is deleted.
                    e.Cancel = true;
                    return; // if cancel is clicked then the app should not be closed
                }
                //Exit application
                _strTemporaryDirpath = Application.StartupPath + "\\PreViewTemp";
                // A missing folder makes Directory.Delete throw. The catch logs it, and because
                // Cancel stays false the form still closes.
                Directory.Delete(_strTemporaryDirpath, true);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "SysFrmMainView_FormClosing", ex);
            }

        }

        /// <summary>
        /// Asks the Manager to stop its current process.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                m_objManager.StopProcess();

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "btnStop_Click", ex);
            }
        }

        /// <summary>
        /// The About, Order and Help items each pass a configured string from MessageClass to
        /// Process.Start.
        /// </summary>
        private void AboutUsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(MessageClass.AboutUs);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "AboutUsMenuItem_Click", ex);
            }
        }

        private void OrderMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(MessageClass.BuyUrl);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "OrderMenuItem_Click", ex);
            }
        }


        private void HelpMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(MessageClass.HelpUrl);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysFrmMainView", "HelpMenuItem_Click", ex);
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Releases the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. The parent table has four rows: a 0-pixel header, a 30-pixel menu and
        /// search bar, the body, and a 30-pixel status bar. The body splits into a left case column
        /// (tree above properties) and a right column where the tab view sits above the record
        /// view. The Back, Add File, search box, stop and progress controls start hidden, and
        /// Export and Close start disabled. Load and FormClosing are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysFrmMainView));
            tlpParent = new TableLayoutPanel();
            pnlBottom = new Panel();
            btnStop = new ButtonX();
            circularProgress1 = new CircularProgress();
            lblFileSize = new LabelX();
            lblTables = new LabelX();
            lblFileType = new LabelX();
            tlpMenuItems = new TableLayoutPanel();
            menuStripItems = new MenuStrip();
            BackMenuItem = new ToolStripMenuItem();
            HomeMenuItem = new ToolStripMenuItem();
            AddFileMenuItem = new ToolStripMenuItem();
            NewCaseMenuItem = new ToolStripMenuItem();
            OpenMenuItem = new ToolStripMenuItem();
            ExportMenuItem = new ToolStripMenuItem();
            CloseMenuItem = new ToolStripMenuItem();
            AboutUsMenuItem = new ToolStripMenuItem();
            OrderMenuItem = new ToolStripMenuItem();
            HelpMenuItem = new ToolStripMenuItem();
            ExitMenuItem = new ToolStripMenuItem();
            pnlSearch = new Panel();
            txtSearch = new TextBoxX();
            tlpHeader = new TableLayoutPanel();
            pbForLogo = new PictureBox();
            pbForProductName = new PictureBox();
            pnlMainBody = new Panel();
            splitContainer1 = new SplitContainer();
            splitContainerForCaseInfo = new SplitContainer();
            pnlForCase = new Panel();
            tlpCaseInfo = new TableLayoutPanel();
            pnlForProperties = new Panel();
            propertyGrid1 = new PropertyGrid();
            pnlExportProp = new Panel();
            pnlPropertyHeader = new Panel();
            btnExportPropertiesPDF = new Button();
            btnExportPropertiesCSV = new Button();
            expandableSplitter1 = new ExpandableSplitter();
            tlpForTabView = new TableLayoutPanel();
            splitContainerForTabs = new SplitContainer();
            expandableSplitter = new ExpandableSplitter();
            tlpHexviewPanel = new TableLayoutPanel();
            panel1 = new Panel();
            sysTabView = new SysTabView();
            pnlRecordView = new Panel();
            btnExportRecordPDF = new Button();
            btnExportRecordCSV = new Button();
            recordView1 = new RecordView();
            tlpParent.SuspendLayout();
            pnlBottom.SuspendLayout();
            tlpMenuItems.SuspendLayout();
            menuStripItems.SuspendLayout();
            pnlSearch.SuspendLayout();
            tlpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbForLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pbForProductName)).BeginInit();
            pnlMainBody.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainerForCaseInfo.Panel1.SuspendLayout();
            splitContainerForCaseInfo.Panel2.SuspendLayout();
            splitContainerForCaseInfo.SuspendLayout();
            tlpCaseInfo.SuspendLayout();
            pnlForProperties.SuspendLayout();
            pnlExportProp.SuspendLayout();
            pnlPropertyHeader.SuspendLayout();
            tlpForTabView.SuspendLayout();
            splitContainerForTabs.Panel1.SuspendLayout();
            splitContainerForTabs.Panel2.SuspendLayout();
            splitContainerForTabs.SuspendLayout();
            tlpHexviewPanel.SuspendLayout();
            panel1.SuspendLayout();
            pnlRecordView.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpParent
            // 
            tlpParent.ColumnCount = 1;
            tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpParent.Controls.Add(pnlBottom, 0, 3);
            tlpParent.Controls.Add(tlpMenuItems, 0, 1);
            tlpParent.Controls.Add(tlpHeader, 0, 0);
            tlpParent.Controls.Add(pnlMainBody, 0, 2);
            tlpParent.Dock = DockStyle.Fill;
            tlpParent.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tlpParent.Location = new Point(0, 0);
            tlpParent.Margin = new Padding(0);
            tlpParent.Name = "tlpParent";
            tlpParent.RowCount = 4;
            tlpParent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            tlpParent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpParent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpParent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpParent.Size = new Size(999, 750);
            tlpParent.TabIndex = 0;
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = Color.FromArgb(239, 239, 239);
            pnlBottom.Controls.Add(btnStop);
            pnlBottom.Controls.Add(circularProgress1);
            pnlBottom.Controls.Add(lblFileSize);
            pnlBottom.Controls.Add(lblTables);
            pnlBottom.Controls.Add(lblFileType);
            pnlBottom.Dock = DockStyle.Fill;
            pnlBottom.Location = new Point(0, 720);
            pnlBottom.Margin = new Padding(0);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(999, 30);
            pnlBottom.TabIndex = 3;
            // 
            // btnStop
            // 
            btnStop.AccessibleRole = AccessibleRole.PushButton;
            btnStop.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStop.BackColor = Color.Transparent;
            btnStop.ColorTable = eButtonColor.OrangeWithBackground;
            btnStop.Location = new Point(958, 4);
            btnStop.Margin = new Padding(0);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(27, 21);
            btnStop.Style = eDotNetBarStyle.StyleManagerControlled;
            btnStop.TabIndex = 4;
            btnStop.TextColor = Color.FromArgb(0, 192, 192);
            btnStop.Tooltip = "Stop Process";
            btnStop.Visible = false;
            btnStop.Click += new EventHandler(btnStop_Click);
            // 
            // circularProgress1
            // 
            circularProgress1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            circularProgress1.BackColor = Color.Transparent;
            circularProgress1.BackgroundStyle.CornerType = eCornerType.Square;
            circularProgress1.Location = new Point(911, 4);
            circularProgress1.Margin = new Padding(0);
            circularProgress1.Name = "circularProgress1";
            circularProgress1.ProgressColor = Color.FromArgb(1, 168, 236);
            circularProgress1.Size = new Size(47, 21);
            circularProgress1.Style = eDotNetBarStyle.OfficeXP;
            circularProgress1.TabIndex = 3;
            circularProgress1.Value = 100;
            circularProgress1.Visible = false;
            // 
            // lblFileSize
            // 
            lblFileSize.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            lblFileSize.BackgroundStyle.CornerType = eCornerType.Square;
            lblFileSize.ForeColor = Color.White;
            lblFileSize.Location = new Point(485, 10);
            lblFileSize.Margin = new Padding(0);
            lblFileSize.Name = "lblFileSize";
            lblFileSize.Size = new Size(47, 14);
            lblFileSize.Style = eDotNetBarStyle.Metro;
            lblFileSize.TabIndex = 1;
            lblFileSize.Text = "Size :";
            lblFileSize.Visible = false;
            // 
            // lblTables
            // 
            lblTables.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            lblTables.BackgroundStyle.CornerType = eCornerType.Square;
            lblTables.ForeColor = Color.White;
            lblTables.Location = new Point(737, 1);
            lblTables.Margin = new Padding(0);
            lblTables.Name = "lblTables";
            lblTables.Size = new Size(119, 28);
            lblTables.Style = eDotNetBarStyle.Metro;
            lblTables.TabIndex = 2;
            lblTables.Text = "Tables :";
            // 
            // lblFileType
            // 
            lblFileType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            lblFileType.BackgroundStyle.CornerType = eCornerType.Square;
            lblFileType.ForeColor = Color.White;
            lblFileType.Location = new Point(287, 10);
            lblFileType.Margin = new Padding(0);
            lblFileType.Name = "lblFileType";
            lblFileType.Size = new Size(97, 10);
            lblFileType.Style = eDotNetBarStyle.Metro;
            lblFileType.TabIndex = 0;
            lblFileType.Text = "File Type :";
            lblFileType.Visible = false;
            // 
            // tlpMenuItems
            // 
            tlpMenuItems.ColumnCount = 2;
            tlpMenuItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMenuItems.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 386F));
            tlpMenuItems.Controls.Add(menuStripItems, 0, 0);
            tlpMenuItems.Controls.Add(pnlSearch, 1, 0);
            tlpMenuItems.Dock = DockStyle.Fill;
            tlpMenuItems.Location = new Point(0, 0);
            tlpMenuItems.Margin = new Padding(0);
            tlpMenuItems.Name = "tlpMenuItems";
            tlpMenuItems.RowCount = 1;
            tlpMenuItems.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMenuItems.Size = new Size(999, 30);
            tlpMenuItems.TabIndex = 4;
            // 
            // menuStripItems
            // 
            menuStripItems.BackColor = Color.FromArgb(239, 239, 239);
            menuStripItems.Dock = DockStyle.Fill;
            menuStripItems.GripMargin = new Padding(2, 0, 0, 0);
            menuStripItems.Items.AddRange(new ToolStripItem[] {
            BackMenuItem,
            HomeMenuItem,
            AddFileMenuItem,
            NewCaseMenuItem,
            OpenMenuItem,
            ExportMenuItem,
            CloseMenuItem,
            AboutUsMenuItem,
            OrderMenuItem,
            HelpMenuItem,
            ExitMenuItem});
            menuStripItems.Location = new Point(0, 0);
            menuStripItems.Name = "menuStripItems";
            menuStripItems.Padding = new Padding(7, 0, 0, 0);
            menuStripItems.ShowItemToolTips = true;
            menuStripItems.Size = new Size(613, 30);
            menuStripItems.TabIndex = 1;
            menuStripItems.Text = "Close";
            // 
            // BackMenuItem
            // 
            BackMenuItem.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            BackMenuItem.Image = Properties.Resources.Back_Click1;
            BackMenuItem.Margin = new Padding(0, 0, 12, 0);
            BackMenuItem.Name = "BackMenuItem";
            BackMenuItem.Size = new Size(28, 30);
            BackMenuItem.Visible = false;
            BackMenuItem.Click += new EventHandler(BackMenuItem_Click);
            // 
            // HomeMenuItem
            // 
            HomeMenuItem.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            HomeMenuItem.ForeColor = Color.Black;
            HomeMenuItem.Image = Properties.Resources.MENU_HOME;
            HomeMenuItem.Margin = new Padding(0, 0, 3, 0);
            HomeMenuItem.Name = "HomeMenuItem";
            HomeMenuItem.Size = new Size(78, 30);
            HomeMenuItem.Text = "Home";
            HomeMenuItem.ToolTipText = "Home";
            HomeMenuItem.Click += new EventHandler(HomeMenuItem_Click);
            HomeMenuItem.MouseDown += new MouseEventHandler(HomeMenuItem_MouseDown);
            HomeMenuItem.MouseEnter += new EventHandler(HomeMenuItem_MouseEnter);
            HomeMenuItem.MouseLeave += new EventHandler(HomeMenuItem_MouseLeave);
            HomeMenuItem.MouseHover += new EventHandler(HomeMenuItem_MouseHover);
            HomeMenuItem.MouseMove += new MouseEventHandler(HomeMenuItem_MouseMove);
            HomeMenuItem.MouseUp += new MouseEventHandler(HomeMenuItem_MouseUp);
            // 
            // AddFileMenuItem
            // 
            AddFileMenuItem.Font = new Font("Segoe UI", 11F);
            AddFileMenuItem.ForeColor = Color.Black;
            AddFileMenuItem.Image = Properties.Resources.Create_New_2;
            AddFileMenuItem.Name = "AddFileMenuItem";
            AddFileMenuItem.Size = new Size(92, 30);
            AddFileMenuItem.Text = "Add File";
            AddFileMenuItem.ToolTipText = "Add File";
            AddFileMenuItem.Visible = false;
            AddFileMenuItem.Click += new EventHandler(AddFileMenuItem_Click);
            AddFileMenuItem.MouseLeave += new EventHandler(AddFileMenuItem_MouseLeave);
            AddFileMenuItem.MouseHover += new EventHandler(AddFileMenuItem_MouseHover);
            // 
            // NewCaseMenuItem
            // 
            NewCaseMenuItem.Font = new Font("Segoe UI", 11F);
            NewCaseMenuItem.ForeColor = Color.Black;
            NewCaseMenuItem.Image = Properties.Resources.MENU_NEW_CASE;
            NewCaseMenuItem.Margin = new Padding(3, 0, 3, 0);
            NewCaseMenuItem.Name = "NewCaseMenuItem";
            NewCaseMenuItem.Size = new Size(102, 30);
            NewCaseMenuItem.Text = "New Case";
            NewCaseMenuItem.ToolTipText = "New Case";
            NewCaseMenuItem.Click += new EventHandler(NewCaseMenuItem_Click);
            // 
            // OpenMenuItem
            // 
            OpenMenuItem.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OpenMenuItem.ForeColor = Color.Black;
            OpenMenuItem.Image = Properties.Resources.MENU_OPEN;
            OpenMenuItem.Margin = new Padding(3, 0, 3, 0);
            OpenMenuItem.Name = "OpenMenuItem";
            OpenMenuItem.Size = new Size(108, 30);
            OpenMenuItem.Text = "Open Case";
            OpenMenuItem.ToolTipText = "Open Case";
            OpenMenuItem.Click += new EventHandler(OpenMenuItem_Click);
            // 
            // ExportMenuItem
            // 
            ExportMenuItem.Enabled = false;
            ExportMenuItem.Font = new Font("Segoe UI", 11F);
            ExportMenuItem.ForeColor = Color.Black;
            ExportMenuItem.Image = Properties.Resources.MENU_EXPORT;
            ExportMenuItem.Margin = new Padding(3, 0, 3, 0);
            ExportMenuItem.Name = "ExportMenuItem";
            ExportMenuItem.Size = new Size(80, 30);
            ExportMenuItem.Text = "Export";
            ExportMenuItem.ToolTipText = "Export";
            ExportMenuItem.Click += new EventHandler(ExportMenuItem_Click);
            // 
            // CloseMenuItem
            // 
            CloseMenuItem.Enabled = false;
            CloseMenuItem.Font = new Font("Segoe UI", 11F);
            CloseMenuItem.ForeColor = Color.Black;
            CloseMenuItem.Image = Properties.Resources.MENU_CLOSE;
            CloseMenuItem.Margin = new Padding(3, 0, 3, 0);
            CloseMenuItem.Name = "CloseMenuItem";
            CloseMenuItem.Size = new Size(73, 30);
            CloseMenuItem.Text = "Close";
            CloseMenuItem.ToolTipText = "Close File";
            CloseMenuItem.Click += new EventHandler(CloseMenuItem_Click);
            // 
            // AboutUsMenuItem
            // 
            AboutUsMenuItem.Font = new Font("Segoe UI", 11F);
            AboutUsMenuItem.ForeColor = Color.Black;
            AboutUsMenuItem.Image = Properties.Resources.MENU_ABOUT_US;
            AboutUsMenuItem.Margin = new Padding(3, 0, 3, 0);
            AboutUsMenuItem.Name = "AboutUsMenuItem";
            AboutUsMenuItem.Size = new Size(98, 30);
            AboutUsMenuItem.Text = "About Us";
            AboutUsMenuItem.ToolTipText = "About Us";
            AboutUsMenuItem.Click += new EventHandler(AboutUsMenuItem_Click);
            // 
            // OrderMenuItem
            // 
            OrderMenuItem.Font = new Font("Segoe UI", 11F);
            OrderMenuItem.ForeColor = Color.Black;
            OrderMenuItem.Image = Properties.Resources.MENU_ORDER;
            OrderMenuItem.Margin = new Padding(3, 0, 3, 0);
            OrderMenuItem.Name = "OrderMenuItem";
            OrderMenuItem.Size = new Size(75, 30);
            OrderMenuItem.Text = "Order";
            OrderMenuItem.ToolTipText = "Order";
            OrderMenuItem.Click += new EventHandler(OrderMenuItem_Click);
            // 
            // HelpMenuItem
            // 
            HelpMenuItem.Font = new Font("Segoe UI", 11F);
            HelpMenuItem.ForeColor = Color.Black;
            HelpMenuItem.Image = Properties.Resources.MENU_HELP;
            HelpMenuItem.Margin = new Padding(3, 0, 3, 0);
            HelpMenuItem.Name = "HelpMenuItem";
            HelpMenuItem.Size = new Size(69, 30);
            HelpMenuItem.Text = "Help";
            HelpMenuItem.ToolTipText = "Help";
            HelpMenuItem.Click += new EventHandler(HelpMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            ExitMenuItem.AutoToolTip = true;
            ExitMenuItem.Font = new Font("Segoe UI", 11F);
            ExitMenuItem.ForeColor = Color.Black;
            ExitMenuItem.Image = Properties.Resources.MENU_EXIT;
            ExitMenuItem.Margin = new Padding(3, 0, 3, 0);
            ExitMenuItem.Name = "ExitMenuItem";
            ExitMenuItem.Size = new Size(61, 30);
            ExitMenuItem.Text = "Exit";
            ExitMenuItem.ToolTipText = "Exit";
            ExitMenuItem.Click += new EventHandler(ExitMenuItem_Click);
            // 
            // pnlSearch
            // 
            pnlSearch.BackColor = Color.FromArgb(239, 239, 239);
            pnlSearch.Controls.Add(txtSearch);
            pnlSearch.Dock = DockStyle.Fill;
            pnlSearch.Location = new Point(613, 0);
            pnlSearch.Margin = new Padding(0);
            pnlSearch.Name = "pnlSearch";
            pnlSearch.Size = new Size(386, 30);
            pnlSearch.TabIndex = 2;
            // 
            // txtSearch
            // 
            txtSearch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            txtSearch.BackColor = Color.White;
            txtSearch.Border.BorderBottom = eStyleBorderType.Solid;
            txtSearch.Border.BorderBottomWidth = 2;
            txtSearch.Border.BorderColor = Color.Silver;
            txtSearch.Border.BorderLeft = eStyleBorderType.Solid;
            txtSearch.Border.BorderRight = eStyleBorderType.Solid;
            txtSearch.Border.BorderTop = eStyleBorderType.Solid;
            txtSearch.Border.Class = "TextBoxBorder";
            txtSearch.Border.CornerDiameter = 0;
            txtSearch.Border.CornerType = eCornerType.Rounded;
            txtSearch.Border.CornerTypeBottomLeft = eCornerType.Rounded;
            txtSearch.Border.CornerTypeBottomRight = eCornerType.Rounded;
            txtSearch.Border.CornerTypeTopLeft = eCornerType.Rounded;
            txtSearch.Border.CornerTypeTopRight = eCornerType.Rounded;
            txtSearch.ForeColor = Color.Black;
            txtSearch.Location = new Point(10, 2);
            txtSearch.Margin = new Padding(0);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(362, 26);
            txtSearch.TabIndex = 0;
            txtSearch.Visible = false;
            txtSearch.WatermarkFont = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSearch.WatermarkImageAlignment = ContentAlignment.MiddleRight;
            txtSearch.WatermarkText = "Search";
            txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
            // 
            // tlpHeader
            // 
            tlpHeader.ColumnCount = 2;
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67.40654F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.59346F));
            tlpHeader.Controls.Add(pbForLogo, 0, 0);
            tlpHeader.Controls.Add(pbForProductName, 1, 0);
            tlpHeader.Dock = DockStyle.Fill;
            tlpHeader.Location = new Point(0, 0);
            tlpHeader.Margin = new Padding(0);
            tlpHeader.Name = "tlpHeader";
            tlpHeader.RowCount = 1;
            tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpHeader.Size = new Size(999, 1);
            tlpHeader.TabIndex = 6;
            // 
            // pbForLogo
            // 
            pbForLogo.Dock = DockStyle.Fill;
            pbForLogo.Image = ((Image)(resources.GetObject("pbForLogo.Image")));
            pbForLogo.Location = new Point(0, 0);
            pbForLogo.Margin = new Padding(0);
            pbForLogo.Name = "pbForLogo";
            pbForLogo.Size = new Size(673, 1);
            pbForLogo.TabIndex = 0;
            pbForLogo.TabStop = false;
            // 
            // pbForProductName
            // 
            pbForProductName.Dock = DockStyle.Fill;
            pbForProductName.Image = ((Image)(resources.GetObject("pbForProductName.Image")));
            pbForProductName.Location = new Point(673, 0);
            pbForProductName.Margin = new Padding(0);
            pbForProductName.Name = "pbForProductName";
            pbForProductName.Size = new Size(326, 1);
            pbForProductName.TabIndex = 1;
            pbForProductName.TabStop = false;
            // 
            // pnlMainBody
            // 
            pnlMainBody.Controls.Add(splitContainer1);
            pnlMainBody.Dock = DockStyle.Fill;
            pnlMainBody.Location = new Point(0, 30);
            pnlMainBody.Margin = new Padding(0);
            pnlMainBody.Name = "pnlMainBody";
            pnlMainBody.Size = new Size(999, 690);
            pnlMainBody.TabIndex = 7;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.BackColor = Color.Transparent;
            splitContainer1.Panel1.Controls.Add(splitContainerForCaseInfo);
            splitContainer1.Panel2.Controls.Add(expandableSplitter1);
            splitContainer1.Panel2.Controls.Add(tlpForTabView);
            splitContainer1.Size = new Size(999, 690);
            splitContainer1.SplitterDistance = 203;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 5;
            // 
            // splitContainerForCaseInfo
            // 
            splitContainerForCaseInfo.BackColor = Color.Transparent;
            splitContainerForCaseInfo.Dock = DockStyle.Fill;
            splitContainerForCaseInfo.Location = new Point(0, 0);
            splitContainerForCaseInfo.Margin = new Padding(0);
            splitContainerForCaseInfo.Name = "splitContainerForCaseInfo";
            splitContainerForCaseInfo.Orientation = Orientation.Horizontal;
            splitContainerForCaseInfo.Panel1.BackColor = Color.Transparent;
            splitContainerForCaseInfo.Panel1.Controls.Add(pnlForCase);
            splitContainerForCaseInfo.Panel2.Controls.Add(tlpCaseInfo);
            splitContainerForCaseInfo.Size = new Size(203, 690);
            splitContainerForCaseInfo.SplitterDistance = 312;
            splitContainerForCaseInfo.TabIndex = 0;
            // 
            // pnlForCase
            // 
            pnlForCase.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            pnlForCase.AutoScroll = true;
            pnlForCase.ForeColor = Color.Black;
            pnlForCase.Location = new Point(14, 12);
            pnlForCase.Margin = new Padding(14, 12, 14, 14);
            pnlForCase.Name = "pnlForCase";
            pnlForCase.Size = new Size(178, 290);
            pnlForCase.TabIndex = 3;
            // 
            // tlpCaseInfo
            // 
            tlpCaseInfo.ColumnCount = 1;
            tlpCaseInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 207F));
            tlpCaseInfo.Controls.Add(pnlForProperties, 0, 1);
            tlpCaseInfo.Controls.Add(pnlExportProp, 0, 0);
            tlpCaseInfo.Dock = DockStyle.Fill;
            tlpCaseInfo.ForeColor = Color.Black;
            tlpCaseInfo.Location = new Point(0, 0);
            tlpCaseInfo.Margin = new Padding(0);
            tlpCaseInfo.Name = "tlpCaseInfo";
            tlpCaseInfo.RowCount = 2;
            tlpCaseInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpCaseInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpCaseInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCaseInfo.Size = new Size(203, 374);
            tlpCaseInfo.TabIndex = 2;
            // 
            // pnlForProperties
            // 
            pnlForProperties.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            pnlForProperties.AutoScroll = true;
            pnlForProperties.BorderStyle = BorderStyle.FixedSingle;
            pnlForProperties.Controls.Add(propertyGrid1);
            pnlForProperties.ForeColor = Color.Black;
            pnlForProperties.Location = new Point(14, 30);
            pnlForProperties.Margin = new Padding(14, 0, 14, 14);
            pnlForProperties.Name = "pnlForProperties";
            pnlForProperties.Size = new Size(179, 330);
            pnlForProperties.TabIndex = 3;
            // 
            // propertyGrid1
            // 
            propertyGrid1.Dock = DockStyle.Fill;
            propertyGrid1.Location = new Point(0, 0);
            propertyGrid1.Margin = new Padding(0);
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.Size = new Size(177, 328);
            propertyGrid1.TabIndex = 4;
            // 
            // pnlExportProp
            // 
            pnlExportProp.BackColor = Color.Transparent;
            pnlExportProp.Controls.Add(pnlPropertyHeader);
            pnlExportProp.Dock = DockStyle.Fill;
            pnlExportProp.Location = new Point(0, 0);
            pnlExportProp.Margin = new Padding(0);
            pnlExportProp.Name = "pnlExportProp";
            pnlExportProp.Size = new Size(207, 30);
            pnlExportProp.TabIndex = 4;
            // 
            // pnlPropertyHeader
            // 
            pnlPropertyHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            pnlPropertyHeader.BackColor = Color.FromArgb(239, 239, 239);
            pnlPropertyHeader.Controls.Add(btnExportPropertiesPDF);
            pnlPropertyHeader.Controls.Add(btnExportPropertiesCSV);
            pnlPropertyHeader.Location = new Point(14, 3);
            pnlPropertyHeader.Name = "pnlPropertyHeader";
            pnlPropertyHeader.Size = new Size(178, 27);
            pnlPropertyHeader.TabIndex = 8;
            // 
            // btnExportPropertiesPDF
            // 
            btnExportPropertiesPDF.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnExportPropertiesPDF.Enabled = false;
            btnExportPropertiesPDF.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            btnExportPropertiesPDF.FlatStyle = FlatStyle.Flat;
            btnExportPropertiesPDF.Image = Properties.Resources.EXPORT_PDF;
            btnExportPropertiesPDF.Location = new Point(148, 3);
            btnExportPropertiesPDF.Margin = new Padding(0);
            btnExportPropertiesPDF.Name = "btnExportPropertiesPDF";
            btnExportPropertiesPDF.Size = new Size(24, 20);
            btnExportPropertiesPDF.TabIndex = 9;
            btnExportPropertiesPDF.UseVisualStyleBackColor = true;
            btnExportPropertiesPDF.Click += new EventHandler(btnExportPropertiesPDF_Click);
            // 
            // btnExportPropertiesCSV
            // 
            btnExportPropertiesCSV.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnExportPropertiesCSV.Enabled = false;
            btnExportPropertiesCSV.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            btnExportPropertiesCSV.FlatStyle = FlatStyle.Flat;
            btnExportPropertiesCSV.Image = Properties.Resources.EXPORT_CSV;
            btnExportPropertiesCSV.Location = new Point(117, 3);
            btnExportPropertiesCSV.Margin = new Padding(0);
            btnExportPropertiesCSV.Name = "btnExportPropertiesCSV";
            btnExportPropertiesCSV.Size = new Size(24, 20);
            btnExportPropertiesCSV.TabIndex = 8;
            btnExportPropertiesCSV.UseVisualStyleBackColor = true;
            btnExportPropertiesCSV.Click += new EventHandler(btnExportPropertiesCSV_Click);
            // 
            // expandableSplitter1
            // 
            expandableSplitter1.BackColor = Color.FromArgb(242, 242, 242);
            expandableSplitter1.BackColor2 = Color.FromArgb(170, 170, 170);
            expandableSplitter1.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.BackColorSchemePart = eColorSchemePart.PanelBackground;
            expandableSplitter1.ExpandableControl = splitContainer1.Panel1;
            expandableSplitter1.ExpandFillColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.ExpandLineColor = Color.FromArgb(135, 135, 135);
            expandableSplitter1.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter1.ForeColor = Color.Black;
            expandableSplitter1.GripDarkColor = Color.FromArgb(135, 135, 135);
            expandableSplitter1.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter1.GripLightColor = Color.White;
            expandableSplitter1.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            expandableSplitter1.HotBackColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotBackColor2 = Color.Empty;
            expandableSplitter1.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            expandableSplitter1.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            expandableSplitter1.HotExpandFillColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.HotExpandLineColor = Color.FromArgb(135, 135, 135);
            expandableSplitter1.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter1.HotGripDarkColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.HotGripLightColor = Color.White;
            expandableSplitter1.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            expandableSplitter1.Location = new Point(0, 0);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new Size(10, 690);
            expandableSplitter1.Style = eSplitterStyle.Office2007;
            expandableSplitter1.TabIndex = 2;
            expandableSplitter1.TabStop = false;
            expandableSplitter1.ExpandedChanged += new ExpandChangeEventHandler(expandableSplitter1_ExpandedChanged);
            // 
            // tlpForTabView
            // 
            tlpForTabView.BackColor = Color.Silver;
            tlpForTabView.ColumnCount = 1;
            tlpForTabView.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpForTabView.Controls.Add(splitContainerForTabs, 0, 0);
            tlpForTabView.Dock = DockStyle.Fill;
            tlpForTabView.Location = new Point(0, 0);
            tlpForTabView.Margin = new Padding(12);
            tlpForTabView.Name = "tlpForTabView";
            tlpForTabView.RowCount = 1;
            tlpForTabView.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpForTabView.RowStyles.Add(new RowStyle(SizeType.Absolute, 690F));
            tlpForTabView.Size = new Size(791, 690);
            tlpForTabView.TabIndex = 1;
            // 
            // splitContainerForTabs
            // 
            splitContainerForTabs.Dock = DockStyle.Fill;
            splitContainerForTabs.Location = new Point(14, 12);
            splitContainerForTabs.Margin = new Padding(14, 12, 14, 12);
            splitContainerForTabs.Name = "splitContainerForTabs";
            splitContainerForTabs.Orientation = Orientation.Horizontal;
            splitContainerForTabs.Panel1.Controls.Add(expandableSplitter);
            splitContainerForTabs.Panel1.Controls.Add(tlpHexviewPanel);
            splitContainerForTabs.Panel2.Controls.Add(pnlRecordView);
            splitContainerForTabs.Size = new Size(763, 666);
            splitContainerForTabs.SplitterDistance = 501;
            splitContainerForTabs.SplitterWidth = 5;
            splitContainerForTabs.TabIndex = 0;
            // 
            // expandableSplitter
            // 
            expandableSplitter.BackColor = Color.FromArgb(242, 242, 242);
            expandableSplitter.BackColor2 = Color.FromArgb(170, 170, 170);
            expandableSplitter.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter.BackColorSchemePart = eColorSchemePart.PanelBackground;
            expandableSplitter.Dock = DockStyle.Bottom;
            expandableSplitter.ExpandableControl = splitContainerForTabs.Panel2;
            expandableSplitter.ExpandFillColor = Color.FromArgb(170, 170, 170);
            expandableSplitter.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter.ExpandLineColor = Color.FromArgb(135, 135, 135);
            expandableSplitter.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter.ForeColor = Color.Black;
            expandableSplitter.GripDarkColor = Color.FromArgb(135, 135, 135);
            expandableSplitter.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter.GripLightColor = Color.White;
            expandableSplitter.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            expandableSplitter.HotBackColor = Color.FromArgb(170, 170, 170);
            expandableSplitter.HotBackColor2 = Color.Empty;
            expandableSplitter.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            expandableSplitter.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            expandableSplitter.HotExpandFillColor = Color.FromArgb(170, 170, 170);
            expandableSplitter.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter.HotExpandLineColor = Color.FromArgb(135, 135, 135);
            expandableSplitter.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter.HotGripDarkColor = Color.FromArgb(170, 170, 170);
            expandableSplitter.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter.HotGripLightColor = Color.White;
            expandableSplitter.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            expandableSplitter.Location = new Point(0, 491);
            expandableSplitter.Margin = new Padding(0);
            expandableSplitter.Name = "expandableSplitter";
            expandableSplitter.Size = new Size(763, 10);
            expandableSplitter.Style = eSplitterStyle.Office2007;
            expandableSplitter.TabIndex = 1;
            expandableSplitter.TabStop = false;
            expandableSplitter.ExpandedChanged += new ExpandChangeEventHandler(expandableSplitter_ExpandedChanged);
            // 
            // tlpHexviewPanel
            // 
            tlpHexviewPanel.BackColor = Color.Transparent;
            tlpHexviewPanel.ColumnCount = 1;
            tlpHexviewPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpHexviewPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpHexviewPanel.Controls.Add(panel1, 0, 0);
            tlpHexviewPanel.Dock = DockStyle.Fill;
            tlpHexviewPanel.Location = new Point(0, 0);
            tlpHexviewPanel.Margin = new Padding(0);
            tlpHexviewPanel.Name = "tlpHexviewPanel";
            tlpHexviewPanel.RowCount = 2;
            tlpHexviewPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpHexviewPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpHexviewPanel.Size = new Size(763, 501);
            tlpHexviewPanel.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(sysTabView);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(763, 491);
            panel1.TabIndex = 0;
            // 
            // sysTabView
            // 
            sysTabView.BorderStyle = BorderStyle.FixedSingle;
            sysTabView.Dock = DockStyle.Fill;
            sysTabView.Location = new Point(0, 0);
            sysTabView.Margin = new Padding(27, 50, 27, 5);
            sysTabView.Name = "sysTabView";
            sysTabView.Size = new Size(763, 491);
            sysTabView.TabIndex = 2;
            // 
            // pnlRecordView
            // 
            pnlRecordView.Controls.Add(btnExportRecordPDF);
            pnlRecordView.Controls.Add(btnExportRecordCSV);
            pnlRecordView.Controls.Add(recordView1);
            pnlRecordView.Dock = DockStyle.Fill;
            pnlRecordView.Location = new Point(0, 0);
            pnlRecordView.Margin = new Padding(0);
            pnlRecordView.Name = "pnlRecordView";
            pnlRecordView.Size = new Size(763, 160);
            pnlRecordView.TabIndex = 0;
            // 
            // btnExportRecordPDF
            // 
            btnExportRecordPDF.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnExportRecordPDF.Enabled = false;
            btnExportRecordPDF.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            btnExportRecordPDF.FlatStyle = FlatStyle.Flat;
            btnExportRecordPDF.Image = Properties.Resources.EXPORT_PDF;
            btnExportRecordPDF.Location = new Point(731, 4);
            btnExportRecordPDF.Name = "btnExportRecordPDF";
            btnExportRecordPDF.Size = new Size(24, 20);
            btnExportRecordPDF.TabIndex = 13;
            btnExportRecordPDF.UseVisualStyleBackColor = true;
            btnExportRecordPDF.Click += new EventHandler(btnExportRecordPDF_Click);
            // 
            // btnExportRecordCSV
            // 
            btnExportRecordCSV.AccessibleRole = AccessibleRole.None;
            btnExportRecordCSV.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnExportRecordCSV.Enabled = false;
            btnExportRecordCSV.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            btnExportRecordCSV.FlatStyle = FlatStyle.Flat;
            btnExportRecordCSV.Image = Properties.Resources.EXPORT_CSV;
            btnExportRecordCSV.Location = new Point(701, 4);
            btnExportRecordCSV.Name = "btnExportRecordCSV";
            btnExportRecordCSV.Size = new Size(24, 20);
            btnExportRecordCSV.TabIndex = 12;
            btnExportRecordCSV.UseVisualStyleBackColor = true;
            btnExportRecordCSV.Visible = false;
            btnExportRecordCSV.Click += new EventHandler(btnExportRecordCSV_Click);
            // 
            // recordView1
            // 
            recordView1.Dock = DockStyle.Fill;
            recordView1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            recordView1.Location = new Point(0, 0);
            recordView1.Margin = new Padding(23, 0, 23, 5);
            recordView1.Name = "recordView1";
            recordView1.Size = new Size(763, 160);
            recordView1.TabIndex = 1;
            // 
            // SysFrmMainView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(999, 750);
            this.Controls.Add(tlpParent);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SysFrmMainView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SQLite Forensic Explorer";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(SysFrmMainView_FormClosing);
            this.Load += new EventHandler(Form1_Load);
            tlpParent.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            tlpMenuItems.ResumeLayout(false);
            tlpMenuItems.PerformLayout();
            menuStripItems.ResumeLayout(false);
            menuStripItems.PerformLayout();
            pnlSearch.ResumeLayout(false);
            tlpHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pbForLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbForProductName)).EndInit();
            pnlMainBody.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainerForCaseInfo.Panel1.ResumeLayout(false);
            splitContainerForCaseInfo.Panel2.ResumeLayout(false);
            splitContainerForCaseInfo.ResumeLayout(false);
            tlpCaseInfo.ResumeLayout(false);
            pnlForProperties.ResumeLayout(false);
            pnlExportProp.ResumeLayout(false);
            pnlPropertyHeader.ResumeLayout(false);
            tlpForTabView.ResumeLayout(false);
            splitContainerForTabs.Panel1.ResumeLayout(false);
            splitContainerForTabs.Panel2.ResumeLayout(false);
            splitContainerForTabs.ResumeLayout(false);
            tlpHexviewPanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            pnlRecordView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
